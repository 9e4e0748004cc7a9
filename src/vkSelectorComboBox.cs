namespace KeyFu
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Combo box for picking a virtual-key code by pressing it. When its handle is created it fills
    /// the list from WinAPI.virtualKeysHumanReadable and starts keyboard and mouse hooks, and while
    /// it has focus, releasing a key or button selects the matching entry. The list index is used
    /// as the key code, so the name list must be ordered by code. The hooks are stopped and
    /// unsubscribed when the handle is destroyed.
    /// </summary>
    class vkSelectorComboBox : ComboBox
    {
        private lowLevelHookClass kbHook = null;
        private lowLevelHookClass msHook = null;

        public vkSelectorComboBox() : base()
        {
            this.HandleCreated += new EventHandler(vkSelectorComboBox_HandleCreated);
            this.HandleDestroyed += new EventHandler(vkSelectorComboBox_HandleDestroyed);
        }

        private void vkSelectorComboBox_HandleCreated(object sender, EventArgs e)
        {
            for (int i = 0; i < WinAPI.virtualKeysHumanReadable.Length; i++)
            {
                this.Items.Add(WinAPI.virtualKeysHumanReadable[i]);
            }

            // Selecting index 0 raises SelectedIndexChanged, which triggerHoldControl ignores.
            this.SelectedIndex = 0;

            kbHook = new lowLevelHookClass();
            kbHook.lowLevelEvent += new lowLevelHookClass.lowLevelEventHandler(lowLevelEvent);
            msHook = new lowLevelHookClass();
            msHook.lowLevelEvent += new lowLevelHookClass.lowLevelEventHandler(lowLevelEvent);

            kbHook.start(WinAPI.WH_KEYBOARD_LL);
            msHook.start(WinAPI.WH_MOUSE_LL);
        }

        private void vkSelectorComboBox_HandleDestroyed(object sender, EventArgs e)
        {
            kbHook.stop();
            kbHook.lowLevelEvent -= this.lowLevelEvent;
            kbHook = null;
            msHook.stop();
            msHook.lowLevelEvent -= this.lowLevelEvent;
            msHook = null;
        }

        private int lowLevelEvent(lowLevelEventDataStruct eventData)
        {
            int result = 0;

            if (this.Focused)
            {
                int vkCode = eventData.getVkCode();

                // Code 0 covers mouse messages with no button, and the left button is skipped so
                // that clicking the box does not select it.
                if ((vkCode != 0) &&
                    (vkCode != WinAPI.VK_LBUTTON) &&
                    (!eventData.isKeyDown()))
                {
                    this.SelectedIndex = vkCode;
                    // Returns 1 only when a selection was made, and 0 otherwise.
                    result = 1;
                }
            }

            return result;
        }

    }
}
