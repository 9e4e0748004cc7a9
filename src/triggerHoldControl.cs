/*
 * User control that edits a triggerHoldClass: the key combo box writes trgKey and the delay box
 * writes trgDelay. The trigger exists only while the control's window handle does, being created
 * on HandleCreated and stopped on HandleDestroyed.
 */
namespace KeyFu
{
    using System;
    using System.Windows.Forms;

    public partial class triggerHoldControl : UserControl
    {
        internal triggerHoldClass trigger = null;

        public triggerHoldControl()
        {
            InitializeComponent();
            this.HandleCreated += new EventHandler(triggerHoldControl_HandleCreated);
            this.HandleDestroyed += new EventHandler(triggerHoldControl_HandleDestroyed);
        }

        private void triggerHoldControl_HandleCreated(object sender, EventArgs e)
        {
            // The trigger is created before the two handlers are called, since both write into it;
            // calling them copies the current selections into the new trigger.
            trigger = new triggerHoldClass();
            selectKeyComboBox_SelectedIndexChanged(sender, e);
            delayNumericUpDown_ValueChanged(sender, e);
        }

        private void triggerHoldControl_HandleDestroyed(object sender, EventArgs e)
        {
            trigger.stop();
            trigger = null;
            GC.Collect();
        }

        private void selectKeyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is used as the virtual-key code; index 0 is skipped, which leaves
            // the previous key in place.
            if (selectKeyComboBox.SelectedIndex > 0)
            {
                trigger.trgKey = (ushort)selectKeyComboBox.SelectedIndex;
            }
        }

        private void delayNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits this value to the range 10 to 1000.
            trigger.trgDelay = (uint)delayNumericUpDown.Value;
        }

        private void testTextBox_TextChanged(object sender, EventArgs e)
        {
            // Keeps the single character selected so the next keystroke replaces it.
            testTextBox.SelectAll();
        }
    }
}
