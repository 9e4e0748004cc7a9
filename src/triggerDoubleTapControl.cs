/*
 * A Windows Forms control that edits a double-tap trigger's key and delay. When the window handle
 * is created, it builds a new trigger and copies the current key choice and delay into it. After
 * that, the change handlers keep the trigger in step with the user's edits. When the handle is
 * destroyed, the trigger is stopped and released. The handlers read trigger without a null check,
 * so they rely on it being set between those two handle events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KeyFu
{
    /// <summary>
    /// create a control for the trigger class, includes a standard vk code selection input and a delay setting
    /// </summary>
    public class triggerDoubleTapControl : UserControl
    {
        private System.Windows.Forms.GroupBox mainGroupBox;
        private System.Windows.Forms.Panel testPanel;
        private System.Windows.Forms.TextBox testTextBox;
        private System.Windows.Forms.Label testLabel;
        private System.Windows.Forms.Panel keyDefinition;
        internal System.Windows.Forms.NumericUpDown delayNumericUpDown;
        private System.Windows.Forms.Label delayLabel;
        private vkSelectorComboBox selectKeyComboBox;
        private System.Windows.Forms.Label selectKeyLabel;

        private System.ComponentModel.IContainer components = null;

        // these are the updated values for when the class is used in the keyFu framework
        internal triggerDoubleTapClass trigger = null; // set instance variable to null.




        /// <summary>
        /// The default initializer
        /// </summary>
        public triggerDoubleTapControl()
        {
            this.InitializeComponent();


            // Tying the trigger to the handle lifetime gives each create/destroy pair its own
            // trigger instance.
            this.HandleCreated += new EventHandler(this.triggerDoubleTapControl_HandleCreated);
            this.HandleDestroyed += new EventHandler(this.doubleTapControl_HandleDestroyed);

        }


        private void triggerDoubleTapControl_HandleCreated(object sender, EventArgs e)
        {
            // A new handle always gets a fresh trigger, which takes the key and delay shown.
            this.trigger = new triggerDoubleTapClass();
            // Calling the handlers directly pushes the shown state into the fresh trigger. A
            // selection of -1 or "None" leaves trgKey as the new trigger sets it.
            this.doubleTapKeyComboBox_SelectedIndexChanged(sender, e);
            this.doubleTapDelayNumericUpDown_ValueChanged(sender, e);
        }

        private void doubleTapControl_HandleDestroyed(object sender, EventArgs e)
        {

            // The trigger is stopped before the reference is cleared.
            this.trigger.stop();
            this.trigger = null;
            GC.Collect();
        }

        /// <summary>
        /// The list repeats the 256 codes, so the vkCode is the combo box index modulo 256: entry
        /// 0x41 "A" sits at index 65, 321 and 577. "None" (code 0) and -1 (nothing selected) are
        /// skipped, which leaves the previous key in place.
        /// </summary>
        private void doubleTapKeyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            // get the actual vkCode number selected in combo box, which is the index modulo 256
            if (selectKeyComboBox.SelectedIndex % 256 > 0)
            {
                //assign captured vkCode to trigger
                trigger.trgKey = (ushort)(this.selectKeyComboBox.SelectedIndex % 256); // assign the selected vkcode to the trigger

            }

        }

        private void doubleTapDelayNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The control's range is 10 to 1000 and it starts at 50, so the cast to UInt32 never
            // sees a negative value.
            this.trigger.trgDelay = (UInt32)delayNumericUpDown.Value;
        }



        private void testTextBox_TextChanged(object sender, EventArgs e)
        {
            // Selecting all text after each change makes the next keystroke replace the single
            // allowed character.
            testTextBox.SelectAll();
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region --- vkSelector ComboBox Items ---

        /// <summary>
        /// ValueChanged is attached after Value is set to 50, so this initial value never reaches
        /// the handler before a trigger exists.
        /// </summary>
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
            this.mainGroupBox.Location = new System.Drawing.Point(5, 5);
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.Size = new System.Drawing.Size(510, 90);
            this.mainGroupBox.TabIndex = 0;
            this.mainGroupBox.TabStop = false;
            this.mainGroupBox.Text = "Double Tap Definition";
            // 
            // testPanel
            // 
            this.testPanel.Controls.Add(this.testTextBox);
            this.testPanel.Controls.Add(this.testLabel);
            this.testPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testPanel.Location = new System.Drawing.Point(3, 41);
            this.testPanel.Name = "testPanel";
            this.testPanel.Padding = new System.Windows.Forms.Padding(5);
            this.testPanel.Size = new System.Drawing.Size(504, 46);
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
            this.keyDefinition.Size = new System.Drawing.Size(504, 25);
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
            this.delayNumericUpDown.ValueChanged += new System.EventHandler(this.doubleTapDelayNumericUpDown_ValueChanged);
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
            this.selectKeyComboBox.Items.AddRange(new object[] {
            "0x00    None",
            "0x01    Left Mouse Button",
            "0x02    Right Mouse Button",
            "0x03    Cancel (Control-Break)",
            "0x04    Middle Mouse Button (Mouse Wheel Click)",
            "0x05    X1 Button (Wheel Tilt)",
            "0x06    X2 Button (Wheel Tilt)",
            "0x07    Undefined",
            "0x08    Backspace",
            "0x09    Tab",
            "0x0A    LineFeed (Not Return)",
            "0x0B    Reserved",
            "0x0C    Clear",
            "0x0D    Enter (Return)",
            "0x0E    Undefined",
            "0x0F    Undefined",
            "0x10    Shift Key (see specific keys below)",
            "0x11    Control Key (see specific keys below)",
            "0x12    Alt Key (see specific keys below)",
            "0x13    Pause",
            "0x14    CapsLock",
            "0x15    Hanguel Mode",
            "0x16    Undefined",
            "0x17    Junja Mode",
            "0x18    Final Mode",
            "0x19    Kanji Mode",
            "0x1A    Undefined",
            "0x1B    Escape",
            "0x1C    IMEConvert",
            "0x1D    IMENonconvert",
            "0x1E    IMEAccept",
            "0x1F    IMEModeChange",
            "0x20    Space",
            "0x21    Prior",
            "0x22    PageDown",
            "0x23    End",
            "0x24    Home",
            "0x25    Left",
            "0x26    Up Arrow",
            "0x27    Right Arrow",
            "0x28    Down Arrow",
            "0x29    Select",
            "0x2A    Print",
            "0x2B    Execute",
            "0x2C    Print Screen",
            "0x2D    Insert",
            "0x2E    Delete",
            "0x2F    Help",
            "0x30    0 Key",
            "0x31    1 Key",
            "0x32    2 Key",
            "0x33    3 Key",
            "0x34    4 Key",
            "0x35    5 Key",
            "0x36    6 Key",
            "0x37    7 Key",
            "0x38    8 Key",
            "0x39    9 Key",
            "0x3A    Undefined",
            "0x3B    Undefined",
            "0x3C    Undefined",
            "0x3D    Undefined",
            "0x3E    Undefined",
            "0x3F    Undefined",
            "0x40    Undefined",
            "0x41    A",
            "0x42    B",
            "0x43    C",
            "0x44    D",
            "0x45    E",
            "0x46    F",
            "0x47    G",
            "0x48    H",
            "0x49    I",
            "0x4A    J",
            "0x4B    K",
            "0x4C    L",
            "0x4D    M",
            "0x4E    N",
            "0x4F    O",
            "0x50    P",
            "0x51    Q",
            "0x52    R",
            "0x53    S",
            "0x54    T",
            "0x55    U",
            "0x56    V",
            "0x57    W",
            "0x58    X",
            "0x59    Y",
            "0x5A    Z",
            "0x5B    Left Windows Key",
            "0x5C    Right Windows Key",
            "0x5D    Applications Key",
            "0x5E    Reserved",
            "0x5F    Sleep Key",
            "0x60    KeyPad 0",
            "0x61    KeyPad 1",
            "0x62    KeyPad 2",
            "0x63    Keyad 3",
            "0x64    KeyPad 4",
            "0x65    Keyad 5",
            "0x66    KeyPad 6",
            "0x67    Keypad  7",
            "0x68    Keypad  8",
            "0x69    Keypad  9",
            "0x6A    Keypad Multiply",
            "0x6B    Keypad Add",
            "0x6C    Keypad Separator",
            "0x6D    Keypad Subtract",
            "0x6E    Keypad Decimal",
            "0x6F    Keypad Divide",
            "0x70    F1",
            "0x71    F2",
            "0x72    F3",
            "0x73    F4",
            "0x74    F5",
            "0x75    F6",
            "0x76    F7",
            "0x77    F8",
            "0x78    F9",
            "0x79    F10",
            "0x7A    F11",
            "0x7B    F12",
            "0x7C    F13",
            "0x7D    F14",
            "0x7E    F15",
            "0x7F    F16",
            "0x80    F17",
            "0x81    F18",
            "0x82    F19",
            "0x83    F20",
            "0x84    F21",
            "0x85    F22",
            "0x86    F23",
            "0x87    F24",
            "0x88    Undefined",
            "0x89    Undefined",
            "0x8A    Undefined",
            "0x8B    Undefined",
            "0x8C    Undefined",
            "0x8D    Undefined",
            "0x8E    Undefined",
            "0x8F    Undefined",
            "0x90    NumLock",
            "0x91    Scroll",
            "0x92    OEM Specific",
            "0x93    OEM Specific",
            "0x94    OEM Specific",
            "0x95    OEM Specific",
            "0x96    OEM Specific",
            "0x97    Undefined",
            "0x98    Undefined",
            "0x99    Undefined",
            "0x9A    Undefined",
            "0x9B    Undefined",
            "0x9C    Undefined",
            "0x9D    Undefined",
            "0x9E    Undefined",
            "0x9F    Undefined",
            "0xA0    Left Shift Key",
            "0xA1    Right Shift Key",
            "0xA2    Left Control Key",
            "0xA3    Right Control Key",
            "0xA4    Left Alt Key",
            "0xA5    Right Alt Key",
            "0xA6    Browser Back",
            "0xA7    Browser Forward",
            "0xA8    Browser Refresh",
            "0xA9    Browser Stop",
            "0xAA    Browser Search",
            "0xAB    Browser Favorites",
            "0xAC    Browser Home",
            "0xAD    Volume Mute",
            "0xAE    Volume Down",
            "0xAF    Volume Up",
            "0xB0    Media Next Track",
            "0xB1    Media Previous Track",
            "0xB2    Media Stop",
            "0xB3    Media Play Pause",
            "0xB4    Launch Mail",
            "0xB5    Select Media",
            "0xB6    Launch Application 1",
            "0xB7    Launch Application 2",
            "0xB8    Reserved",
            "0xB9    Reserved",
            "0xBA    Oem ;:",
            "0xBB    Oem +=",
            "0xBC    Oem ,<",
            "0xBD    Oem -_",
            "0xBE    Oem .>",
            "0xBF    Oem /?",
            "0xC0    Oem ~`",
            "0xC1    Reserved",
            "0xC2    Reserved",
            "0xC3    Reserved",
            "0xC4    Reserved",
            "0xC5    Reserved",
            "0xC6    Reserved",
            "0xC7    Reserved",
            "0xC8    Reserved",
            "0xC9    Reserved",
            "0xCA    Reserved",
            "0xCB    Reserved",
            "0xCC    Reserved",
            "0xCD    Reserved",
            "0xCE    Reserved",
            "0xCF    Reserved",
            "0xD0    Reserved",
            "0xD1    Reserved",
            "0xD2    Reserved",
            "0xD3    Reserved",
            "0xD4    Reserved",
            "0xD5    Reserved",
            "0xD6    Reserved",
            "0xD7    Reserved",
            "0xD8    Unassigned",
            "0xD9    Unassigned",
            "0xDA    Unassigned",
            "0xDB    Oem [{",
            "0xDC    Oem \\|",
            "0xDD    Oem ]}",
            "0xDE    Oem \'\"",
            "0xDF    Oem8 (varies by keyboard)",
            "0xE0    Reserved",
            "0xE1    OEM Specific",
            "0xE2    Oem102 (either angle bracket or backslash on the RT 102-key keyboard)",
            "0xE3    OEM Specific",
            "0xE4    OEM Specific",
            "0xE5    IME Process Key",
            "0xE6    OEM Specific",
            "0xE7    Packet",
            "0xE8    Unassigned",
            "0xE9    OEM Specific",
            "0xEA    OEM Specific",
            "0xEB    OEM Specific",
            "0xEC    OEM Specific",
            "0xED    OEM Specific",
            "0xEE    OEM Specific",
            "0xEF    OEM Specific",
            "0xF0    OEM Specific",
            "0xF1    OEM Specific",
            "0xF2    OEM Specific",
            "0xF3    OEM Specific",
            "0xF4    OEM Specific",
            "0xF5    OEM Specific",
            "0xF6    Attn Key",
            "0xF7    CrSel Key",
            "0xF8    ExSel Key",
            "0xF9    Erase EOF Key",
            "0xFA    Play Key",
            "0xFB    Zoom Key",
            "0xFC    NoName (Reserved)",
            "0xFD    PA1 Key",
            "0xFE    Oem Clear (Clear Key)",
            "0xFF    Undefined",
            "0x00    None",
            "0x01    Left Mouse Button",
            "0x02    Right Mouse Button",
            "0x03    Cancel (Control-Break)",
            "0x04    Middle Mouse Button (Mouse Wheel Click)",
            "0x05    X1 Button (Wheel Tilt)",
            "0x06    X2 Button (Wheel Tilt)",
            "0x07    Undefined",
            "0x08    Backspace",
            "0x09    Tab",
            "0x0A    LineFeed (Not Return)",
            "0x0B    Reserved",
            "0x0C    Clear",
            "0x0D    Enter (Return)",
            "0x0E    Undefined",
            "0x0F    Undefined",
            "0x10    Shift Key (see specific keys below)",
            "0x11    Control Key (see specific keys below)",
            "0x12    Alt Key (see specific keys below)",
            "0x13    Pause",
            "0x14    CapsLock",
            "0x15    Hanguel Mode",
            "0x16    Undefined",
            "0x17    Junja Mode",
            "0x18    Final Mode",
            "0x19    Kanji Mode",
            "0x1A    Undefined",
            "0x1B    Escape",
            "0x1C    IMEConvert",
            "0x1D    IMENonconvert",
            "0x1E    IMEAccept",
            "0x1F    IMEModeChange",
            "0x20    Space",
            "0x21    Prior",
            "0x22    PageDown",
            "0x23    End",
            "0x24    Home",
            "0x25    Left",
            "0x26    Up Arrow",
            "0x27    Right Arrow",
            "0x28    Down Arrow",
            "0x29    Select",
            "0x2A    Print",
            "0x2B    Execute",
            "0x2C    Print Screen",
            "0x2D    Insert",
            "0x2E    Delete",
            "0x2F    Help",
            "0x30    0 Key",
            "0x31    1 Key",
            "0x32    2 Key",
            "0x33    3 Key",
            "0x34    4 Key",
            "0x35    5 Key",
            "0x36    6 Key",
            "0x37    7 Key",
            "0x38    8 Key",
            "0x39    9 Key",
            "0x3A    Undefined",
            "0x3B    Undefined",
            "0x3C    Undefined",
            "0x3D    Undefined",
            "0x3E    Undefined",
            "0x3F    Undefined",
            "0x40    Undefined",
            "0x41    A",
            "0x42    B",
            "0x43    C",
            "0x44    D",
            "0x45    E",
            "0x46    F",
            "0x47    G",
            "0x48    H",
            "0x49    I",
            "0x4A    J",
            "0x4B    K",
            "0x4C    L",
            "0x4D    M",
            "0x4E    N",
            "0x4F    O",
            "0x50    P",
            "0x51    Q",
            "0x52    R",
            "0x53    S",
            "0x54    T",
            "0x55    U",
            "0x56    V",
            "0x57    W",
            "0x58    X",
            "0x59    Y",
            "0x5A    Z",
            "0x5B    Left Windows Key",
            "0x5C    Right Windows Key",
            "0x5D    Applications Key",
            "0x5E    Reserved",
            "0x5F    Sleep Key",
            "0x60    KeyPad 0",
            "0x61    KeyPad 1",
            "0x62    KeyPad 2",
            "0x63    Keyad 3",
            "0x64    KeyPad 4",
            "0x65    Keyad 5",
            "0x66    KeyPad 6",
            "0x67    Keypad  7",
            "0x68    Keypad  8",
            "0x69    Keypad  9",
            "0x6A    Keypad Multiply",
            "0x6B    Keypad Add",
            "0x6C    Keypad Separator",
            "0x6D    Keypad Subtract",
            "0x6E    Keypad Decimal",
            "0x6F    Keypad Divide",
            "0x70    F1",
            "0x71    F2",
            "0x72    F3",
            "0x73    F4",
            "0x74    F5",
            "0x75    F6",
            "0x76    F7",
            "0x77    F8",
            "0x78    F9",
            "0x79    F10",
            "0x7A    F11",
            "0x7B    F12",
            "0x7C    F13",
            "0x7D    F14",
            "0x7E    F15",
            "0x7F    F16",
            "0x80    F17",
            "0x81    F18",
            "0x82    F19",
            "0x83    F20",
            "0x84    F21",
            "0x85    F22",
            "0x86    F23",
            "0x87    F24",
            "0x88    Undefined",
            "0x89    Undefined",
            "0x8A    Undefined",
            "0x8B    Undefined",
            "0x8C    Undefined",
            "0x8D    Undefined",
            "0x8E    Undefined",
            "0x8F    Undefined",
            "0x90    NumLock",
            "0x91    Scroll",
            "0x92    OEM Specific",
            "0x93    OEM Specific",
            "0x94    OEM Specific",
            "0x95    OEM Specific",
            "0x96    OEM Specific",
            "0x97    Undefined",
            "0x98    Undefined",
            "0x99    Undefined",
            "0x9A    Undefined",
            "0x9B    Undefined",
            "0x9C    Undefined",
            "0x9D    Undefined",
            "0x9E    Undefined",
            "0x9F    Undefined",
            "0xA0    Left Shift Key",
            "0xA1    Right Shift Key",
            "0xA2    Left Control Key",
            "0xA3    Right Control Key",
            "0xA4    Left Alt Key",
            "0xA5    Right Alt Key",
            "0xA6    Browser Back",
            "0xA7    Browser Forward",
            "0xA8    Browser Refresh",
            "0xA9    Browser Stop",
            "0xAA    Browser Search",
            "0xAB    Browser Favorites",
            "0xAC    Browser Home",
            "0xAD    Volume Mute",
            "0xAE    Volume Down",
            "0xAF    Volume Up",
            "0xB0    Media Next Track",
            "0xB1    Media Previous Track",
            "0xB2    Media Stop",
            "0xB3    Media Play Pause",
            "0xB4    Launch Mail",
            "0xB5    Select Media",
            "0xB6    Launch Application 1",
            "0xB7    Launch Application 2",
            "0xB8    Reserved",
            "0xB9    Reserved",
            "0xBA    Oem ;:",
            "0xBB    Oem +=",
            "0xBC    Oem ,<",
            "0xBD    Oem -_",
            "0xBE    Oem .>",
            "0xBF    Oem /?",
            "0xC0    Oem ~`",
            "0xC1    Reserved",
            "0xC2    Reserved",
            "0xC3    Reserved",
            "0xC4    Reserved",
            "0xC5    Reserved",
            "0xC6    Reserved",
            "0xC7    Reserved",
            "0xC8    Reserved",
            "0xC9    Reserved",
            "0xCA    Reserved",
            "0xCB    Reserved",
            "0xCC    Reserved",
            "0xCD    Reserved",
            "0xCE    Reserved",
            "0xCF    Reserved",
            "0xD0    Reserved",
            "0xD1    Reserved",
            "0xD2    Reserved",
            "0xD3    Reserved",
            "0xD4    Reserved",
            "0xD5    Reserved",
            "0xD6    Reserved",
            "0xD7    Reserved",
            "0xD8    Unassigned",
            "0xD9    Unassigned",
            "0xDA    Unassigned",
            "0xDB    Oem [{",
            "0xDC    Oem \\|",
            "0xDD    Oem ]}",
            "0xDE    Oem \'\"",
            "0xDF    Oem8 (varies by keyboard)",
            "0xE0    Reserved",
            "0xE1    OEM Specific",
            "0xE2    Oem102 (either angle bracket or backslash on the RT 102-key keyboard)",
            "0xE3    OEM Specific",
            "0xE4    OEM Specific",
            "0xE5    IME Process Key",
            "0xE6    OEM Specific",
            "0xE7    Packet",
            "0xE8    Unassigned",
            "0xE9    OEM Specific",
            "0xEA    OEM Specific",
            "0xEB    OEM Specific",
            "0xEC    OEM Specific",
            "0xED    OEM Specific",
            "0xEE    OEM Specific",
            "0xEF    OEM Specific",
            "0xF0    OEM Specific",
            "0xF1    OEM Specific",
            "0xF2    OEM Specific",
            "0xF3    OEM Specific",
            "0xF4    OEM Specific",
            "0xF5    OEM Specific",
            "0xF6    Attn Key",
            "0xF7    CrSel Key",
            "0xF8    ExSel Key",
            "0xF9    Erase EOF Key",
            "0xFA    Play Key",
            "0xFB    Zoom Key",
            "0xFC    NoName (Reserved)",
            "0xFD    PA1 Key",
            "0xFE    Oem Clear (Clear Key)",
            "0xFF    Undefined"});
            this.selectKeyComboBox.Location = new System.Drawing.Point(45, 5);
            this.selectKeyComboBox.Margin = new System.Windows.Forms.Padding(5);
            this.selectKeyComboBox.Name = "selectKeyComboBox";
            this.selectKeyComboBox.Size = new System.Drawing.Size(223, 21);
            this.selectKeyComboBox.TabIndex = 1;
            this.selectKeyComboBox.SelectedIndexChanged += new System.EventHandler(this.doubleTapKeyComboBox_SelectedIndexChanged);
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
            // triggerDoubleTapControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainGroupBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "triggerDoubleTapControl";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(520, 100);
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
