/*
 * Checks the task editing window and the folder and file filter dialogs. Buttons open these
 * windows modally, so each test registers a TestEnv.When handler before the click; for a nested
 * dialog, a further handler is registered inside the outer one before the inner button is pressed.
 * Results are read afterwards from the form's private task list and from the list view rows. The
 * filter dialogs are also shown on their own, and their Folders list changes only when Ok is
 * pressed.
 */
using System.IO;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;

namespace Synchro.Tests
{
    public class TaskTests
    {
        /// <summary>
        /// Fills every field of a new task and adds one filter through each dialog, then checks
        /// that each control lands in the matching property: checkBoxInlSub in SubFolder,
        /// checkBoxRealTime in RealTime and checkBoxBiDirection in BiSynchro.
        /// </summary>
        [Fact]
        public void NewTaskWithEveryFieldAndBothFilterDialogsIsAdded()
        {
            TestEnv.NewConfig();
            SynchroForm form = TestEnv.ShowMain();
            string folderTitle = null;

            // Registered before the New Task click at the end of the test, because that click
            // returns only once the task window has closed.
            TestEnv.When(() => TestEnv.Open<TaskForm>() != null, () =>
            {
                TaskForm tf = TestEnv.Open<TaskForm>();
                TestEnv.Field<TextBox>(tf, "textBoxTaskName").Text = "Docs";
                TestEnv.Field<TextBox>(tf, "textBoxSource").Text = "/data/src";
                TestEnv.Field<TextBox>(tf, "textBoxTarget").Text = "/data/tgt";
                TestEnv.Field<CheckBox>(tf, "checkBoxInlSub").Checked = false;
                TestEnv.Field<CheckBox>(tf, "checkBoxRealTime").Checked = false;
                TestEnv.Field<CheckBox>(tf, "checkBoxBiDirection").Checked = true;
                TreeView menu = TestEnv.Field<TreeView>(tf, "treeViewMenu");
                menu.SelectedNode = menu.Nodes[1];

                // Each When timer disposes itself once its action runs, so every dialog opening
                // needs its own handler, set just before the button that opens it.
                TestEnv.When(() => TestEnv.Open<FoldersFilterForm>() != null, () =>
                {
                    FoldersFilterForm ff = TestEnv.Open<FoldersFilterForm>();
                    // The title is captured while the dialog is open, to check that it names the
                    // inclusion filter type.
                    folderTitle = ff.Text;
                    // The wildcard is stored as text, unchanged, as the assertion on
                    // Include.Folders shows.
                    TestEnv.Field<TextBox>(ff, "textBoxAddFolder").Text = "/data/src/a*";
                    TestEnv.Field<Button>(ff, "buttonAddFolder").PerformClick();
                    TestEnv.Field<Button>(ff, "buttonOk").PerformClick();
                });
                TestEnv.Field<Button>(tf, "buttonAddIncludeFolders").PerformClick();

                TestEnv.When(() => TestEnv.Open<FilesFilterForm>() != null, () =>
                {
                    FilesFilterForm ff = TestEnv.Open<FilesFilterForm>();
                    TestEnv.Field<TextBox>(ff, "textBoxAddFilter").Text = "*.txt";
                    TestEnv.Field<Button>(ff, "buttonAddFilter").PerformClick();
                    TestEnv.Field<Button>(ff, "buttonOk").PerformClick();
                });
                TestEnv.Field<Button>(tf, "buttonAddIncludeFiles").PerformClick();
                menu.SelectedNode = menu.Nodes[2];

                TestEnv.When(() => TestEnv.Open<FilesFilterForm>() != null, () =>
                {
                    FilesFilterForm ff = TestEnv.Open<FilesFilterForm>();
                    TestEnv.Field<TextBox>(ff, "textBoxAddFilter").Text = "*.tmp";
                    TestEnv.Field<Button>(ff, "buttonAddFilter").PerformClick();
                    TestEnv.Field<Button>(ff, "buttonOk").PerformClick();
                });
                TestEnv.Field<Button>(tf, "buttonAddExcludeFiles").PerformClick();

                // Adding the task closes the task window, which lets the New Task click return.
                TestEnv.Click(TestEnv.Field<ButtonCTL>(tf, "buttonCTLAddTask"));
            });
            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLNewTask"));

            Assert.Equal("Filters - Inclusion Folders", folderTitle);
            SynchroTaskData task = Assert.Single(TestEnv.Tasks(form));
            Assert.Equal(new[] { "Docs", "/data/src", "/data/tgt" }, new[] { task.SynchroTaskName, task.SourcePath, task.TargetPath });
            Assert.Equal(new[] { "/data/src/a*" }, task.Include.Folders);
            Assert.Equal(new[] { "*.txt" }, task.Include.Files);
            Assert.Equal(new[] { "*.tmp" }, task.Exclude.Files);
            Assert.False(task.SubFolder);
            Assert.False(task.RealTime);
            Assert.True(task.BiSynchro);
            Assert.Equal("Docs", TestEnv.Rows(form)[0][0]);
            form.Close();
        }

