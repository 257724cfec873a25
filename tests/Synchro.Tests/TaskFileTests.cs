/*
 * Checks how task files are opened and saved and how the user config remembers the current file.
 * Opening a file loads its rows and records its path in the config. Save writes back to that same
 * file, and SaveTaskFile switches to a new path. A new main window reads its tasks from whatever
 * file the config names. Modal windows (the save dialog and the error message box) are handled by
 * TestEnv.When handlers, which are registered before the call that opens the window.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Synchro.Tests
{
    public class TaskFileTests
    {
        [Fact]
        public void OpenSaveAndSaveAsAreRememberedAfterRestart()
        {
            string dir = TestEnv.NewDir();
            string first = Path.Combine(dir, "first.xml");
            string second = Path.Combine(dir, "second.xml");
            // The paths are never touched on disk; this test only checks the list and the file.
            new SynchroTaskData().SaveTaskList(new List<SynchroTaskData> { TestEnv.Task("One", "/a", "/b"), TestEnv.Task("Two", "/c", "/d") }, first);
            // The fresh config names no task file, so the window starts empty until OpenTaskFile
            // loads one.
            TestEnv.NewConfig();
            SynchroForm form = TestEnv.ShowMain();

            form.OpenTaskFile(first);
            Assert.Equal(2, TestEnv.Rows(form).Length);
            Assert.Equal(first, TestEnv.LoadConfig().TaskFile);

            TestEnv.Field<ListView>(form, "listViewTasks").Items[0].Selected = true;
            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLDeleteTask"));
            // Save writes to the file opened last, so first now holds only task Two.
            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLSave"));
            Assert.Equal("Two", Assert.Single(new SynchroTaskData().LoadTaskList(first)).SynchroTaskName);

            form.SaveTaskFile(second);
            Assert.Equal(second, TestEnv.LoadConfig().TaskFile);
            form.Close();

            // A new window loads the file that the config now names, so it shows second's single
            // task.
            SynchroForm restarted = TestEnv.ShowMain();
            Assert.Equal("Two", Assert.Single(TestEnv.Rows(restarted))[0]);
            restarted.Close();
        }

        [Fact]
        public void SaveWithoutFileAsksForOne()
        {
            string file = Path.Combine(TestEnv.NewDir(), "tasks.xml");
            TestEnv.NewConfig();
            SynchroForm form = TestEnv.ShowMain();
            SaveFileDialog dialog = TestEnv.Field<SaveFileDialog>(form, "saveTaskFileDialog");

            // The handler must be in place before the click, because the click does not return
            // until the dialog closes. It fills the dialog's file name through the dialog's
            // private fields and presses its save button.
            TestEnv.When(() => TestEnv.Field<Form>(dialog, "form").Visible, () =>
            {
                TestEnv.Field<ComboBox>(dialog, "fileNameComboBox").Text = file;
                TestEnv.Field<Button>(dialog, "openSaveButton").PerformClick();
            });
            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLSave"));

            Assert.True(File.Exists(file));
            Assert.Equal(file, TestEnv.LoadConfig().TaskFile);
            form.Close();
        }

        [Fact]
        public void UnreadableFileLeavesListAndFileAsTheyWere()
        {
            string dir = TestEnv.NewDir();
            string good = TestEnv.TaskFile(TestEnv.Task("One", "/a", "/b"));
            string bad = Path.Combine(dir, "bad.xml");
            File.WriteAllText(bad, "not a task list");
            TestEnv.NewConfig(c => c.TaskFile = good);
            SynchroForm form = TestEnv.ShowMain();

            // Answers the error message box that opening the bad file shows. Afterwards the rows
            // and the config still reflect the good file.
            TestEnv.When(() => TestEnv.MessageBox() != null, () => TestEnv.Answer(TestEnv.MessageBox(), "OK"));
            form.OpenTaskFile(bad);

            Assert.Equal("One", Assert.Single(TestEnv.Rows(form))[0]);
            Assert.Equal(good, TestEnv.LoadConfig().TaskFile);
            form.Close();
        }
    }
}
