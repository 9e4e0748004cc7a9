using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KeyFu
{
	/// <summary>
	/// Controls added later are docked first, so the Add order (repeat, hold, double tap) puts the
	/// double-tap control at the top. Changing that order reorders the panels.
	/// </summary>
	public class KeyFu : System.Windows.Forms.Form
	{
		private triggerDoubleTapControl doubleTapControl1;

		private System.ComponentModel.IContainer components = null;

		public KeyFu()
		{
			this.InitializeComponent();

			// InitializeComponent has already attached KeyFu_Load_1 to Load, so that handler runs
			// before this one.
			this.Load += new System.EventHandler(this.KeyFu_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KeyFu_FormClosing);
		}

		private void KeyFu_Load(object sender, System.EventArgs e)
		{
		}

		private void KeyFu_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void triggerHoldControl1_Load(object sender, EventArgs e)
		{
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>

		private triggerRepeatControl triggerRepeatControl1;
		private triggerHoldControl triggerHoldControl1;
		private void InitializeComponent()
		{
            this.triggerRepeatControl1 = new triggerRepeatControl();
            this.triggerHoldControl1 = new triggerHoldControl();
            this.doubleTapControl1 = new triggerDoubleTapControl();
            this.SuspendLayout();
            // 
            // triggerRepeatControl1
            // 
            this.triggerRepeatControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.triggerRepeatControl1.Location = new System.Drawing.Point(5, 161);
            this.triggerRepeatControl1.Name = "triggerRepeatControl1";
            this.triggerRepeatControl1.Size = new System.Drawing.Size(425, 72);
            this.triggerRepeatControl1.TabIndex = 3;
            // 
            // triggerHoldControl1
            // 
            this.triggerHoldControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.triggerHoldControl1.Location = new System.Drawing.Point(5, 87);
            this.triggerHoldControl1.Name = "triggerHoldControl1";
            this.triggerHoldControl1.Size = new System.Drawing.Size(425, 74);
            this.triggerHoldControl1.TabIndex = 2;
            this.triggerHoldControl1.Load += new System.EventHandler(this.triggerHoldControl1_Load);
            // 
            // doubleTapControl1
            // 
            this.doubleTapControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.doubleTapControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doubleTapControl1.Location = new System.Drawing.Point(5, 5);
            this.doubleTapControl1.Margin = new System.Windows.Forms.Padding(4);
            this.doubleTapControl1.Name = "doubleTapControl1";
            this.doubleTapControl1.Padding = new System.Windows.Forms.Padding(5);
            this.doubleTapControl1.Size = new System.Drawing.Size(425, 82);
            this.doubleTapControl1.TabIndex = 1;
            this.doubleTapControl1.Load += new System.EventHandler(this.doubleTapControl1_Load);
            // 
            // KeyFu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 399);
            this.Controls.Add(this.triggerRepeatControl1);
            this.Controls.Add(this.triggerHoldControl1);
            this.Controls.Add(this.doubleTapControl1);
            this.Name = "KeyFu";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "My KeyFu Is Strong";
            this.Load += new System.EventHandler(this.KeyFu_Load_1);
            this.ResumeLayout(false);

		}
		#endregion

		private void KeyFu_Load_1(object sender, EventArgs e)
		{

		}

		private void doubleTapControl1_Load(object sender, EventArgs e)
		{

		}
	}
}