        /// <summary>
        /// With only the name filled in, Add shows a refusal naming the source and leaves the
        /// window open.
        /// </summary>
        [Fact]
        public void EmptyFieldIsRefused()
        {
            TestEnv.NewConfig();
            SynchroForm form = TestEnv.ShowMain();
            string refusal = null;
            bool stillOpen = false;

            TestEnv.When(() => TestEnv.Open<TaskForm>() != null, () =>
            {
                TaskForm tf = TestEnv.Open<TaskForm>();
                TestEnv.Field<TextBox>(tf, "textBoxTaskName").Text = "Docs";
                // Set before the Add click, because the message box blocks that click until it is
                // answered.
                TestEnv.When(() => TestEnv.MessageBox() != null, () => refusal = TestEnv.Answer(TestEnv.MessageBox(), "OK"));
                TestEnv.Click(TestEnv.Field<ButtonCTL>(tf, "buttonCTLAddTask"));
                // Read after the refusal has been answered, so it shows that the task window
                // survived the refusal.
                stillOpen = tf.Visible;
                // Closed unsaved: the new-task prompt is answered No.
                TestEnv.When(() => TestEnv.MessageBox() != null, () => TestEnv.Answer(TestEnv.MessageBox(), "No"));
                tf.Close();
            });
            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLNewTask"));

            Assert.Equal("Source folder is not selected.", refusal);
            Assert.True(stillOpen);
            Assert.Empty(TestEnv.Tasks(form));
            form.Close();
        }

        /// <summary>
        /// Renaming a task and then closing the window brings up a save prompt. Answering Yes puts
        /// the new name into both the task list and the row.
        /// </summary>
        [Fact]
        public void EditedTaskClosedWithChangesIsSavedOnYes()
        {
            SynchroForm form = TestEnv.WindowWith(TestEnv.Task("Docs", "/a", "/b"));
            string prompt = null;

            TestEnv.Field<ListView>(form, "listViewTasks").Items[0].Selected = true;
            TestEnv.When(() => TestEnv.Open<TaskForm>() != null, () =>
            {
                TaskForm tf = TestEnv.Open<TaskForm>();
                TestEnv.Field<TextBox>(tf, "textBoxTaskName").Text = "Papers";
                TestEnv.When(() => TestEnv.MessageBox() != null, () => prompt = TestEnv.Answer(TestEnv.MessageBox(), "Yes"));
                tf.Close();
            });
            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLEditTask"));

            Assert.Equal("Details has changed, Do you want to save.", prompt);
            Assert.Equal("Papers", Assert.Single(TestEnv.Tasks(form)).SynchroTaskName);
            Assert.Equal("Papers", TestEnv.Rows(form)[0][0]);
            form.Close();
        }

        /// <summary>
        /// The first click has no selection and must delete nothing. The second click, with row 0
        /// selected, removes only task One.
        /// </summary>
        [Fact]
        public void DeleteRemovesSelectedTaskOnly()
        {
            SynchroForm form = TestEnv.WindowWith(TestEnv.Task("One", "/a", "/b"), TestEnv.Task("Two", "/c", "/d"));
            ButtonCTL delete = TestEnv.Field<ButtonCTL>(form, "buttonCTLDeleteTask");

            TestEnv.Click(delete);
            Assert.Equal(2, TestEnv.Tasks(form).Count);

            TestEnv.Field<ListView>(form, "listViewTasks").Items[0].Selected = true;
            TestEnv.Click(delete);
            Assert.Equal("Two", Assert.Single(TestEnv.Tasks(form)).SynchroTaskName);
            Assert.Equal("Two", Assert.Single(TestEnv.Rows(form))[0]);
            form.Close();
        }

