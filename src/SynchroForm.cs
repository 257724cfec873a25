using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Synchro
{
    /// <summary>
    /// The main window: the task list of the current task file and the toolbar that edits it.
    /// </summary>
    public partial class SynchroForm : Form
    {
        #region Variables

        /// <summary>
        /// Command-line arguments, handed over by Program before the form is built.
        /// </summary>
        public static string[] Args = new string[0];

        private UserConfig config = new UserConfig();

        /// <summary>
        /// The tasks in the order of listViewTasks' rows.
        /// </summary>
        private List<SynchroTaskData> tasklist = new List<SynchroTaskData>();

        #endregion

        #region Methods

        public SynchroForm()
        {
            InitializeComponent();
            // ButtonCTL is a UserControl, so its Click handlers are attached here, as in TaskForm.
            buttonCTLNewTask.Click += new EventHandler(buttonCTLNewTask_Click);
            buttonCTLEditTask.Click += new EventHandler(buttonCTLEditTask_Click);
            buttonCTLDeleteTask.Click += new EventHandler(buttonCTLDeleteTask_Click);
            buttonCTLOpen.Click += new EventHandler(buttonCTLOpen_Click);
            buttonCTLSave.Click += new EventHandler(buttonCTLSave_Click);
            buttonCTLSaveAs.Click += new EventHandler(buttonCTLSaveAs_Click);
        }

        #endregion

        #region Events

        private void SynchroForm_Load(object sender, EventArgs e)
        {
            config.LoadConfig();

            if (config.FormPosition != Point.Empty)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = config.FormPosition;
            }

            if (config.TaskFile != "")
                OpenTaskFile(config.TaskFile);
        }

        private void SynchroForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A minimised window reports a placeholder location, so its restored one is kept.
            if (this.WindowState == FormWindowState.Normal)
                config.FormPosition = this.Location;
            else
                config.FormPosition = this.RestoreBounds.Location;
            config.SaveConfig();
        }

        private void buttonCTLNewTask_Click(object sender, EventArgs e)
        {
            TaskForm tf = new TaskForm();
            tf.StartPosition = FormStartPosition.CenterParent;
            tf.TaskMode = TaskForm.NEWTASK;
            tf.ShowDialog(this);

            if (tf.TaskComplete)
            {
                tasklist.Add(tf.SynchroTask);
                ShowTaskList();
            }
        }

        private void buttonCTLEditTask_Click(object sender, EventArgs e)
        {
            if (listViewTasks.SelectedIndices.Count == 0)
                return;

            int index = listViewTasks.SelectedIndices[0];
            TaskForm tf = new TaskForm();
            tf.StartPosition = FormStartPosition.CenterParent;
            tf.TaskMode = TaskForm.EDITTASK;
            tf.SynchroTask = tasklist[index];
            tf.ShowDialog(this);

            if (tf.isModified)
            {
                tasklist[index] = tf.SynchroTask;
                ShowTaskList();
            }
        }

        private void buttonCTLDeleteTask_Click(object sender, EventArgs e)
        {
            // Removed from the last selected row up, so the earlier indices stay valid.
            for (int i = listViewTasks.SelectedIndices.Count - 1; i >= 0; i--)
                tasklist.RemoveAt(listViewTasks.SelectedIndices[i]);
            ShowTaskList();
        }

        private void buttonCTLOpen_Click(object sender, EventArgs e)
        {
            if (openTaskFileDialog.ShowDialog(this) == DialogResult.OK)
                OpenTaskFile(openTaskFileDialog.FileName);
        }

        private void buttonCTLSave_Click(object sender, EventArgs e)
        {
            if (config.TaskFile == "")
                buttonCTLSaveAs_Click(sender, e);
            else
                SaveTaskFile(config.TaskFile);
        }

        private void buttonCTLSaveAs_Click(object sender, EventArgs e)
        {
            if (saveTaskFileDialog.ShowDialog(this) == DialogResult.OK)
                SaveTaskFile(saveTaskFileDialog.FileName);
        }

        #endregion

        #region Task List

        /// <summary>
        /// A file that cannot be read leaves the list as it was; LoadTaskList has told the user.
        /// </summary>
        internal void OpenTaskFile(string filename)
        {
            List<SynchroTaskData> data = new SynchroTaskData().LoadTaskList(filename);
            if (data == null)
                return;

            tasklist = data;
            ShowTaskList();
            SetTaskFile(filename);
        }

        internal void SaveTaskFile(string filename)
        {
            new SynchroTaskData().SaveTaskList(tasklist, filename);
            SetTaskFile(filename);
        }

        private void SetTaskFile(string filename)
        {
            config.TaskFile = filename;
            config.SaveConfig();
        }

        private void ShowTaskList()
        {
            listViewTasks.Items.Clear();
            foreach (SynchroTaskData task in tasklist)
            {
                listViewTasks.Items.Add(new ListViewItem(new string[] { task.SynchroTaskName, task.SourcePath,
                    task.TargetPath, task.LastSyncDateTime, task.SyncStatus }));
            }
        }

        #endregion
    }
}
