/*
 * Checks synchronization as the main window runs it. Each test builds its folders in a fresh temp
 * directory, saves its tasks to a task file that a fresh config names, clicks the synchronize
 * button, and then checks the files on disk, the log text box and the task list rows. Write ages
 * each file by a number of hours, so the tests decide which copy is newer through these ages.
 * Files returns sorted paths relative to a folder, so whole listings can be compared in order. In
 * each row, column 3 holds the last run time and column 4 holds the status text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Synchro.Tests
{
    public class SyncTests
    {
        /// <summary>
        /// Creates any missing parent folders, writes the text, then sets the last write time to
        /// now minus hoursOld. For example, a file written with 2 counts as older than one written
        /// with 1, and the tests rely on this to pick which copy wins.
        /// </summary>
        static void Write(string path, string text, double hoursOld = 0)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            File.SetLastWriteTime(path, DateTime.Now.AddHours(-hoursOld));
        }

        static string[] Files(string dir)
        {
            // Cuts each full path down to the part after dir and its separator. For example,
            // "/tmp/x/tgt/a/f1.txt" under "/tmp/x/tgt" becomes "a/f1.txt". This only works when
            // dir has no trailing separator.
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f => f.Substring(dir.Length + 1)).OrderBy(f => f).ToArray();
        }

        static void Synchronize(SynchroForm form)
        {
            // Goes through OnClick, as a user's click does. The assertions after this call read
            // the results straight away, so they rely on synchronization being finished when the
            // click returns.
            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLSynchro"));
        }

        static string Log(SynchroForm form)
        {
            return TestEnv.Field<TextBox>(form, "textBoxLog").Text;
        }

        /// <summary>
        /// A one-way task copies files that are missing from the target, replaces older target
        /// files, keeps files that exist only in the target, and leaves the source untouched.
        /// </summary>
        [Fact]
        public void OneWayCopiesNewUpdatesNewerAndLeavesTargetOnlyFiles()
        {
            string dir = TestEnv.NewDir();
            string src = Path.Combine(dir, "src"), tgt = Path.Combine(dir, "tgt");
            Write(Path.Combine(src, "new.txt"), "new");
            // The source copy is 1 hour old and the target copy is 2 hours old, so the source is
            // newer and "fresh" must replace "stale".
            Write(Path.Combine(src, "upd.txt"), "fresh", 1);
            Write(Path.Combine(tgt, "upd.txt"), "stale", 2);
            Write(Path.Combine(tgt, "only.txt"), "only");
            SynchroForm form = TestEnv.WindowWith(TestEnv.Task("Docs", src, tgt));

            Synchronize(form);

            Assert.Equal(new[] { "new.txt", "only.txt", "upd.txt" }, Files(tgt));
            Assert.Equal("fresh", File.ReadAllText(Path.Combine(tgt, "upd.txt")));
            // The source listing must not gain only.txt: in one-way mode nothing flows back from
            // the target.
            Assert.Equal(new[] { "new.txt", "upd.txt" }, Files(src));
            Assert.Contains("Starting Manual Synchronization for - Docs", Log(form));
            Assert.Contains("Completed...", Log(form));
            string[] row = TestEnv.Rows(form)[0];
            Assert.Equal("Synchonized Successfully", row[4]);
            // The time column must parse with DateTime.Parse under the current culture and be less
            // than a minute old.
            Assert.True(DateTime.Now - DateTime.Parse(row[3]) < TimeSpan.FromMinutes(1));
            form.Close();
        }

        /// <summary>
        /// In two-way mode the target's x.txt, 1 hour old, beats the source's copy, which is 2
        /// hours old, so "BBBB" ends up on both sides. back.txt, which exists only in the target,
        /// is copied into the source.
        /// </summary>
        [Fact]
        public void TwoWayKeepsNewerTargetAndCopiesItBack()
        {
            string dir = TestEnv.NewDir();
            string src = Path.Combine(dir, "src"), tgt = Path.Combine(dir, "tgt");
            Write(Path.Combine(src, "x.txt"), "AAAA", 2);
            Write(Path.Combine(tgt, "x.txt"), "BBBB", 1);
            Write(Path.Combine(tgt, "back.txt"), "back");
            SynchroTaskData task = TestEnv.Task("Both", src, tgt);
            task.BiSynchro = true;
            // The same with a target path that ends in a separator, as a drive root does.
            string src2 = Path.Combine(dir, "src2"), tgt2 = Path.Combine(dir, "tgt2");
            Write(Path.Combine(src2, "x.txt"), "AAAA", 2);
            Write(Path.Combine(tgt2, "x.txt"), "BBBB", 1);
            SynchroTaskData root = TestEnv.Task("Root", src2, tgt2 + Path.DirectorySeparatorChar);
            root.BiSynchro = true;
            // Both tasks run because no row is selected, as in the filter test below.
            SynchroForm form = TestEnv.WindowWith(task, root);

            Synchronize(form);

            Assert.Equal("BBBB", File.ReadAllText(Path.Combine(src, "x.txt")));
            Assert.Equal("BBBB", File.ReadAllText(Path.Combine(tgt, "x.txt")));
            Assert.Equal("back", File.ReadAllText(Path.Combine(src, "back.txt")));
            // The exact listing checks that a target ending in a separator still maps back to the
            // relative name x.txt and creates nothing else in the source.
            Assert.Equal(new[] { "x.txt" }, Files(src2));
            Assert.Equal("BBBB", File.ReadAllText(Path.Combine(src2, "x.txt")));
            Assert.Equal("BBBB", File.ReadAllText(Path.Combine(tgt2, "x.txt")));
            Assert.Contains("Starting Manual Bi-Direction Synchronization for - Both", Log(form));
            form.Close();
        }

        /// <summary>
        /// Include keeps only files that match its patterns, and Exclude drops files that match its
        /// patterns. Both tasks run because no row is selected.
        /// </summary>
        [Fact]
        public void FileTypeInclusionAndExclusionOnEveryTaskWhenNoneSelected()
        {
            string dir = TestEnv.NewDir();
            string src = Path.Combine(dir, "src");
            Write(Path.Combine(src, "a.txt"), "a");
            Write(Path.Combine(src, "b.doc"), "b");
            Write(Path.Combine(src, "c.tmp"), "c");
            SynchroTaskData include = TestEnv.Task("Include", src, Path.Combine(dir, "in"));
            include.Include.Files.Add("*.txt");
            SynchroTaskData exclude = TestEnv.Task("Exclude", src, Path.Combine(dir, "ex"));
            exclude.Exclude.Files.Add("*.tmp");
            // Targets are created before the run, because the status for a missing path names the
            // target as well as the source.
            Directory.CreateDirectory(include.TargetPath);
            Directory.CreateDirectory(exclude.TargetPath);
            SynchroForm form = TestEnv.WindowWith(include, exclude);

            Synchronize(form);

            Assert.Equal(new[] { "a.txt" }, Files(include.TargetPath));
            Assert.Equal(new[] { "a.txt", "b.doc" }, Files(exclude.TargetPath));
            form.Close();
        }

        /// <summary>
        /// Excluding folder b removes f2.txt. Including folder a with SubFolder off still copies
        /// a/f1.txt as well as the top-level file, so both tasks give the same listing.
        /// </summary>
        [Fact]
        public void FolderInclusionAndExclusion()
        {
            string dir = TestEnv.NewDir();
            string src = Path.Combine(dir, "src");
            Write(Path.Combine(src, "top.txt"), "top");
            Write(Path.Combine(src, "a", "f1.txt"), "f1");
            Write(Path.Combine(src, "b", "f2.txt"), "f2");
            SynchroTaskData exclude = TestEnv.Task("Exclude", src, Path.Combine(dir, "ex"));
            // Folder filters are full paths under the source, unlike file filters, which are name
            // patterns.
            exclude.Exclude.Folders.Add(Path.Combine(src, "b"));
            SynchroTaskData include = TestEnv.Task("Include", src, Path.Combine(dir, "in"));
            include.SubFolder = false;
            include.Include.Folders.Add(Path.Combine(src, "a"));
            Directory.CreateDirectory(exclude.TargetPath);
            Directory.CreateDirectory(include.TargetPath);
            SynchroForm form = TestEnv.WindowWith(exclude, include);

            Synchronize(form);

            string[] expected = { Path.Combine("a", "f1.txt"), "top.txt" };
            Assert.Equal(expected, Files(exclude.TargetPath));
            Assert.Equal(expected, Files(include.TargetPath));
            form.Close();
        }

        /// <summary>
        /// The target file is older, so a copy is attempted. The target is held open with
        /// FileShare.None for the whole run, so the copy fails and the status counts it as one
        /// error.
        /// </summary>
        [Fact]
        public void FileThatCannotBeCopiedIsCountedAsAnError()
        {
            string src, tgt;
            TestEnv.NewFolders(out src, out tgt);
            Write(Path.Combine(src, "a.txt"), "new");
            Write(Path.Combine(tgt, "a.txt"), "old", 1);
            SynchroForm form = TestEnv.WindowWith(TestEnv.Task("Locked", src, tgt));

            // The lock is released only after Synchronize returns, which disposes the stream.
            using (new FileStream(Path.Combine(tgt, "a.txt"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                Synchronize(form);

            Assert.Equal("Synchonized with 1 error(s)", TestEnv.Rows(form)[0][4]);
            form.Close();
        }

        /// <summary>
        /// The target is the existing temp folder, so only the missing source can cause the
        /// refusal.
        /// </summary>
        [Fact]
        public void MissingSourceIsReportedNotAccessible()
        {
            string dir = TestEnv.NewDir();
            SynchroForm form = TestEnv.WindowWith(TestEnv.Task("Gone", Path.Combine(dir, "missing"), dir));

            Synchronize(form);

            Assert.Equal("Source or Target not accessible.", TestEnv.Rows(form)[0][4]);
            Assert.Contains("Error!  Source or Target not accessible...", Log(form));
            form.Close();
        }

        /// <summary>
        /// With row 1 selected, only task Two runs.
        /// </summary>
        [Fact]
        public void OnlySelectedTaskIsSynchronized()
        {
            string dir = TestEnv.NewDir();
            string src = Path.Combine(dir, "src");
            Write(Path.Combine(src, "a.txt"), "a");
            SynchroTaskData one = TestEnv.Task("One", src, Path.Combine(dir, "one"));
            SynchroTaskData two = TestEnv.Task("Two", src, Path.Combine(dir, "two"));
            Directory.CreateDirectory(one.TargetPath);
            Directory.CreateDirectory(two.TargetPath);
            SynchroForm form = TestEnv.WindowWith(one, two);

            TestEnv.Field<ListView>(form, "listViewTasks").Items[1].Selected = true;
            Synchronize(form);

            Assert.Empty(Files(one.TargetPath));
            Assert.Equal(new[] { "a.txt" }, Files(two.TargetPath));
            // Task One never ran, so its status column stays empty.
            Assert.Equal("", TestEnv.Rows(form)[0][4]);
            form.Close();
        }
    }
}