        /// <summary>
        /// The handler may find nothing, so it has a 500 ms bound and must false, which means no
        /// windows are closed when it gives up.
        /// </summary>
        [Fact]
        public void EditWithNoSelectionOpensNothing()
        {
            TestEnv.NewConfig();
            SynchroForm form = TestEnv.ShowMain();
            bool opened = false;
            TestEnv.When(() => TestEnv.Open<TaskForm>() != null, () => { opened = true; TestEnv.Open<TaskForm>().Close(); }, 500, false);
            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLEditTask"));
            // Pumps messages for 800 ms, longer than the 500 ms bound, so a task window that
            // opened late would still set opened.
            TestEnv.Wait(() => false, 800);

            Assert.False(opened);
            form.Close();
        }

        /// <summary>
        /// Closing an edit window that has no changes shows no prompt and keeps the same task
        /// object. Assert.Same checks that the object was not replaced by an equal copy. The
        /// exclude filter means the no-change check also covers filter lists.
        /// </summary>
        [Fact]
        public void EditClosedWithoutChangesAsksNothingAndKeepsTask()
        {
            SynchroTaskData task = TestEnv.Task("Docs", "/a", "/b");
            task.Exclude.Files.Add("*.TMP");
            SynchroForm form = TestEnv.WindowWith(task);
            SynchroTaskData before = TestEnv.Tasks(form)[0];
            bool asked = false;

            TestEnv.Field<ListView>(form, "listViewTasks").Items[0].Selected = true;
            TestEnv.When(() => TestEnv.Open<TaskForm>() != null, () =>
            {
                // An optional handler, with a 1 s bound, catches any prompt that closing shows.
                // Once Close returns, any prompt has already come and gone, so the timer is
                // disposed to stop waiting.
                Timer prompt = TestEnv.When(() => TestEnv.MessageBox() != null, () => { asked = true; TestEnv.Answer(TestEnv.MessageBox(), "No"); }, 1000, false);
                TestEnv.Open<TaskForm>().Close();
                prompt.Dispose();
            });
            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLEditTask"));

            Assert.False(asked);
            Assert.Same(before, TestEnv.Tasks(form)[0]);
            form.Close();
        }

        /// <summary>
        /// Shown non-modally, so the dialog is driven directly. Closing without Ok leaves Folders
        /// as it was, even though a folder was added in the dialog.
        /// </summary>
        [Fact]
        public void FolderFilterClosedWithoutOkLeavesFolders()
        {
            FoldersFilterForm ff = new FoldersFilterForm();
            ff.FilterType = "Exclusion";
            ff.Folders.Add("/data/src/bin");
            ff.Show();
            TestEnv.Field<TextBox>(ff, "textBoxAddFolder").Text = "/data/src/obj";
            TestEnv.Field<Button>(ff, "buttonAddFolder").PerformClick();
            // The title is built from FilterType.
            Assert.Equal("Filters - Exclusion Folders", ff.Text);
            ff.Close();

            Assert.Equal(new[] { "/data/src/bin" }, ff.Folders);
        }

        /// <summary>
        /// Removing the selected entry and then removing all entries only take effect through Ok,
        /// so each part presses Ok before Folders is checked.
        /// </summary>
        [Fact]
        public void FolderFilterRemovesSelectedThenAll()
        {
            FoldersFilterForm ff = new FoldersFilterForm();
            ff.Folders.AddRange(new[] { "/a", "/b", "/c" });
            ff.Show();
            ListBox list = TestEnv.Field<ListBox>(ff, "listBoxFoldersList");
            list.SelectedItem = "/b";
            TestEnv.Field<Button>(ff, "buttonRemoveFolder").PerformClick();
            TestEnv.Field<Button>(ff, "buttonOk").PerformClick();
            Assert.Equal(new[] { "/a", "/c" }, ff.Folders);

            ff = new FoldersFilterForm();
            ff.Folders.AddRange(new[] { "/a", "/c" });
            ff.Show();
            TestEnv.Field<Button>(ff, "buttonRemoveAllFolders").PerformClick();
            TestEnv.Field<Button>(ff, "buttonOk").PerformClick();
            Assert.Empty(ff.Folders);
        }
    }
}
