/*
 * Checks the tray icon and how the window starts. A minimized window hides, and a double click on
 * the icon restores it. For startup, TestEnv.RunProgram runs Program.Main on a thread of its own,
 * after setting up a When handler on that thread. The handler records what it sees into locals and
 * closes the window, which ends Main; the locals are checked once the thread has finished. The
 * busy icon is checked by calling the form's private event handler directly and sampling one pixel
 * of the icon.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Synchro.Tests
{
    public class TrayTests
    {
        [Fact]
        public void MinimisedWindowHidesInTrayAndDoubleClickShowsIt()
        {
            TestEnv.NewConfig();
            SynchroForm form = TestEnv.ShowMain();
            NotifyIcon tray = TestEnv.Field<NotifyIcon>(form, "notifyIconSynchro");
            Assert.True(tray.Visible);

            form.WindowState = FormWindowState.Minimized;
            // Hiding happens as the window's events are handled, so messages are pumped until the
            // window is no longer visible.
            Assert.True(TestEnv.Wait(() => !form.Visible));

            // Raises the double-click event as the tray would.
            TestEnv.Raise(tray, "OnDoubleClick");
            Assert.True(TestEnv.Wait(() => form.Visible && form.WindowState == FormWindowState.Normal));
            form.Close();
        }

        [Fact]
        public void AutostartWithMinAutoStartStartsHiddenInTray()
        {
            // Nullable, so that a handler that never runs leaves null, which Assert.False rejects.
            bool? visible = null;
            TestEnv.NewConfig(c => c.MinAutoStart = true);
            TestEnv.RunProgram(() => TestEnv.When(() => TestEnv.Open<SynchroForm>() != null, () =>
            {
                SynchroForm form = TestEnv.Open<SynchroForm>();
                // Pumps messages for half a second, so startup has settled before the window's
                // visibility is read.
                TestEnv.Wait(() => false, 500);
                visible = form.Visible;
                TestEnv.Raise(TestEnv.Field<NotifyIcon>(form, "notifyIconSynchro"), "OnDoubleClick");
                TestEnv.Wait(() => form.Visible);
                form.Close();
            }), "/autostart");
            Assert.False(visible);

            // Started by hand, the same settings show the window.
            TestEnv.RunProgram(() => TestEnv.When(() => TestEnv.Open<SynchroForm>() != null, () =>
            {
                TestEnv.Wait(() => false, 500);
                visible = TestEnv.Open<SynchroForm>().Visible;
                TestEnv.Open<SynchroForm>().Close();
            }));
            Assert.True(visible);
        }

        [Fact]
        public void RealTimeStartsAtStartAndHidesWindow()
        {
            string src, tgt;
            TestEnv.NewFolders(out src, out tgt);
            string file = TestEnv.TaskFile(TestEnv.Task("Live", src, tgt));
            // With these settings, real-time synchronization of the task file's tasks begins at
            // start and the window is hidden.
            TestEnv.NewConfig(c => { c.TaskFile = file; c.StartRealTime = true; c.MinStartRealTime = true; });
            // Each flag starts at the opposite of the value the test expects, so if the handler
            // never runs, every assertion fails.
            bool visible = true, started = false, copied = false;

            TestEnv.RunProgram(() => TestEnv.When(() => TestEnv.Open<SynchroForm>() != null, () =>
            {
                SynchroForm form = TestEnv.Open<SynchroForm>();
                TestEnv.Wait(() => false, 500);
                visible = form.Visible;
                // A disabled start button is taken as the sign that real-time synchronization is
                // running.
                started = TestEnv.Field<ButtonCTL>(form, "buttonCTLStartRealTime").Disabled;
                File.WriteAllText(Path.Combine(src, "a.txt"), "a");
                // A file written into the source while the program runs must appear in the target
                // within the default 15 s wait.
                copied = TestEnv.Wait(() => File.Exists(Path.Combine(tgt, "a.txt")));
                TestEnv.Raise(TestEnv.Field<NotifyIcon>(form, "notifyIconSynchro"), "OnDoubleClick");
                TestEnv.Wait(() => form.Visible);
                form.Close();
            }));

            Assert.False(visible);
            Assert.True(started);
            Assert.True(copied);
        }

        [Fact]
        public void TrayIconTurnsRedWhileBusy()
        {
            TestEnv.NewConfig();
            SynchroForm form = TestEnv.ShowMain();
            NotifyIcon tray = TestEnv.Field<NotifyIcon>(form, "notifyIconSynchro");
            // Calls the private handler directly. The two calls differ only in their last
            // argument: true must give an icon that is more red than blue at pixel (8, 8), and
            // false one that is more blue than red.
            System.Reflection.MethodInfo report = typeof(SynchroForm).GetMethod("Synchro_SynchroEvent", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            report.Invoke(form, new object[] { this, new SynchroWatcherEventArgs(new SynchroTaskData(), "", false, true) });
            Color busy = tray.Icon.ToBitmap().GetPixel(8, 8);
            report.Invoke(form, new object[] { this, new SynchroWatcherEventArgs(new SynchroTaskData(), "", false, false) });
            Color idle = tray.Icon.ToBitmap().GetPixel(8, 8);

            Assert.True(busy.R > busy.B);
            Assert.True(idle.B > idle.R);
            form.Close();
        }
    }
}
