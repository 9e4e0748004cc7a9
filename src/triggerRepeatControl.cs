using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KeyFu
{
	/// <summary>
	/// Editor for a repeat trigger. Its trigger object exists only while the control has a window
	/// handle.
	/// </summary>
	public class triggerRepeatControl : UserControl
	{
		private System.ComponentModel.IContainer components = null;

		internal triggerRepeatClass trigger = null;

		public triggerRepeatControl()
		{
			this.InitializeComponent();

			this.HandleCreated += new System.EventHandler(this.triggerRepeatControl_HandleCreated);
			this.HandleDestroyed += new System.EventHandler(this.triggerRepeatControl_HandleDestroyed);
		}

		/// <summary>
		/// A recreated handle gets a new trigger, which takes the key and delay shown.
		/// </summary>
		private void triggerRepeatControl_HandleCreated(object sender, EventArgs e)
		{
			this.trigger = new triggerRepeatClass();
			this.selectKeyComboBox_SelectedIndexChanged(sender, e);
			this.delayNumericUpDown_ValueChanged(sender, e);
		}

		private void triggerRepeatControl_HandleDestroyed(object sender, EventArgs e)
		{
			this.trigger.stop();
			this.trigger = null;
			GC.Collect();
		}

		/// <summary>
		/// The selected index is stored as the key code, so the list order must match the key
		/// codes. Index 0 is ignored, which leaves trgKey unchanged.
		/// </summary>
		private void selectKeyComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.selectKeyComboBox.SelectedIndex > 0)
			{
				trigger.trgKey = (UInt16)this.selectKeyComboBox.SelectedIndex;
			}
		}

		private void delayNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// The spinner keeps this between 10 and 1000.
			trigger.trgDelay = (int)this.delayNumericUpDown.Value;
		}

		/// <summary>
		/// With MaxLength 1, selecting all means the next keystroke replaces the character, so the
		/// box always shows only the latest key.
		/// </summary>
		private void testTextBox_TextChanged(object sender, EventArgs e)
		{
			this.testTextBox.SelectAll();
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>

		private System.Windows.Forms.GroupBox mainGroupBox;
		private System.Windows.Forms.Panel testPanel;
		private System.Windows.Forms.TextBox testTextBox;
		private System.Windows.Forms.Label testLabel;
		private System.Windows.Forms.Panel keyDefinition;
		internal System.Windows.Forms.NumericUpDown delayNumericUpDown;
		private System.Windows.Forms.Label delayLabel;
		private vkSelectorComboBox selectKeyComboBox;
		private System.Windows.Forms.Label selectKeyLabel;
		private void InitializeComponent()
		{
			this.mainGroupBox = new System.Windows.Forms.GroupBox();
			this.testPanel = new System.Windows.Forms.Panel();
			this.testTextBox = new System.Windows.Forms.TextBox();
			this.testLabel = new System.Windows.Forms.Label();
			this.keyDefinition = new System.Windows.Forms.Panel();
			this.delayNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.delayLabel = new System.Windows.Forms.Label();
			this.selectKeyComboBox = new vkSelectorComboBox();
			this.selectKeyLabel = new System.Windows.Forms.Label();
			this.mainGroupBox.SuspendLayout();
			this.testPanel.SuspendLayout();
			this.keyDefinition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.delayNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.testPanel);
			this.mainGroupBox.Controls.Add(this.keyDefinition);
			this.mainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mainGroupBox.Location = new System.Drawing.Point(0, 0);
			this.mainGroupBox.Name = "mainGroupBox";
			this.mainGroupBox.Size = new System.Drawing.Size(579, 150);
			this.mainGroupBox.TabIndex = 2;
			this.mainGroupBox.TabStop = false;
			this.mainGroupBox.Text = "Repeat Definition";
			// 
			// testPanel
			// 
			this.testPanel.Controls.Add(this.testTextBox);
			this.testPanel.Controls.Add(this.testLabel);
			this.testPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.testPanel.Location = new System.Drawing.Point(3, 41);
			this.testPanel.Name = "testPanel";
			this.testPanel.Padding = new System.Windows.Forms.Padding(5);
			this.testPanel.Size = new System.Drawing.Size(573, 106);
			this.testPanel.TabIndex = 1;
			// 
			// testTextBox
			// 
			this.testTextBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.testTextBox.Location = new System.Drawing.Point(49, 5);
			this.testTextBox.Margin = new System.Windows.Forms.Padding(5);
			this.testTextBox.MaxLength = 1;
			this.testTextBox.Name = "testTextBox";
			this.testTextBox.Size = new System.Drawing.Size(76, 20);
			this.testTextBox.TabIndex = 1;
			this.testTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.testTextBox.WordWrap = false;
			this.testTextBox.TextChanged += new System.EventHandler(this.testTextBox_TextChanged);
			// 
			// testLabel
			// 
			this.testLabel.AutoSize = true;
			this.testLabel.Dock = System.Windows.Forms.DockStyle.Left;
			this.testLabel.Location = new System.Drawing.Point(5, 5);
			this.testLabel.Margin = new System.Windows.Forms.Padding(5);
			this.testLabel.Name = "testLabel";
			this.testLabel.Size = new System.Drawing.Size(44, 13);
			this.testLabel.TabIndex = 0;
			this.testLabel.Text = "Test:  ";
			// 
			// keyDefinition
			// 
			this.keyDefinition.Controls.Add(this.delayNumericUpDown);
			this.keyDefinition.Controls.Add(this.delayLabel);
			this.keyDefinition.Controls.Add(this.selectKeyComboBox);
			this.keyDefinition.Controls.Add(this.selectKeyLabel);
			this.keyDefinition.Dock = System.Windows.Forms.DockStyle.Top;
			this.keyDefinition.Location = new System.Drawing.Point(3, 16);
			this.keyDefinition.Name = "keyDefinition";
			this.keyDefinition.Padding = new System.Windows.Forms.Padding(5);
			this.keyDefinition.Size = new System.Drawing.Size(573, 25);
			this.keyDefinition.TabIndex = 0;
			// 
			// delayNumericUpDown
			// 
			this.delayNumericUpDown.Dock = System.Windows.Forms.DockStyle.Left;
			this.delayNumericUpDown.Location = new System.Drawing.Point(319, 5);
			this.delayNumericUpDown.Margin = new System.Windows.Forms.Padding(5);
			this.delayNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.delayNumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.delayNumericUpDown.Name = "delayNumericUpDown";
			this.delayNumericUpDown.Size = new System.Drawing.Size(80, 20);
			this.delayNumericUpDown.TabIndex = 3;
			this.delayNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.delayNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.delayNumericUpDown.ValueChanged += new System.EventHandler(this.delayNumericUpDown_ValueChanged);
			// 
			// delayLabel
			// 
			this.delayLabel.AutoSize = true;
			this.delayLabel.Dock = System.Windows.Forms.DockStyle.Left;
			this.delayLabel.Location = new System.Drawing.Point(268, 5);
			this.delayLabel.Margin = new System.Windows.Forms.Padding(5);
			this.delayLabel.Name = "delayLabel";
			this.delayLabel.Size = new System.Drawing.Size(51, 13);
			this.delayLabel.TabIndex = 2;
			this.delayLabel.Text = "Delay:  ";
			// 
			// selectKeyComboBox
			// 
			this.selectKeyComboBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.selectKeyComboBox.FormattingEnabled = true;
			this.selectKeyComboBox.Location = new System.Drawing.Point(45, 5);
			this.selectKeyComboBox.Margin = new System.Windows.Forms.Padding(5);
			this.selectKeyComboBox.Name = "selectKeyComboBox";
			this.selectKeyComboBox.Size = new System.Drawing.Size(223, 21);
			this.selectKeyComboBox.TabIndex = 1;
			this.selectKeyComboBox.SelectedIndexChanged += new System.EventHandler(this.selectKeyComboBox_SelectedIndexChanged);
			// 
			// selectKeyLabel
			// 
			this.selectKeyLabel.AutoSize = true;
			this.selectKeyLabel.Dock = System.Windows.Forms.DockStyle.Left;
			this.selectKeyLabel.Location = new System.Drawing.Point(5, 5);
			this.selectKeyLabel.Margin = new System.Windows.Forms.Padding(5);
			this.selectKeyLabel.Name = "selectKeyLabel";
			this.selectKeyLabel.Size = new System.Drawing.Size(40, 13);
			this.selectKeyLabel.TabIndex = 0;
			this.selectKeyLabel.Text = "Key:  ";
			this.selectKeyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// triggerRepeatControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mainGroupBox);
			this.Name = "triggerRepeatControl";
			this.Size = new System.Drawing.Size(579, 150);
			this.mainGroupBox.ResumeLayout(false);
			this.testPanel.ResumeLayout(false);
			this.testPanel.PerformLayout();
			this.keyDefinition.ResumeLayout(false);
			this.keyDefinition.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.delayNumericUpDown)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
