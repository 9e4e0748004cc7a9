namespace KeyFu
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Starts the program as Main does, less the registry check, with the main form on a thread of
    /// its own. A keyboard hook set before the form's hooks runs after them, so it sees only the
    /// keys that pass.
    /// </summary>
    public class formFixture : IDisposable
    {
        internal KeyFu form = null;
        private List<lowLevelEventDataStruct> passed = new List<lowLevelEventDataStruct>();
        private lowLevelHookClass observer = new lowLevelHookClass();
        private Thread formThread = null;

        public formFixture()
        {
            Program.appSyncObject = new object();
            Program.appInit();
            observer.lowLevelEvent += new lowLevelHookClass.lowLevelEventHandler(observe);
            observer.start(WinAPI.WH_KEYBOARD_LL);

            ManualResetEvent shown = new ManualResetEvent(false);
            formThread = new Thread(() =>
            {
                form = new KeyFu();
                form.Shown += (sender, e) => shown.Set();
                Application.Run(form);
            });
            formThread.SetApartmentState(ApartmentState.STA);
            formThread.Start();
            shown.WaitOne();
        }

        private int observe(lowLevelEventDataStruct eventData)
        {
            lock (passed)
            {
                passed.Add(eventData);
            }
            return 0;
        }

        internal void run(Action action)
        {
            form.Invoke(action);
        }

        /// <summary>
        /// The named control inside the named panel of the main form.
        /// </summary>
        internal T find<T>(string panel, string name) where T : Control
        {
            return (T)form.Controls[panel].Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Injects a down or an up of vkCode on the form's thread, as user input.
        /// </summary>
        internal void key(byte vkCode, bool up)
        {
            run(() => WinAPI.keybd_event(vkCode, 0, up ? WinAPI.KEYEVENTF_KEYUP : 0, IntPtr.Zero));
        }

        internal void tap(byte vkCode)
        {
            key(vkCode, false);
            key(vkCode, true);
        }

        /// <summary>
        /// Forgets what has passed so far.
        /// </summary>
        internal void clearPassed()
        {
            lock (passed)
            {
                passed.Clear();
            }
        }

        /// <summary>
        /// What has passed of vkCode, one character a key event: 'd' down, 'u' up, upper case
        /// for the program's own input.
        /// </summary>
        internal string passedOf(ushort vkCode)
        {
            string result = "";
            lock (passed)
            {
                foreach (lowLevelEventDataStruct eventData in passed)
                {
                    if (eventData.getVkCode() == vkCode)
                    {
                        char c = eventData.isKeyDown() ? 'd' : 'u';
                        result += eventData.isEventOwnInjected() ? char.ToUpper(c) : c;
                    }
                }
            }
            return result;
        }

        public void Dispose()
        {
            run(() => form.Close());
            formThread.Join();
            observer.stop();
            Program.appDeInit();
        }
    }
}
