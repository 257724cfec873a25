/*
 * Provides a dialog for creating or editing a folder synchronization task. A tree menu on the left
 * swaps between five settings panels, and each panel edits part of a SynchroTaskData. In edit mode
 * the caller must set TaskMode and SynchroTask before the form loads, because Load copies that
 * task into the controls through LoadTaskData. On save, GetTaskData builds a fresh task from the
 * controls and ValidateTaskData checks it. The result goes back through SynchroTask, and
 * TaskComplete (new mode) or isModified (edit mode) tells the caller whether anything was saved.
 */
using Synchro.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Synchro
{
    public partial class TaskForm : Form
    {
        #region Variables

        /// <summary>
        /// Holds the two mode codes that TaskMode may take.
        /// </summary>
        public readonly int[] TaskType = new [] { NEWTASK, EDITTASK};
        /// <summary>
        /// Each entry becomes a menu node on Load, and treeViewMenu_AfterSelect matches these exact
        /// strings. Renaming one here without changing the switch leaves that node showing no
        /// panel.
        /// </summary>
        private readonly string[] MenuData = new string[] { "General", "Inclusion Filters", "Exclusion Filters",
            "RealTime Synchro", "Synchro Mode" };

        /// <summary>
        /// Starts as an empty task from the constructor. In edit mode it holds the caller's task
        /// until a save replaces it with the output of GetTaskData.
        /// </summary>
        SynchroTaskData synchrotask;

        /// <summary>
        /// Set once a save has gone through, so OnClosing skips its prompts.
        /// </summary>
        bool taskcomplete = false;
        bool ismodified = false;
        /// <summary>
        /// Read only on Load and on closing, so it must be assigned before the form is shown.
        /// </summary>
        int taskmode;

        public const int NEWTASK = 201;      // Create new task
        public const int EDITTASK = 202;     // Edit existing task

        #endregion

        #region Methods

        public TaskForm()
        {
            InitializeComponent();
            synchrotask = new SynchroTaskData();
            // The custom button's click handler is attached here rather than in
            // InitializeComponent.
            buttonCTLAddTask.Click += new EventHandler(buttonCTLAddTask_Click);
        }

        #endregion

        #region Properties

        public SynchroTaskData SynchroTask
        {
            get { return synchrotask; }
            set { synchrotask = value; }
        }

        public bool TaskComplete
        {
            get { return taskcomplete; }
            set { taskcomplete = value; }
        }

        public bool isModified
        {
            get { return ismodified; }
            set { ismodified = value; }
        }

        public int TaskMode
        {
            get { return taskmode; }
            set { taskmode = value; }
        }

        #endregion

        #region Events

        private void TaskForm_Load(object sender, EventArgs e)
        {
            foreach (string node in MenuData)
            {
                treeViewMenu.Nodes.Add(new TreeNode(node));
            }

            // Any mode value other than EDITTASK leaves the controls at their designer defaults.
            if (taskmode == EDITTASK)
            {
                // Loading Tast data
                this.Text = "Synchro - Edit Task";
                LoadTaskData();
            }

            ShowPanel(panelGeneral);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // Edit mode prompts only when the stored task differs from what the controls now hold.
            // Yes saves and sets ismodified only if validation passes; otherwise the close is
            // cancelled. No closes without saving, and Cancel keeps the form open.
            if (!taskcomplete && taskmode == EDITTASK && !synchrotask.isEquals(GetTaskData()))
            {
                DialogResult ret = MessageBox.Show("Details has changed, Do you want to save.",
                        "Synchro - Edit Task", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (ret == System.Windows.Forms.DialogResult.Yes)
                {
                    if (ValidateTaskData())
                    {
                        synchrotask = GetTaskData();
                        ismodified = true;
                    }
                    else
                        e.Cancel = true;
                }
                else if (ret == System.Windows.Forms.DialogResult.Cancel)
                    e.Cancel = true;
            }
            // New mode prompts on every close that was not preceded by a successful save. Here Yes
            // marks taskcomplete rather than ismodified.
            if (!taskcomplete && taskmode == NEWTASK)
            {
                DialogResult ret = MessageBox.Show("Do you want to save current task details.",
                        "Synchro - New Task", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (ret == System.Windows.Forms.DialogResult.Yes)
                {
                    if (ValidateTaskData())
                    {
                        synchrotask = GetTaskData();
                        taskcomplete = true;
                    }
                    else
                        e.Cancel = true;
                }
                else if (ret == System.Windows.Forms.DialogResult.Cancel)
                    e.Cancel = true;
            }
        }

        #endregion

        #region GUI Functions

        /// <summary>
        /// All five panels share the same location and size, so showing one and hiding the other
        /// four keeps exactly one visible. BringToFront places it above the rest while the others
        /// are hidden.
        /// </summary>
        private void ShowPanel(Panel pnl)
        {
            pnl.Show();
            pnl.BringToFront();

            if (pnl != panelGeneral)
                panelGeneral.Hide();
            if (pnl != panelInclusion)
                panelInclusion.Hide();
            if (pnl != panelExlusion)
                panelExlusion.Hide();
            if (pnl != panelRealTime)
                panelRealTime.Hide();
            if (pnl != panelSynchroMode)
                panelSynchroMode.Hide();
        }

        private void treeViewMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Dispatches on the node text, so these cases must stay in step with MenuData. Unknown
            // text falls to default and leaves the current panel shown.
            switch (treeViewMenu.SelectedNode.Text)
            {
                case "General":
                    ShowPanel(panelGeneral);
                    break;
                case "Inclusion Filters":
                    ShowPanel(panelInclusion);
                    break;
                case "Exclusion Filters":
                    ShowPanel(panelExlusion);
                    break;
                case "RealTime Synchro":
                    ShowPanel(panelRealTime);
                    break;
                case "Synchro Mode":
                    ShowPanel(panelSynchroMode);
                    break;
                default:
                    break;
            }
        }

        private void LoadTaskData()
        {
            textBoxTaskName.Text = synchrotask.SynchroTaskName;
            textBoxSource.Text = synchrotask.SourcePath;
            textBoxTarget.Text = synchrotask.TargetPath;
            // The checkbox is set before the folder lists are filled. When this change checks the
            // box, its CheckedChanged handler clears the include list, and doing it first keeps
            // the loaded folders from being wiped.
            checkBoxInlSub.Checked = synchrotask.SubFolder;

            if (synchrotask.Include.Files.Count > 0)
                textBoxIncludeFiles.Text = string.Join(", ", synchrotask.Include.Files.ToArray());
            if (synchrotask.Include.Folders.Count > 0)
                listBoxIncludeFolders.Items.AddRange(synchrotask.Include.Folders.ToArray());
            // Include folders are editable only when subfolders are off, and exclude folders only
            // when on. This matches the states that checkBoxInlSub_CheckedChanged sets.
            listBoxIncludeFolders.Enabled = !synchrotask.SubFolder;
            buttonAddIncludeFolders.Enabled = !synchrotask.SubFolder;

            if (synchrotask.Exclude.Files.Count > 0)
                textBoxExcludeFiles.Text = string.Join(", ", synchrotask.Exclude.Files.ToArray());
            if (synchrotask.Exclude.Folders.Count > 0)
                listBoxExcludeFolders.Items.AddRange(synchrotask.Exclude.Folders.ToArray());
            listBoxExcludeFolders.Enabled = synchrotask.SubFolder;
            buttonAddExcludeFolders.Enabled = synchrotask.SubFolder;

            checkBoxRealTime.Checked = synchrotask.RealTime;
            checkBoxBiDirection.Checked = synchrotask.BiSynchro;
        }

        private void buttonBrowseSource_Click(object sender, EventArgs e)
        {
            DialogResult ret = SynchroFolderBrowser.ShowDialog();
            if (ret == DialogResult.OK)
            {
                textBoxSource.Text = SynchroFolderBrowser.SelectedPath;
            }
        }

        private void buttonBrowseTarget_Click(object sender, EventArgs e)
        {
            DialogResult ret = SynchroFolderBrowser.ShowDialog();
            if (ret == DialogResult.OK)
            {
                textBoxTarget.Text = SynchroFolderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// Builds a new task purely from the current control values. OnClosing and the save button
        /// compare its result with the stored task, and a save stores it.
        /// </summary>
        private SynchroTaskData GetTaskData()
        {
            SynchroTaskData data = new SynchroTaskData();

            data.SynchroTaskName = textBoxTaskName.Text;
            data.SourcePath = textBoxSource.Text;
            data.TargetPath = textBoxTarget.Text;
            data.SubFolder = checkBoxInlSub.Checked;

            if (textBoxIncludeFiles.Text.Length > 0)
            {
                data.Include.Files.Clear();
                // The comma-joined text is split back into patterns and each one is trimmed. For
                // example, "*.txt, *.doc" yields "*.txt" and "*.doc", while "*.txt," yields
                // "*.txt" and an empty entry.
                string[] temp = textBoxIncludeFiles.Text.Split(',');
                foreach (string tmp in temp)
                    data.Include.Files.Add(RemoveSpace(tmp));
            }
            else
                data.Include.Files.Clear();

            if (listBoxIncludeFolders.Items.Count > 0)
            {
                foreach (string item in listBoxIncludeFolders.Items)
                {
                    // Blank rows and repeats in the list box are skipped.
                    if (item != "" && !data.Include.Folders.Contains(item))
                        data.Include.Folders.Add(item);
                }
            }

            if (textBoxExcludeFiles.Text.Length > 0)
            {
                data.Exclude.Files.Clear();
                string[] temp = textBoxExcludeFiles.Text.Split(',');
                foreach (string tmp in temp)
                    data.Exclude.Files.Add(RemoveSpace(tmp));
            }
            else
                data.Exclude.Files.Clear();

            if (listBoxExcludeFolders.Items.Count > 0)
            {
                foreach (string item in listBoxExcludeFolders.Items)
                {
                    if (item != "" && !data.Exclude.Folders.Contains(item))
                        data.Exclude.Folders.Add(item);
                }
            }

            data.RealTime = checkBoxRealTime.Checked;
            data.BiSynchro = checkBoxBiDirection.Checked;
            // Every task produced here carries this sync status, whatever the stored task had.
            data.LastSyncDateTime = "Not Synchronized";
            return data;
        }

        private void buttonAddIncludeFiles_Click(object sender, EventArgs e)
        {
            FilesFilterForm ff = new FilesFilterForm();
            ff.StartPosition = FormStartPosition.CenterParent;
            ff.TopMost = true;
            // The text is split on commas without trimming, so "*.txt, *.doc" passes "*.txt" and "
            // *.doc" into the dialog.
            ff.Files.Clear();
            if (textBoxIncludeFiles.Text.Length > 0)
            {
                ff.Files.Clear();
                ff.Files.AddRange(textBoxIncludeFiles.Text.Split(','));
            }
            // The dialog's result is not checked. Whatever list it holds after closing is written
            // back, and an empty list clears the text box.
            ff.ShowDialog(this);
            if (ff.Files.Count > 0)
                textBoxIncludeFiles.Text = string.Join(", ", ff.Files.ToArray());
            else
                textBoxIncludeFiles.Text = "";
            ff.Dispose();
        }

        private void buttonCTLAddTask_Click(object sender, EventArgs e)
        {
            if (ValidateTaskData())
            {
                // ismodified is raised only when the edited values differ from the stored task. A
                // save with no changes still closes but leaves it false.
                if (taskmode == EDITTASK && !synchrotask.isEquals(GetTaskData()))
                {
                    ismodified = true;
                }

                synchrotask = GetTaskData();
                // Setting this before Close makes OnClosing skip its save prompts.
                taskcomplete = true;
                Close();
            }
        }

        /// <summary>
        /// Checks the name, then the source, then the target. The first empty one is reported and
        /// focused, and false is returned. Only an exact empty string fails, so whitespace-only
        /// text passes and paths are not checked for existence.
        /// </summary>
        private bool ValidateTaskData()
        {
            if (textBoxTaskName.Text == "")
            {
                MessageBox.Show("Task name is empty.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBoxTaskName.Focus();
                return false;
            }
            else if (textBoxSource.Text == "")
            {
                MessageBox.Show("Source folder is not selected.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBoxSource.Focus();
                return false;
            }
            else if (textBoxTarget.Text == "")
            {
                MessageBox.Show("Target folder is not selected.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBoxTarget.Focus();
                return false;
            }

            return true;
        }

        private void buttonAddIncludeFolders_Click(object sender, EventArgs e)
        {
            FoldersFilterForm ff = new FoldersFilterForm();
            ff.StartPosition = FormStartPosition.CenterParent;
            ff.TopMost = true;
            ff.FilterType = "Inclusion";
            ff.Folders.Clear();
            // The current list is copied into the dialog, skipping blanks and duplicates.
            if (listBoxIncludeFolders.Items.Count > 0)
            {
                foreach (string item in listBoxIncludeFolders.Items)
                {
                    if (item != "" && !ff.Folders.Contains(item))
                        ff.Folders.Add(item);
                }
            }
            ff.ShowDialog(this);
            // The list box is always cleared and refilled from the dialog, so removing folders in
            // the dialog removes them here too.
            listBoxIncludeFolders.Items.Clear();
            if (ff.Folders.Count > 0)
                listBoxIncludeFolders.Items.AddRange(ff.Folders.ToArray());
            ff.Dispose();
        }

        private void buttonExcludeFiles_Click(object sender, EventArgs e)
        {
            FilesFilterForm ff = new FilesFilterForm();
            ff.StartPosition = FormStartPosition.CenterParent;
            ff.TopMost = true;
            ff.Files.Clear();
            // Like the include version, the split pieces keep any leading spaces left by the ", "
            // separator.
            if (textBoxExcludeFiles.Text.Length > 0)
                ff.Files.AddRange(textBoxExcludeFiles.Text.Split(','));
            ff.ShowDialog(this);
            if (ff.Files.Count > 0)
                textBoxExcludeFiles.Text = string.Join(", ", ff.Files.ToArray());
            else
                textBoxExcludeFiles.Text = "";
            ff.Dispose();
        }

        private void buttonExcludeFolders_Click(object sender, EventArgs e)
        {
            FoldersFilterForm ff = new FoldersFilterForm();
            ff.StartPosition = FormStartPosition.CenterParent;
            ff.TopMost = true;
            // Tells the shared folder dialog which filter list it is editing.
            ff.FilterType = "Exclusion";
            ff.Folders.Clear();
            if (listBoxExcludeFolders.Items.Count > 0)
            {
                foreach (string item in listBoxExcludeFolders.Items)
                {
                    if (item != "" && !ff.Folders.Contains(item))
                        ff.Folders.Add(item);
                }
            }
            ff.ShowDialog(this);
            // Clears and refills in the same way as the include folder list.
            listBoxExcludeFolders.Items.Clear();
            if (ff.Folders.Count > 0)
                listBoxExcludeFolders.Items.AddRange(ff.Folders.ToArray());
            ff.Dispose();
        }

        private void checkBoxInlSub_CheckedChanged(object sender, EventArgs e)
        {
            // Turning subfolders on disables and empties the include folder list and enables
            // exclusions. Turning it off re-enables the include list but keeps the exclude list's
            // items; GetTaskData still reads them even while that list is disabled.
            if (checkBoxInlSub.Checked)
            {
                listBoxIncludeFolders.Enabled = false;
                buttonAddIncludeFolders.Enabled = false;
                listBoxExcludeFolders.Enabled = true;
                buttonAddExcludeFolders.Enabled = true;
                listBoxIncludeFolders.Items.Clear();
            }
            else
            {
                listBoxIncludeFolders.Enabled = true;
                buttonAddIncludeFolders.Enabled = true;
                listBoxExcludeFolders.Enabled = false;
                buttonAddExcludeFolders.Enabled = false;
            }
        }

        /// <summary>
        /// Drops spaces, tabs, CR and LF at both ends; a space inside a file name belongs to the
        /// pattern. For example, " my file.txt" becomes "my file.txt".
        /// </summary>
        private string RemoveSpace(string str)
        {
            return str.Trim(' ', '\t', '\r', '\n');
        }

        /// <summary>
        /// Returns true when the path has an extension, with file set to the text before the file
        /// name. For example, "C:\data\a.txt" has Name "a.txt" (length 5) out of 13 characters, so
        /// file becomes "C:\data\". A path with no extension gives false and an empty string.
        /// </summary>
        private bool isFile(string test, out string file)
        {
            FileInfo fi = new FileInfo(test);
            if (fi.Extension.Length > 0)
            {
                file = test.Substring(0, test.Length - fi.Name.Length);
                return true;
            }
            file = "";
            return false;
        }

        #endregion
    }
}
