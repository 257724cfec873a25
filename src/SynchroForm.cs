using Synchro.Properties;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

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

        /// <summary>
        /// Whether the tray icon shows the busy (red) icon.
        /// </summary>
        private bool isbusy = false;

        /// <summary>
        /// Set while the tray icon restores the window: under Mono, Show raises Resize while the
        /// window still reports itself minimised.
        /// </summary>
        private bool restoring = false;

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
            buttonCTLSettings.Click += new EventHandler(buttonCTLSettings_Click);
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

            // SettingsForm writes "/autostart" into the Run value.
            if (config.MinAutoStart && Array.IndexOf(Args, "/autostart") >= 0)
                this.WindowState = FormWindowState.Minimized;

            if (config.StartRealTime)
                StartRealTime();

            if (config.CheckUpdate)
                CheckForUpdate(ConfigurationManager.AppSettings["UpdateURL"]);
        }

        /// <summary>
        /// A minimised window hides into the tray; double-clicking the tray icon shows it again.
        /// </summary>
        private void SynchroForm_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized && !restoring)
                this.Hide();
        }

        private void notifyIconSynchro_DoubleClick(object sender, EventArgs e)
        {
            restoring = true;
            this.Show();
            this.WindowState = FormWindowState.Normal;
            restoring = false;
            this.Activate();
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
            tf.Dispose();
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
            tf.Dispose();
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
            StartRealTime();
        }

        private void buttonCTLStopRealTime_Click(object sender, EventArgs e)
        {
            StopRealTime();
        }

        /// <summary>
        /// SettingsForm saves its own copy of the config, so it is loaded again for the new choices
        /// to take effect.
        /// </summary>
        private void buttonCTLSettings_Click(object sender, EventArgs e)
        {
            SettingsForm sf = new SettingsForm();
            sf.StartPosition = FormStartPosition.CenterParent;
            sf.ShowDialog(this);
            sf.Dispose();
            config.LoadConfig();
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

            if (e.isBusy != isbusy)
            {
                isbusy = e.isBusy;
                notifyIconSynchro.Icon = isbusy ? Resources.SynchroRed : Resources.SynchroBlue;
            }
        }

        #endregion

        #region Synchronization

        private void StartRealTime()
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

            if (config.MinStartRealTime)
                this.WindowState = FormWindowState.Minimized;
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
        /// Offers the release that the VersionData at url describes when it is newer than this
        /// program. An address that cannot be reached, or data that cannot be read, shows nothing.
        /// </summary>
        internal void CheckForUpdate(string url)
        {
            VersionData data;
            try
            {
                using (WebClient client = new WebClient())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(VersionData));
                    data = (VersionData)serializer.Deserialize(new StringReader(client.DownloadString(url)));
                }
                if (new Version(data.Version) <= Assembly.GetExecutingAssembly().GetName().Version)
                    return;
            }
            catch
            {
                return;
            }

            DialogResult ret = MessageBox.Show(string.Format("{0} {1} is available. Do you want to download it?", data.AppName, data.Version),
                    "Synchro - Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret != DialogResult.Yes)
                return;

            string filename = config.GetAppProfileDir() + data.FileName;
            try
            {
                using (WebClient client = new WebClient())
                    client.DownloadFile(data.URL, filename);
                MessageBox.Show(string.Format("The update was saved to:\r\n{0}", filename), "Synchro - Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                MessageBox.Show(string.Format("Unable to download the update:\r\n{0}", data.URL), "Synchro - Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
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
