namespace KeyFu
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    partial class triggerHoldControl
    {
        private System.ComponentModel.IContainer components = null;

        private GroupBox mainGroupBox;
        private Panel testPanel;
        private TextBox testTextBox;
        private Label testLabel;
        private Panel keyDefinition;
        internal NumericUpDown delayNumericUpDown;
        private Label delayLabel;
        private vkSelectorComboBox selectKeyComboBox;
        private Label selectKeyLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainGroupBox = new GroupBox();
            this.testPanel = new Panel();
            this.testTextBox = new TextBox();
            this.testLabel = new Label();
            this.keyDefinition = new Panel();
            this.delayNumericUpDown = new NumericUpDown();
            this.delayLabel = new Label();
            this.selectKeyComboBox = new vkSelectorComboBox();
            this.selectKeyLabel = new Label();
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
            this.mainGroupBox.Dock = DockStyle.Fill;
            this.mainGroupBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.mainGroupBox.Location = new Point(0, 0);
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.Size = new Size(524, 150);
            this.mainGroupBox.TabIndex = 1;
            this.mainGroupBox.TabStop = false;
            this.mainGroupBox.Text = "Hold Definition";
            // 
            // testPanel
            // 
            this.testPanel.Controls.Add(this.testTextBox);
            this.testPanel.Controls.Add(this.testLabel);
            this.testPanel.Dock = DockStyle.Fill;
            this.testPanel.Location = new Point(3, 41);
            this.testPanel.Name = "testPanel";
            this.testPanel.Padding = new Padding(5, 5, 5, 5);
            this.testPanel.Size = new Size(518, 106);
            this.testPanel.TabIndex = 1;
            // 
            // testTextBox
            // 
            this.testTextBox.Dock = DockStyle.Left;
            this.testTextBox.Location = new Point(49, 5);
            this.testTextBox.Margin = new Padding(5);
            this.testTextBox.MaxLength = 1;
            this.testTextBox.Name = "testTextBox";
            this.testTextBox.Size = new Size(76, 20);
            this.testTextBox.TabIndex = 1;
            this.testTextBox.TextAlign = HorizontalAlignment.Center;
            this.testTextBox.WordWrap = false;
            this.testTextBox.TextChanged += new System.EventHandler(this.testTextBox_TextChanged);
            // 
            // testLabel
            // 
            this.testLabel.AutoSize = true;
            this.testLabel.Dock = DockStyle.Left;
            this.testLabel.Location = new Point(5, 5);
            this.testLabel.Margin = new Padding(5);
            this.testLabel.Name = "testLabel";
            this.testLabel.Size = new Size(44, 13);
            this.testLabel.TabIndex = 0;
            this.testLabel.Text = "Test:  ";
            // 
            // keyDefinition
            // 
            this.keyDefinition.Controls.Add(this.delayNumericUpDown);
            this.keyDefinition.Controls.Add(this.delayLabel);
            this.keyDefinition.Controls.Add(this.selectKeyComboBox);
            this.keyDefinition.Controls.Add(this.selectKeyLabel);
            this.keyDefinition.Dock = DockStyle.Top;
            this.keyDefinition.Location = new Point(3, 16);
            this.keyDefinition.Name = "keyDefinition";
            this.keyDefinition.Padding = new Padding(5, 5, 5, 5);
            this.keyDefinition.Size = new Size(518, 25);
            this.keyDefinition.TabIndex = 0;
            // 
            // delayNumericUpDown
            // 
            this.delayNumericUpDown.Dock = DockStyle.Left;
            this.delayNumericUpDown.Location = new Point(319, 5);
            this.delayNumericUpDown.Margin = new Padding(5);
            this.delayNumericUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.delayNumericUpDown.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.delayNumericUpDown.Name = "delayNumericUpDown";
            this.delayNumericUpDown.Size = new Size(80, 20);
            this.delayNumericUpDown.TabIndex = 3;
            this.delayNumericUpDown.TextAlign = HorizontalAlignment.Center;
            this.delayNumericUpDown.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.delayNumericUpDown.ValueChanged += new System.EventHandler(this.delayNumericUpDown_ValueChanged);
            // 
            // delayLabel
            // 
            this.delayLabel.AutoSize = true;
            this.delayLabel.Dock = DockStyle.Left;
            this.delayLabel.Location = new Point(268, 5);
            this.delayLabel.Margin = new Padding(5);
            this.delayLabel.Name = "delayLabel";
            this.delayLabel.Size = new Size(51, 13);
            this.delayLabel.TabIndex = 2;
            this.delayLabel.Text = "Delay:  ";
            // 
            // selectKeyComboBox
            // 
            this.selectKeyComboBox.Dock = DockStyle.Left;
            this.selectKeyComboBox.FormattingEnabled = true;
            this.selectKeyComboBox.Location = new Point(45, 5);
            this.selectKeyComboBox.Margin = new Padding(5);
            this.selectKeyComboBox.Name = "selectKeyComboBox";
            this.selectKeyComboBox.Size = new Size(223, 21);
            this.selectKeyComboBox.TabIndex = 1;
            this.selectKeyComboBox.SelectedIndexChanged += new System.EventHandler(this.selectKeyComboBox_SelectedIndexChanged);
            // 
            // selectKeyLabel
            // 
            this.selectKeyLabel.AutoSize = true;
            this.selectKeyLabel.Dock = DockStyle.Left;
            this.selectKeyLabel.Location = new Point(5, 5);
            this.selectKeyLabel.Margin = new Padding(5);
            this.selectKeyLabel.Name = "selectKeyLabel";
            this.selectKeyLabel.Size = new Size(40, 13);
            this.selectKeyLabel.TabIndex = 0;
            this.selectKeyLabel.Text = "Key:  ";
            this.selectKeyLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // triggerHoldControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainGroupBox);
            this.Name = "triggerHoldControl";
            this.Size = new Size(524, 150);
            this.mainGroupBox.ResumeLayout(false);
            this.testPanel.ResumeLayout(false);
            this.testPanel.PerformLayout();
            this.keyDefinition.ResumeLayout(false);
            this.keyDefinition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
