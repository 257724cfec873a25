namespace Synchro
{
    partial class SynchroForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelToolbar = new System.Windows.Forms.Panel();
            this.buttonCTLNewTask = new ButtonCTL();
            this.buttonCTLEditTask = new ButtonCTL();
            this.buttonCTLDeleteTask = new ButtonCTL();
            this.buttonCTLOpen = new ButtonCTL();
            this.buttonCTLSave = new ButtonCTL();
            this.buttonCTLSaveAs = new ButtonCTL();
            this.buttonCTLSynchro = new ButtonCTL();
            this.buttonCTLStartRealTime = new ButtonCTL();
            this.buttonCTLStopRealTime = new ButtonCTL();
            this.buttonCTLSettings = new ButtonCTL();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.notifyIconSynchro = new System.Windows.Forms.NotifyIcon(this.components);
            this.listViewTasks = new System.Windows.Forms.ListView();
            this.columnTaskName = new System.Windows.Forms.ColumnHeader();
            this.columnSource = new System.Windows.Forms.ColumnHeader();
            this.columnTarget = new System.Windows.Forms.ColumnHeader();
            this.columnLastSync = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.toolTipButtons = new System.Windows.Forms.ToolTip(this.components);
            this.openTaskFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveTaskFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panelToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelToolbar
            // 
            this.panelToolbar.Controls.Add(this.buttonCTLNewTask);
            this.panelToolbar.Controls.Add(this.buttonCTLEditTask);
            this.panelToolbar.Controls.Add(this.buttonCTLDeleteTask);
            this.panelToolbar.Controls.Add(this.buttonCTLOpen);
            this.panelToolbar.Controls.Add(this.buttonCTLSave);
            this.panelToolbar.Controls.Add(this.buttonCTLSaveAs);
            this.panelToolbar.Controls.Add(this.buttonCTLSynchro);
            this.panelToolbar.Controls.Add(this.buttonCTLStartRealTime);
            this.panelToolbar.Controls.Add(this.buttonCTLStopRealTime);
            this.panelToolbar.Controls.Add(this.buttonCTLSettings);
            this.panelToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelToolbar.Location = new System.Drawing.Point(0, 0);
            this.panelToolbar.Name = "panelToolbar";
            this.panelToolbar.Size = new System.Drawing.Size(760, 44);
            this.panelToolbar.TabIndex = 0;
            // 
            // buttonCTLNewTask
            // 
            this.buttonCTLNewTask.ActiveImage = global::Synchro.Properties.Resources.NewTaskAct;
            this.buttonCTLNewTask.AutoFit = true;
            this.buttonCTLNewTask.BackColor = System.Drawing.Color.Transparent;
            this.buttonCTLNewTask.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCTLNewTask.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonCTLNewTask.Image = global::Synchro.Properties.Resources.NewTask;
            this.buttonCTLNewTask.Location = new System.Drawing.Point(8, 6);
            this.buttonCTLNewTask.Name = "buttonCTLNewTask";
            this.buttonCTLNewTask.Size = new System.Drawing.Size(32, 32);
            this.buttonCTLNewTask.TabIndex = 0;
            this.toolTipButtons.SetToolTip(this.buttonCTLNewTask, "New Task");
            // 
            // buttonCTLEditTask
            // 
            this.buttonCTLEditTask.ActiveImage = global::Synchro.Properties.Resources.EditTaskAct;
            this.buttonCTLEditTask.AutoFit = true;
            this.buttonCTLEditTask.BackColor = System.Drawing.Color.Transparent;
            this.buttonCTLEditTask.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCTLEditTask.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonCTLEditTask.Image = global::Synchro.Properties.Resources.EditTask;
            this.buttonCTLEditTask.Location = new System.Drawing.Point(48, 6);
            this.buttonCTLEditTask.Name = "buttonCTLEditTask";
            this.buttonCTLEditTask.Size = new System.Drawing.Size(32, 32);
            this.buttonCTLEditTask.TabIndex = 1;
            this.toolTipButtons.SetToolTip(this.buttonCTLEditTask, "Edit Task");
            // 
            // buttonCTLDeleteTask
            // 
            this.buttonCTLDeleteTask.ActiveImage = global::Synchro.Properties.Resources.DeleteTaskAct;
            this.buttonCTLDeleteTask.AutoFit = true;
            this.buttonCTLDeleteTask.BackColor = System.Drawing.Color.Transparent;
            this.buttonCTLDeleteTask.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCTLDeleteTask.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonCTLDeleteTask.Image = global::Synchro.Properties.Resources.DeleteTask;
            this.buttonCTLDeleteTask.Location = new System.Drawing.Point(88, 6);
            this.buttonCTLDeleteTask.Name = "buttonCTLDeleteTask";
            this.buttonCTLDeleteTask.Size = new System.Drawing.Size(32, 32);
            this.buttonCTLDeleteTask.TabIndex = 2;
            this.toolTipButtons.SetToolTip(this.buttonCTLDeleteTask, "Delete Task");
            // 
            // buttonCTLOpen
            // 
            this.buttonCTLOpen.ActiveImage = global::Synchro.Properties.Resources.openAct;
            this.buttonCTLOpen.AutoFit = true;
            this.buttonCTLOpen.BackColor = System.Drawing.Color.Transparent;
            this.buttonCTLOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCTLOpen.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonCTLOpen.Image = global::Synchro.Properties.Resources.open;
            this.buttonCTLOpen.Location = new System.Drawing.Point(144, 6);
            this.buttonCTLOpen.Name = "buttonCTLOpen";
            this.buttonCTLOpen.Size = new System.Drawing.Size(32, 32);
            this.buttonCTLOpen.TabIndex = 3;
            this.toolTipButtons.SetToolTip(this.buttonCTLOpen, "Open");
            // 
            // buttonCTLSave
            // 
            this.buttonCTLSave.ActiveImage = global::Synchro.Properties.Resources.SaveAct;
            this.buttonCTLSave.AutoFit = true;
            this.buttonCTLSave.BackColor = System.Drawing.Color.Transparent;
            this.buttonCTLSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCTLSave.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonCTLSave.Image = global::Synchro.Properties.Resources.Save;
            this.buttonCTLSave.Location = new System.Drawing.Point(184, 6);
            this.buttonCTLSave.Name = "buttonCTLSave";
            this.buttonCTLSave.Size = new System.Drawing.Size(32, 32);
            this.buttonCTLSave.TabIndex = 4;
            this.toolTipButtons.SetToolTip(this.buttonCTLSave, "Save");
            // 
            // buttonCTLSaveAs
            // 
            this.buttonCTLSaveAs.ActiveImage = global::Synchro.Properties.Resources.SaveAsAct;
            this.buttonCTLSaveAs.AutoFit = true;
            this.buttonCTLSaveAs.BackColor = System.Drawing.Color.Transparent;
            this.buttonCTLSaveAs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCTLSaveAs.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonCTLSaveAs.Image = global::Synchro.Properties.Resources.SaveAs;
            this.buttonCTLSaveAs.Location = new System.Drawing.Point(224, 6);
            this.buttonCTLSaveAs.Name = "buttonCTLSaveAs";
            this.buttonCTLSaveAs.Size = new System.Drawing.Size(32, 32);
            this.buttonCTLSaveAs.TabIndex = 5;
            this.toolTipButtons.SetToolTip(this.buttonCTLSaveAs, "Save As");
            // 
            // buttonCTLSynchro
            // 
            this.buttonCTLSynchro.ActiveImage = global::Synchro.Properties.Resources.SynchroAct;
            this.buttonCTLSynchro.AutoFit = true;
            this.buttonCTLSynchro.BackColor = System.Drawing.Color.Transparent;
            this.buttonCTLSynchro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCTLSynchro.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonCTLSynchro.Image = global::Synchro.Properties.Resources.Synchro;
            this.buttonCTLSynchro.Location = new System.Drawing.Point(280, 6);
            this.buttonCTLSynchro.Name = "buttonCTLSynchro";
            this.buttonCTLSynchro.Size = new System.Drawing.Size(32, 32);
            this.buttonCTLSynchro.TabIndex = 6;
            this.toolTipButtons.SetToolTip(this.buttonCTLSynchro, "Synchronize");
            // 
            // buttonCTLStartRealTime
            // 
            this.buttonCTLStartRealTime.ActiveImage = global::Synchro.Properties.Resources.StartRealTimeAct;
            this.buttonCTLStartRealTime.AutoFit = true;
            this.buttonCTLStartRealTime.BackColor = System.Drawing.Color.Transparent;
            this.buttonCTLStartRealTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCTLStartRealTime.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonCTLStartRealTime.Image = global::Synchro.Properties.Resources.StartRealTime;
            this.buttonCTLStartRealTime.Location = new System.Drawing.Point(320, 6);
            this.buttonCTLStartRealTime.Name = "buttonCTLStartRealTime";
            this.buttonCTLStartRealTime.Size = new System.Drawing.Size(32, 32);
            this.buttonCTLStartRealTime.TabIndex = 7;
            this.toolTipButtons.SetToolTip(this.buttonCTLStartRealTime, "Start RealTime");
            // 
            // buttonCTLStopRealTime
            // 
            this.buttonCTLStopRealTime.ActiveImage = global::Synchro.Properties.Resources.StopRealTimeAct;
            this.buttonCTLStopRealTime.AutoFit = true;
            this.buttonCTLStopRealTime.BackColor = System.Drawing.Color.Transparent;
            this.buttonCTLStopRealTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCTLStopRealTime.Disabled = true;
            this.buttonCTLStopRealTime.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonCTLStopRealTime.Image = global::Synchro.Properties.Resources.StopRealTime;
            this.buttonCTLStopRealTime.Location = new System.Drawing.Point(360, 6);
            this.buttonCTLStopRealTime.Name = "buttonCTLStopRealTime";
            this.buttonCTLStopRealTime.Size = new System.Drawing.Size(32, 32);
            this.buttonCTLStopRealTime.TabIndex = 8;
            this.toolTipButtons.SetToolTip(this.buttonCTLStopRealTime, "Stop RealTime");
            // 
            // buttonCTLSettings
            // 
            this.buttonCTLSettings.ActiveImage = global::Synchro.Properties.Resources.SettingsAct;
            this.buttonCTLSettings.AutoFit = true;
            this.buttonCTLSettings.BackColor = System.Drawing.Color.Transparent;
            this.buttonCTLSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCTLSettings.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonCTLSettings.Image = global::Synchro.Properties.Resources.Settings;
            this.buttonCTLSettings.Location = new System.Drawing.Point(416, 6);
            this.buttonCTLSettings.Name = "buttonCTLSettings";
            this.buttonCTLSettings.Size = new System.Drawing.Size(32, 32);
            this.buttonCTLSettings.TabIndex = 9;
            this.toolTipButtons.SetToolTip(this.buttonCTLSettings, "Settings");
            // 
            // notifyIconSynchro
            // 
            this.notifyIconSynchro.Icon = global::Synchro.Properties.Resources.SynchroBlue;
            this.notifyIconSynchro.Text = "Synchro";
            this.notifyIconSynchro.Visible = true;
            this.notifyIconSynchro.DoubleClick += new System.EventHandler(this.notifyIconSynchro_DoubleClick);
            // 
            // textBoxLog
            // 
            this.textBoxLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxLog.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLog.Location = new System.Drawing.Point(0, 300);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(760, 120);
            this.textBoxLog.TabIndex = 2;
            // 
            // listViewTasks
            // 
            this.listViewTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTaskName,
            this.columnSource,
            this.columnTarget,
            this.columnLastSync,
            this.columnStatus});
            this.listViewTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTasks.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewTasks.FullRowSelect = true;
            this.listViewTasks.GridLines = true;
            this.listViewTasks.HideSelection = false;
            this.listViewTasks.Location = new System.Drawing.Point(0, 44);
            this.listViewTasks.Name = "listViewTasks";
            this.listViewTasks.Size = new System.Drawing.Size(760, 256);
            this.listViewTasks.TabIndex = 1;
            this.listViewTasks.UseCompatibleStateImageBehavior = false;
            this.listViewTasks.View = System.Windows.Forms.View.Details;
            // 
            // columnTaskName
            // 
            this.columnTaskName.Text = "Task Name";
            this.columnTaskName.Width = 140;
            // 
            // columnSource
            // 
            this.columnSource.Text = "Source";
            this.columnSource.Width = 170;
            // 
            // columnTarget
            // 
            this.columnTarget.Text = "Target";
            this.columnTarget.Width = 170;
            // 
            // columnLastSync
            // 
            this.columnLastSync.Text = "Last Synchronized";
            this.columnLastSync.Width = 140;
            // 
            // columnStatus
            // 
            this.columnStatus.Text = "Status";
            this.columnStatus.Width = 140;
            // 
            // openTaskFileDialog
            // 
            this.openTaskFileDialog.Filter = "Synchro Tasks (*.xml)|*.xml|All Files (*.*)|*.*";
            this.openTaskFileDialog.Title = "Open Synchro Tasks";
            // 
            // saveTaskFileDialog
            // 
            this.saveTaskFileDialog.DefaultExt = "xml";
            this.saveTaskFileDialog.Filter = "Synchro Tasks (*.xml)|*.xml|All Files (*.*)|*.*";
            this.saveTaskFileDialog.Title = "Save Synchro Tasks";
            // 
            // SynchroForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.listViewTasks);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.panelToolbar);
            this.Icon = global::Synchro.Properties.Resources.SynchroBlue;
            this.Name = "SynchroForm";
            this.Text = "Synchro";
            this.Load += new System.EventHandler(this.SynchroForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SynchroForm_FormClosing);
            this.Resize += new System.EventHandler(this.SynchroForm_Resize);
            this.panelToolbar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panelToolbar;
        private ButtonCTL buttonCTLNewTask;
        private ButtonCTL buttonCTLEditTask;
        private ButtonCTL buttonCTLDeleteTask;
        private ButtonCTL buttonCTLOpen;
        private ButtonCTL buttonCTLSave;
        private ButtonCTL buttonCTLSaveAs;
        private ButtonCTL buttonCTLSynchro;
        private ButtonCTL buttonCTLStartRealTime;
        private ButtonCTL buttonCTLStopRealTime;
        private ButtonCTL buttonCTLSettings;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.NotifyIcon notifyIconSynchro;
        private System.Windows.Forms.ListView listViewTasks;
        private System.Windows.Forms.ColumnHeader columnTaskName;
        private System.Windows.Forms.ColumnHeader columnSource;
        private System.Windows.Forms.ColumnHeader columnTarget;
        private System.Windows.Forms.ColumnHeader columnLastSync;
        private System.Windows.Forms.ColumnHeader columnStatus;
        private System.Windows.Forms.ToolTip toolTipButtons;
        private System.Windows.Forms.OpenFileDialog openTaskFileDialog;
        private System.Windows.Forms.SaveFileDialog saveTaskFileDialog;
    }
}
