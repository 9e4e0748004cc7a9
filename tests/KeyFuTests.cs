[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace KeyFu
{
    using System;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The jobs, through the running main form and the hooks it sets.
    /// </summary>
    public class KeyFuTests : IClassFixture<formFixture>
    {
        private formFixture fixture;

        public KeyFuTests(formFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void startShowsEachPanelWithItsTriggerAndKeyList()
        {
            Assert.NotEqual(IntPtr.Zero, Program.appUser32HMod);
            fixture.run(() =>
            {
                Assert.True(fixture.form.Visible);
                Assert.NotNull(((triggerDoubleTapControl)fixture.form.Controls["doubleTapControl1"]).trigger);
                Assert.NotNull(((triggerHoldControl)fixture.form.Controls["triggerHoldControl1"]).trigger);
                Assert.NotNull(((triggerRepeatControl)fixture.form.Controls["triggerRepeatControl1"]).trigger);
                foreach (string panel in new string[] { "doubleTapControl1", "triggerHoldControl1", "triggerRepeatControl1" })
                {
                    ComboBox keyBox = fixture.find<ComboBox>(panel, "selectKeyComboBox");
                    Assert.Equal("0x41    A", keyBox.Items[0x41]);
                    Assert.Equal("0xFF    Undefined", keyBox.Items[0xFF]);
                }
            });
        }

        [Fact]
        public void releasingAKeyInTheFocusedKeyBoxPicksIt()
        {
            triggerDoubleTapControl panel = (triggerDoubleTapControl)fixture.form.Controls["doubleTapControl1"];
            ComboBox keyBox = fixture.find<ComboBox>("doubleTapControl1", "selectKeyComboBox");
            bool pickedOnFormThread = true;
            EventHandler picked = (sender, e) => pickedOnFormThread &= !keyBox.InvokeRequired;
            fixture.run(() =>
            {
                keyBox.Focus();
                keyBox.SelectedIndexChanged += picked;
            });

            // The releases come from this thread, as from the input device; the pick is made on
            // the form's thread, which set the hooks.
            WinAPI.keybd_event(0x74, 0, WinAPI.KEYEVENTF_KEYUP, IntPtr.Zero);
            Assert.Equal(0x74, keyBox.SelectedIndex);
            Assert.Equal(0x74, panel.trigger.trgKey);
            WinAPI.keybd_event(0x41, 0, WinAPI.KEYEVENTF_KEYUP, IntPtr.Zero);
            Assert.Equal(0x41, keyBox.SelectedIndex);

            // A left-button release is the click into the box, not a pick.
            WinAPI.mouse_event(WinAPI.MOUSEEVENTF_LEFTUP, 0, 0, 0, IntPtr.Zero);
            fixture.run(() => keyBox.SelectedIndexChanged -= picked);
            Assert.Equal(0x41, keyBox.SelectedIndex);
            Assert.Equal(0x41, panel.trigger.trgKey);
            Assert.True(pickedOnFormThread);
        }

        /// <summary>
        /// A context whose thread takes no calls, as once its message loop has ended.
        /// </summary>
        private class noCallsContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
            }
        }

        [Fact]
        public void aHookWhoseThreadTakesNoCallsHandsTheEventOn()
        {
            lowLevelHookClass hook = new lowLevelHookClass();
            bool called = false;
            hook.lowLevelEvent += (eventData) => { called = true; return 1; };
            Thread hookThread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new noCallsContext());
                hook.start(WinAPI.WH_KEYBOARD_LL);
            });
            hookThread.Start();
            hookThread.Join();
            // No Key box has the focus, so none picks the release.
            fixture.run(() => fixture.find<TextBox>("triggerHoldControl1", "testTextBox").Focus());
            fixture.clearPassed();

            WinAPI.keybd_event(0x4E, 0, WinAPI.KEYEVENTF_KEYUP, IntPtr.Zero);
            hook.stop();
            Assert.False(called);
            Assert.Equal("u", fixture.passedOf(0x4E));
        }

        [Fact]
        public void doubleTapPassesOnlyASecondTapWithinTheDelay()
        {
            triggerDoubleTapControl panel = (triggerDoubleTapControl)fixture.form.Controls["doubleTapControl1"];
            fixture.run(() =>
            {
                // The delay on screen is the one in force from the start.
                Assert.Equal(panel.delayNumericUpDown.Value, panel.trigger.trgDelay);
                // The list holds the codes more than once; an entry past the first 256 names the
                // same key.
                fixture.find<ComboBox>("doubleTapControl1", "selectKeyComboBox").SelectedIndex = 0x141;
                panel.delayNumericUpDown.Value = 300;
                fixture.find<TextBox>("doubleTapControl1", "testTextBox").Focus();
            });
            fixture.clearPassed();

            fixture.tap(0x41);
            Assert.Equal("", fixture.passedOf(0x41));
            fixture.tap(0x41);
            Assert.Equal("du", fixture.passedOf(0x41));
            Thread.Sleep(400);
            fixture.tap(0x41);
            Assert.Equal("du", fixture.passedOf(0x41));

            // A new handle gets a new trigger with the key and delay chosen, and the old trigger's
            // hooks go with the old handle, even while the old trigger is still reachable.
            triggerDoubleTapClass old = panel.trigger;
            fixture.run(() =>
            {
                typeof(Control).GetMethod("RecreateHandle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, null);
                Assert.Equal(0x41, panel.trigger.trgKey);
                Assert.Equal(300u, panel.trigger.trgDelay);
                fixture.find<ComboBox>("doubleTapControl1", "selectKeyComboBox").SelectedIndex = 0x44;
                fixture.find<TextBox>("doubleTapControl1", "testTextBox").Focus();
            });
            Thread.Sleep(400);
            fixture.clearPassed();
            fixture.tap(0x41);
            Assert.Equal("du", fixture.passedOf(0x41));
            GC.KeepAlive(old);
        }

        [Fact]
        public void holdPassesTheKeyOnlyOnceHeldForTheDelay()
        {
            fixture.run(() =>
            {
                fixture.find<ComboBox>("triggerHoldControl1", "selectKeyComboBox").SelectedIndex = 0x48;
                ((triggerHoldControl)fixture.form.Controls["triggerHoldControl1"]).delayNumericUpDown.Value = 300;
                fixture.find<TextBox>("triggerHoldControl1", "testTextBox").Focus();
            });
            fixture.clearPassed();

            fixture.tap(0x48);
            fixture.key(0x48, false);
            Thread.Sleep(50);
            fixture.key(0x48, false);
            Assert.Equal("", fixture.passedOf(0x48));

            Thread.Sleep(400);
            fixture.key(0x48, false);
            fixture.key(0x48, true);
            Assert.Equal("du", fixture.passedOf(0x48));
        }

        [Fact]
        public void repeatSendsOwnTapsWhileTheKeyIsHeld()
        {
            fixture.run(() =>
            {
                fixture.find<ComboBox>("triggerRepeatControl1", "selectKeyComboBox").SelectedIndex = 0x42;
                ((triggerRepeatControl)fixture.form.Controls["triggerRepeatControl1"]).delayNumericUpDown.Value = 50;
                fixture.find<TextBox>("triggerRepeatControl1", "testTextBox").Focus();
            });
            fixture.clearPassed();

            fixture.key(0x42, false);
            Thread.Sleep(400);
            fixture.key(0x42, true);
            // A tap under way at the release may still arrive; after that, none.
            Thread.Sleep(100);
            string released = fixture.passedOf(0x42);
            Thread.Sleep(300);

            Assert.Matches("^d(DU){3,}", released);
            Assert.Contains("u", released);
            Assert.Equal(released, fixture.passedOf(0x42));
        }
    }
}
