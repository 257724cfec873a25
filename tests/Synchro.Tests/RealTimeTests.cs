/*
 * Drives real-time synchronisation through the main window's Start and Stop buttons on real
 * folders. Results are checked by polling the target folder, the log box and the task list's rows.
 * Each test builds a window around one task, starts its watchers, changes files and waits for the
 * mirror, then closes the window. The window's FormClosing stops any watchers still running.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace Synchro.Tests
{
    public class RealTimeTests
    {
        /// <summary>
        /// Returns null when the file or its folder is missing, or the file is locked mid-copy,
        /// since FileNotFoundException and DirectoryNotFoundException are IOExceptions too; a Wait
        /// condition comparing the text is then just false and polls again.
        /// </summary>
        static string Read(string path)
        {
            try
            {
                return File.ReadAllText(path);
            }
            catch (IOException)
            {
                return null;
            }
        }

        /// <summary>
        /// A rename over an existing file, as editors save; File.Move refuses that.
        /// </summary>
        [DllImport("libc")]
        static extern int rename(string oldpath, string newpath);

        [Fact]
        public void OneWayMirrorsCreateChangeRenameDeleteAndSubfolderUntilStopped()
        {
            string src, tgt;
            TestEnv.NewFolders(out src, out tgt);
            SynchroForm form = TestEnv.WindowWith(TestEnv.Task("Live", src, tgt));
            ButtonCTL start = TestEnv.Field<ButtonCTL>(form, "buttonCTLStartRealTime");
            ButtonCTL stop = TestEnv.Field<ButtonCTL>(form, "buttonCTLStopRealTime");
            Assert.True(stop.Disabled);

            TestEnv.Click(start);
            // StartRealTime disables Start and enables Stop after giving each real-time task a
            // watcher.
            Assert.True(start.Disabled);
            Assert.False(stop.Disabled);
            // No file is written until the log reports the task started, so the first change is
            // not made before the watcher runs.
            Assert.True(TestEnv.Wait(() => TestEnv.Field<System.Windows.Forms.TextBox>(form, "textBoxLog").Text.Contains("Synchronize started for - Live")));

            File.WriteAllText(Path.Combine(src, "a.txt"), "one");
            Assert.True(TestEnv.Wait(() => Read(Path.Combine(tgt, "a.txt")) == "one"));
            // Column 4 of the row is SyncStatus, which changes only when a watcher event marked as
            // modified reaches Synchro_SynchroEvent and it calls ShowTask.
            Assert.True(TestEnv.Wait(() => TestEnv.Rows(form)[0][4] == "Successfully Synchronized"));

            File.WriteAllText(Path.Combine(src, "a.txt"), "two");
            Assert.True(TestEnv.Wait(() => Read(Path.Combine(tgt, "a.txt")) == "two"));

            File.Move(Path.Combine(src, "a.txt"), Path.Combine(src, "b.txt"));
            Assert.True(TestEnv.Wait(() => File.Exists(Path.Combine(tgt, "b.txt")) && !File.Exists(Path.Combine(tgt, "a.txt"))));

            File.WriteAllText(Path.Combine(src, "b.tmp"), "saved");
            Assert.True(TestEnv.Wait(() => Read(Path.Combine(tgt, "b.tmp")) == "saved"));
            // Replaces b.txt with b.tmp in one rename; the target must end with the new content
            // under b.txt and no leftover b.tmp.
            rename(Path.Combine(src, "b.tmp"), Path.Combine(src, "b.txt"));
            Assert.True(TestEnv.Wait(() => Read(Path.Combine(tgt, "b.txt")) == "saved" && !File.Exists(Path.Combine(tgt, "b.tmp"))));

            File.Delete(Path.Combine(src, "b.txt"));
            Assert.True(TestEnv.Wait(() => !File.Exists(Path.Combine(tgt, "b.txt"))));

            Directory.CreateDirectory(Path.Combine(src, "sub"));
            Assert.True(TestEnv.Wait(() => Directory.Exists(Path.Combine(tgt, "sub"))));
            File.WriteAllText(Path.Combine(src, "sub", "c.txt"), "three");
            Assert.True(TestEnv.Wait(() => Read(Path.Combine(tgt, "sub", "c.txt")) == "three"));

            TestEnv.Click(stop);
            Assert.False(start.Disabled);
            Assert.True(stop.Disabled);
            // After Stop the watcher list is cleared, so a file written now must still be absent
            // from the target after a wait whose condition never holds.
            File.WriteAllText(Path.Combine(src, "late.txt"), "late");
            TestEnv.Wait(() => false, 1500);
            Assert.False(File.Exists(Path.Combine(tgt, "late.txt")));
            form.Close();
        }

        [Fact]
        public void StopEndsTheWaitForAMissingSource()
        {
            string src, tgt;
            TestEnv.NewFolders(out src, out tgt);
            // The source is gone before the window exists, so the watcher starts out waiting for
            // it.
            Directory.Delete(src);
            SynchroForm form = TestEnv.WindowWith(TestEnv.Task("Later", src, tgt));

            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLStartRealTime"));
            // Checked without Wait: the waiting message is already in the log when the click
            // returns.
            Assert.Contains("Waiting for Source or Target Drive to be ready - Later", TestEnv.Field<System.Windows.Forms.TextBox>(form, "textBoxLog").Text);
            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLStopRealTime"));
            // The source appears only after Stop, and the pauses around it would give a watcher
            // that outlived Stop time to copy a.txt.
            Directory.CreateDirectory(src);
            TestEnv.Wait(() => false, 2500);
            File.WriteAllText(Path.Combine(src, "a.txt"), "a");
            TestEnv.Wait(() => false, 1500);

            Assert.False(File.Exists(Path.Combine(tgt, "a.txt")));
            form.Close();
        }

        [Fact]
        public void TwoWayBringsTargetFileToSource()
        {
            string src, tgt;
            TestEnv.NewFolders(out src, out tgt);
            SynchroTaskData task = TestEnv.Task("Both", src, tgt);
            task.BiSynchro = true;
            SynchroForm form = TestEnv.WindowWith(task);

            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLStartRealTime"));
            Thread.Sleep(300);
            // Written on the target side; the task's BiSynchro flag must carry it back to the
            // source.
            File.WriteAllText(Path.Combine(tgt, "back.txt"), "back");

            Assert.True(TestEnv.Wait(() => Read(Path.Combine(src, "back.txt")) == "back"));
            // A further second with both copies still holding "back" shows the copy to the source
            // set off no change that alters or removes either file.
            TestEnv.Wait(() => false, 1000);
            Assert.Equal("back", Read(Path.Combine(src, "back.txt")));
            Assert.Equal("back", Read(Path.Combine(tgt, "back.txt")));
            form.Close();
        }

        [Fact]
        public void OnlyRealTimeTasksAreWatched()
        {
            string src, tgt;
            TestEnv.NewFolders(out src, out tgt);
            SynchroTaskData task = TestEnv.Task("Manual", src, tgt);
            // StartRealTime skips tasks with RealTime off, so this task gets no watcher.
            task.RealTime = false;
            SynchroForm form = TestEnv.WindowWith(task);

            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLStartRealTime"));
            File.WriteAllText(Path.Combine(src, "a.txt"), "a");
            TestEnv.Wait(() => false, 1500);

            Assert.False(File.Exists(Path.Combine(tgt, "a.txt")));
            form.Close();
        }
    }
}
