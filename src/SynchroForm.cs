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

        /// <summary>
        /// One watcher for each real-time task while real-time synchronisation runs.
        /// </summary>
        private List<SynchroRealTime> realtimelist = new List<SynchroRealTime>();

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
            buttonCTLSynchro.Click += new EventHandler(buttonCTLSynchro_Click);
            buttonCTLStartRealTime.Click += new EventHandler(buttonCTLStartRealTime_Click);
            buttonCTLStopRealTime.Click += new EventHandler(buttonCTLStopRealTime_Click);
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
            // The watchers' timers would otherwise go on reporting to a closed window.
            StopRealTime();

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

        private void buttonCTLSynchro_Click(object sender, EventArgs e)
        {
            // The selected tasks, or every task when none is selected.
            List<int> indices = new List<int>();
            foreach (int index in listViewTasks.SelectedIndices)
                indices.Add(index);
            if (indices.Count == 0)
            {
                for (int index = 0; index < tasklist.Count; index++)
                    indices.Add(index);
            }

            foreach (int index in indices)
            {
                Synchronize sync = new Synchronize();
                sync.SynchroEvent += new SynchroWatcherEventHandler(Synchro_SynchroEvent);
                string[] result = sync.StartManualSync(tasklist[index]);
                tasklist[index].LastSyncDateTime = result[1];
                tasklist[index].SyncStatus = result[2];
                ShowTask(index);
            }
        }

        private void buttonCTLStartRealTime_Click(object sender, EventArgs e)
        {
            foreach (SynchroTaskData task in tasklist)
            {
                if (task.RealTime)
                {
                    SynchroRealTime realtime = new SynchroRealTime();
                    realtime.SynchroEvent += new SynchroWatcherEventHandler(Synchro_SynchroEvent);
                    realtimelist.Add(realtime);
                    realtime.Start(task);
                }
            }
            buttonCTLStartRealTime.Disabled = true;
            buttonCTLStopRealTime.Disabled = false;
        }

        private void buttonCTLStopRealTime_Click(object sender, EventArgs e)
        {
            StopRealTime();
        }

        /// <summary>
        /// Manual sync reports on this thread; real-time sync on timer threads, whose events are
        /// handed to the window's thread before any control is touched.
        /// </summary>
        private void Synchro_SynchroEvent(object sender, SynchroWatcherEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SynchroWatcherEventHandler(Synchro_SynchroEvent), sender, e);
                return;
            }

            textBoxLog.AppendText(e.SynchroLog);
            if (e.IsModified && tasklist.Contains(e.SynchroData))
                ShowTask(tasklist.IndexOf(e.SynchroData));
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

        private void StopRealTime()
        {
            foreach (SynchroRealTime realtime in realtimelist)
                realtime.Stop();
            realtimelist.Clear();
            buttonCTLStartRealTime.Disabled = false;
            buttonCTLStopRealTime.Disabled = true;
        }

        /// <summary>
        /// Refreshes the last sync time and status of one task's row.
        /// </summary>
        private void ShowTask(int index)
        {
            listViewTasks.Items[index].SubItems[3].Text = tasklist[index].LastSyncDateTime;
            listViewTasks.Items[index].SubItems[4].Text = tasklist[index].SyncStatus;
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
