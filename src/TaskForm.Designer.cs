namespace Synchro
{
    partial class TaskForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskForm));
            this.textBoxTaskName = new System.Windows.Forms.TextBox();
            this.labelTaskName = new System.Windows.Forms.Label();
            this.buttonAddIncludeFiles = new System.Windows.Forms.Button();
            this.labelInFiles = new System.Windows.Forms.Label();
            this.textBoxIncludeFiles = new System.Windows.Forms.TextBox();
            this.checkBoxRealTime = new System.Windows.Forms.CheckBox();
            this.checkBoxInlSub = new System.Windows.Forms.CheckBox();
            this.buttonBrowseTarget = new System.Windows.Forms.Button();
            this.buttonBrowseSource = new System.Windows.Forms.Button();
            this.textBoxTarget = new System.Windows.Forms.TextBox();
            this.textBoxSource = new System.Windows.Forms.TextBox();
            this.labelTarget = new System.Windows.Forms.Label();
            this.labelSource = new System.Windows.Forms.Label();
            this.SynchroFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.treeViewMenu = new System.Windows.Forms.TreeView();
            this.panelGeneral = new System.Windows.Forms.Panel();
            this.labelGeneral = new System.Windows.Forms.Label();
            this.panelInclusion = new System.Windows.Forms.Panel();
            this.labelInFolders = new System.Windows.Forms.Label();
            this.listBoxIncludeFolders = new System.Windows.Forms.ListBox();
            this.buttonAddIncludeFolders = new System.Windows.Forms.Button();
            this.labelInclusion = new System.Windows.Forms.Label();
            this.panelExlusion = new System.Windows.Forms.Panel();
            this.labelExFolders = new System.Windows.Forms.Label();
            this.listBoxExcludeFolders = new System.Windows.Forms.ListBox();
            this.buttonAddExcludeFolders = new System.Windows.Forms.Button();
            this.textBoxExcludeFiles = new System.Windows.Forms.TextBox();
            this.labelExFiles = new System.Windows.Forms.Label();
            this.buttonAddExcludeFiles = new System.Windows.Forms.Button();
            this.labelExclusion = new System.Windows.Forms.Label();
            this.panelRealTime = new System.Windows.Forms.Panel();
            this.labelRealTime = new System.Windows.Forms.Label();
            this.panelSynchroMode = new System.Windows.Forms.Panel();
            this.labelSynchroMode = new System.Windows.Forms.Label();
            this.labelBiDirectionImage = new System.Windows.Forms.Label();
            this.checkBoxBiDirection = new System.Windows.Forms.CheckBox();
            this.buttonCTLAddTask = new ButtonCTL();
            this.panelGeneral.SuspendLayout();
            this.panelInclusion.SuspendLayout();
            this.panelExlusion.SuspendLayout();
            this.panelRealTime.SuspendLayout();
            this.panelSynchroMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxTaskName
            // 
            this.textBoxTaskName.Location = new System.Drawing.Point(12, 80);
            this.textBoxTaskName.Name = "textBoxTaskName";
            this.textBoxTaskName.Size = new System.Drawing.Size(300, 23);
            this.textBoxTaskName.TabIndex = 0;
            this.textBoxTaskName.WordWrap = false;
            // 
            // labelTaskName
            // 
            this.labelTaskName.AutoSize = true;
            this.labelTaskName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTaskName.Location = new System.Drawing.Point(12, 60);
            this.labelTaskName.Name = "labelTaskName";
            this.labelTaskName.Size = new System.Drawing.Size(86, 16);
            this.labelTaskName.TabIndex = 30;
            this.labelTaskName.Text = "Task Name:";
            // 
            // buttonAddIncludeFiles
            // 
            this.buttonAddIncludeFiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddIncludeFiles.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddIncludeFiles.Location = new System.Drawing.Point(454, 78);
            this.buttonAddIncludeFiles.Name = "buttonAddIncludeFiles";
            this.buttonAddIncludeFiles.Size = new System.Drawing.Size(28, 23);
            this.buttonAddIncludeFiles.TabIndex = 29;
            this.buttonAddIncludeFiles.Text = "...";
            this.buttonAddIncludeFiles.UseVisualStyleBackColor = true;
            this.buttonAddIncludeFiles.Click += new System.EventHandler(this.buttonAddIncludeFiles_Click);
            // 
            // labelInFiles
            // 
            this.labelInFiles.AutoSize = true;
            this.labelInFiles.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInFiles.Location = new System.Drawing.Point(12, 60);
            this.labelInFiles.Name = "labelInFiles";
            this.labelInFiles.Size = new System.Drawing.Size(36, 16);
            this.labelInFiles.TabIndex = 28;
            this.labelInFiles.Text = "File:";
            // 
            // textBoxIncludeFiles
            // 
            this.textBoxIncludeFiles.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxIncludeFiles.Location = new System.Drawing.Point(12, 80);
            this.textBoxIncludeFiles.Multiline = true;
            this.textBoxIncludeFiles.Name = "textBoxIncludeFiles";
            this.textBoxIncludeFiles.ReadOnly = true;
            this.textBoxIncludeFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxIncludeFiles.Size = new System.Drawing.Size(435, 75);
            this.textBoxIncludeFiles.TabIndex = 3;
            // 
            // checkBoxRealTime
            // 
            this.checkBoxRealTime.AutoSize = true;
            this.checkBoxRealTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBoxRealTime.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRealTime.Location = new System.Drawing.Point(12, 60);
            this.checkBoxRealTime.Name = "checkBoxRealTime";
            this.checkBoxRealTime.Size = new System.Drawing.Size(170, 20);
            this.checkBoxRealTime.TabIndex = 5;
            this.checkBoxRealTime.Text = "RealTime Synchronize";
            this.checkBoxRealTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxInlSub
            // 
            this.checkBoxInlSub.AutoSize = true;
            this.checkBoxInlSub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBoxInlSub.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxInlSub.Location = new System.Drawing.Point(12, 240);
            this.checkBoxInlSub.Name = "checkBoxInlSub";
            this.checkBoxInlSub.Size = new System.Drawing.Size(147, 20);
            this.checkBoxInlSub.TabIndex = 4;
            this.checkBoxInlSub.Text = "Include subfolders";
            this.checkBoxInlSub.UseVisualStyleBackColor = true;
            this.checkBoxInlSub.CheckedChanged += new System.EventHandler(this.checkBoxInlSub_CheckedChanged);
            // 
            // buttonBrowseTarget
            // 
            this.buttonBrowseTarget.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBrowseTarget.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowseTarget.Location = new System.Drawing.Point(454, 200);
            this.buttonBrowseTarget.Name = "buttonBrowseTarget";
            this.buttonBrowseTarget.Size = new System.Drawing.Size(28, 23);
            this.buttonBrowseTarget.TabIndex = 23;
            this.buttonBrowseTarget.Text = "...";
            this.buttonBrowseTarget.UseVisualStyleBackColor = true;
            this.buttonBrowseTarget.Click += new System.EventHandler(this.buttonBrowseTarget_Click);
            // 
            // buttonBrowseSource
            // 
            this.buttonBrowseSource.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBrowseSource.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowseSource.Location = new System.Drawing.Point(454, 140);
            this.buttonBrowseSource.Name = "buttonBrowseSource";
            this.buttonBrowseSource.Size = new System.Drawing.Size(28, 23);
            this.buttonBrowseSource.TabIndex = 22;
            this.buttonBrowseSource.Text = "...";
            this.buttonBrowseSource.UseVisualStyleBackColor = true;
            this.buttonBrowseSource.Click += new System.EventHandler(this.buttonBrowseSource_Click);
            // 
            // textBoxTarget
            // 
            this.textBoxTarget.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBoxTarget.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.textBoxTarget.Location = new System.Drawing.Point(12, 200);
            this.textBoxTarget.Name = "textBoxTarget";
            this.textBoxTarget.Size = new System.Drawing.Size(435, 23);
            this.textBoxTarget.TabIndex = 2;
            // 
            // textBoxSource
            // 
            this.textBoxSource.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBoxSource.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.textBoxSource.Location = new System.Drawing.Point(12, 140);
            this.textBoxSource.Name = "textBoxSource";
            this.textBoxSource.Size = new System.Drawing.Size(435, 23);
            this.textBoxSource.TabIndex = 1;
            // 
            // labelTarget
            // 
            this.labelTarget.AutoSize = true;
            this.labelTarget.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTarget.Location = new System.Drawing.Point(12, 180);
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.Size = new System.Drawing.Size(58, 16);
            this.labelTarget.TabIndex = 19;
            this.labelTarget.Text = "Target:";
            // 
            // labelSource
            // 
            this.labelSource.AutoSize = true;
            this.labelSource.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSource.Location = new System.Drawing.Point(12, 120);
            this.labelSource.Name = "labelSource";
            this.labelSource.Size = new System.Drawing.Size(60, 16);
            this.labelSource.TabIndex = 18;
            this.labelSource.Text = "Source:";
            // 
            // treeViewMenu
            // 
            this.treeViewMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.treeViewMenu.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewMenu.Location = new System.Drawing.Point(12, 20);
            this.treeViewMenu.Name = "treeViewMenu";
            this.treeViewMenu.Size = new System.Drawing.Size(160, 300);
            this.treeViewMenu.TabIndex = 33;
            this.treeViewMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMenu_AfterSelect);
            // 
            // panelGeneral
            // 
            this.panelGeneral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGeneral.Controls.Add(this.labelGeneral);
            this.panelGeneral.Controls.Add(this.textBoxTaskName);
            this.panelGeneral.Controls.Add(this.labelTaskName);
            this.panelGeneral.Controls.Add(this.textBoxTarget);
            this.panelGeneral.Controls.Add(this.labelSource);
            this.panelGeneral.Controls.Add(this.labelTarget);
            this.panelGeneral.Controls.Add(this.textBoxSource);
            this.panelGeneral.Controls.Add(this.buttonBrowseSource);
            this.panelGeneral.Controls.Add(this.checkBoxInlSub);
            this.panelGeneral.Controls.Add(this.buttonBrowseTarget);
            this.panelGeneral.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelGeneral.Location = new System.Drawing.Point(185, 20);
            this.panelGeneral.Name = "panelGeneral";
            this.panelGeneral.Size = new System.Drawing.Size(500, 300);
            this.panelGeneral.TabIndex = 34;
            // 
            // labelGeneral
            // 
            this.labelGeneral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGeneral.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGeneral.Location = new System.Drawing.Point(0, 0);
            this.labelGeneral.Name = "labelGeneral";
            this.labelGeneral.Size = new System.Drawing.Size(498, 40);
            this.labelGeneral.TabIndex = 31;
            this.labelGeneral.Text = "General";
            this.labelGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelInclusion
            // 
            this.panelInclusion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelInclusion.Controls.Add(this.labelInFolders);
            this.panelInclusion.Controls.Add(this.listBoxIncludeFolders);
            this.panelInclusion.Controls.Add(this.buttonAddIncludeFolders);
            this.panelInclusion.Controls.Add(this.labelInclusion);
            this.panelInclusion.Controls.Add(this.textBoxIncludeFiles);
            this.panelInclusion.Controls.Add(this.labelInFiles);
            this.panelInclusion.Controls.Add(this.buttonAddIncludeFiles);
            this.panelInclusion.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelInclusion.Location = new System.Drawing.Point(185, 20);
            this.panelInclusion.Name = "panelInclusion";
            this.panelInclusion.Size = new System.Drawing.Size(500, 300);
            this.panelInclusion.TabIndex = 35;
            // 
            // labelInFolders
            // 
            this.labelInFolders.AutoSize = true;
            this.labelInFolders.Location = new System.Drawing.Point(12, 170);
            this.labelInFolders.Name = "labelInFolders";
            this.labelInFolders.Size = new System.Drawing.Size(61, 16);
            this.labelInFolders.TabIndex = 35;
            this.labelInFolders.Text = "Folders:";
            // 
            // listBoxIncludeFolders
            // 
            this.listBoxIncludeFolders.FormattingEnabled = true;
            this.listBoxIncludeFolders.HorizontalScrollbar = true;
            this.listBoxIncludeFolders.ItemHeight = 16;
            this.listBoxIncludeFolders.Location = new System.Drawing.Point(12, 190);
            this.listBoxIncludeFolders.Name = "listBoxIncludeFolders";
            this.listBoxIncludeFolders.Size = new System.Drawing.Size(436, 100);
            this.listBoxIncludeFolders.TabIndex = 34;
            // 
            // buttonAddIncludeFolders
            // 
            this.buttonAddIncludeFolders.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddIncludeFolders.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddIncludeFolders.Location = new System.Drawing.Point(454, 188);
            this.buttonAddIncludeFolders.Name = "buttonAddIncludeFolders";
            this.buttonAddIncludeFolders.Size = new System.Drawing.Size(28, 23);
            this.buttonAddIncludeFolders.TabIndex = 33;
            this.buttonAddIncludeFolders.Text = "...";
            this.buttonAddIncludeFolders.UseVisualStyleBackColor = true;
            this.buttonAddIncludeFolders.Click += new System.EventHandler(this.buttonAddIncludeFolders_Click);
            // 
            // labelInclusion
            // 
            this.labelInclusion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelInclusion.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInclusion.Location = new System.Drawing.Point(0, 0);
            this.labelInclusion.Name = "labelInclusion";
            this.labelInclusion.Size = new System.Drawing.Size(498, 40);
            this.labelInclusion.TabIndex = 30;
            this.labelInclusion.Text = "Inclusion Filters";
            this.labelInclusion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelExlusion
            // 
            this.panelExlusion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelExlusion.Controls.Add(this.labelExFolders);
            this.panelExlusion.Controls.Add(this.listBoxExcludeFolders);
            this.panelExlusion.Controls.Add(this.buttonAddExcludeFolders);
            this.panelExlusion.Controls.Add(this.textBoxExcludeFiles);
            this.panelExlusion.Controls.Add(this.labelExFiles);
            this.panelExlusion.Controls.Add(this.buttonAddExcludeFiles);
            this.panelExlusion.Controls.Add(this.labelExclusion);
            this.panelExlusion.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelExlusion.Location = new System.Drawing.Point(185, 20);
            this.panelExlusion.Name = "panelExlusion";
            this.panelExlusion.Size = new System.Drawing.Size(500, 300);
            this.panelExlusion.TabIndex = 36;
            // 
            // labelExFolders
            // 
            this.labelExFolders.AutoSize = true;
            this.labelExFolders.Location = new System.Drawing.Point(12, 170);
            this.labelExFolders.Name = "labelExFolders";
            this.labelExFolders.Size = new System.Drawing.Size(55, 16);
            this.labelExFolders.TabIndex = 41;
            this.labelExFolders.Text = "Folders";
            // 
            // listBoxExcludeFolders
            // 
            this.listBoxExcludeFolders.FormattingEnabled = true;
            this.listBoxExcludeFolders.HorizontalScrollbar = true;
            this.listBoxExcludeFolders.ItemHeight = 16;
            this.listBoxExcludeFolders.Location = new System.Drawing.Point(12, 190);
            this.listBoxExcludeFolders.Name = "listBoxExcludeFolders";
            this.listBoxExcludeFolders.Size = new System.Drawing.Size(436, 100);
            this.listBoxExcludeFolders.TabIndex = 40;
            // 
            // buttonAddExcludeFolders
            // 
            this.buttonAddExcludeFolders.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddExcludeFolders.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddExcludeFolders.Location = new System.Drawing.Point(454, 188);
            this.buttonAddExcludeFolders.Name = "buttonAddExcludeFolders";
            this.buttonAddExcludeFolders.Size = new System.Drawing.Size(28, 23);
            this.buttonAddExcludeFolders.TabIndex = 39;
            this.buttonAddExcludeFolders.Text = "...";
            this.buttonAddExcludeFolders.UseVisualStyleBackColor = true;
            this.buttonAddExcludeFolders.Click += new System.EventHandler(this.buttonExcludeFolders_Click);
            // 
            // textBoxExcludeFiles
            // 
            this.textBoxExcludeFiles.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxExcludeFiles.Location = new System.Drawing.Point(12, 80);
            this.textBoxExcludeFiles.Multiline = true;
            this.textBoxExcludeFiles.Name = "textBoxExcludeFiles";
            this.textBoxExcludeFiles.ReadOnly = true;
            this.textBoxExcludeFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxExcludeFiles.Size = new System.Drawing.Size(435, 75);
            this.textBoxExcludeFiles.TabIndex = 35;
            // 
            // labelExFiles
            // 
            this.labelExFiles.AutoSize = true;
            this.labelExFiles.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExFiles.Location = new System.Drawing.Point(12, 60);
            this.labelExFiles.Name = "labelExFiles";
            this.labelExFiles.Size = new System.Drawing.Size(36, 16);
            this.labelExFiles.TabIndex = 36;
            this.labelExFiles.Text = "File:";
            // 
            // buttonAddExcludeFiles
            // 
            this.buttonAddExcludeFiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddExcludeFiles.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddExcludeFiles.Location = new System.Drawing.Point(454, 78);
            this.buttonAddExcludeFiles.Name = "buttonAddExcludeFiles";
            this.buttonAddExcludeFiles.Size = new System.Drawing.Size(28, 23);
            this.buttonAddExcludeFiles.TabIndex = 37;
            this.buttonAddExcludeFiles.Text = "...";
            this.buttonAddExcludeFiles.UseVisualStyleBackColor = true;
            this.buttonAddExcludeFiles.Click += new System.EventHandler(this.buttonExcludeFiles_Click);
            // 
            // labelExclusion
            // 
            this.labelExclusion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExclusion.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExclusion.Location = new System.Drawing.Point(0, 0);
            this.labelExclusion.Name = "labelExclusion";
            this.labelExclusion.Size = new System.Drawing.Size(498, 40);
            this.labelExclusion.TabIndex = 33;
            this.labelExclusion.Text = "Exclusion Filters";
            this.labelExclusion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelRealTime
            // 
            this.panelRealTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRealTime.Controls.Add(this.labelRealTime);
            this.panelRealTime.Controls.Add(this.checkBoxRealTime);
            this.panelRealTime.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelRealTime.Location = new System.Drawing.Point(185, 20);
            this.panelRealTime.Name = "panelRealTime";
            this.panelRealTime.Size = new System.Drawing.Size(500, 300);
            this.panelRealTime.TabIndex = 37;
            // 
            // labelRealTime
            // 
            this.labelRealTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelRealTime.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRealTime.Location = new System.Drawing.Point(0, 0);
            this.labelRealTime.Name = "labelRealTime";
            this.labelRealTime.Size = new System.Drawing.Size(498, 40);
            this.labelRealTime.TabIndex = 6;
            this.labelRealTime.Text = "RealTime Synchronization";
            this.labelRealTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSynchroMode
            // 
            this.panelSynchroMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSynchroMode.Controls.Add(this.labelSynchroMode);
            this.panelSynchroMode.Controls.Add(this.labelBiDirectionImage);
            this.panelSynchroMode.Controls.Add(this.checkBoxBiDirection);
            this.panelSynchroMode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelSynchroMode.Location = new System.Drawing.Point(185, 20);
            this.panelSynchroMode.Name = "panelSynchroMode";
            this.panelSynchroMode.Size = new System.Drawing.Size(500, 300);
            this.panelSynchroMode.TabIndex = 38;
            // 
            // labelSynchroMode
            // 
            this.labelSynchroMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSynchroMode.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSynchroMode.Location = new System.Drawing.Point(0, 0);
            this.labelSynchroMode.Name = "labelSynchroMode";
            this.labelSynchroMode.Size = new System.Drawing.Size(498, 40);
            this.labelSynchroMode.TabIndex = 36;
            this.labelSynchroMode.Text = "Synchronization Mode";
            this.labelSynchroMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBiDirectionImage
            // 
            this.labelBiDirectionImage.Image = global::Synchro.Properties.Resources.BiDirection;
            this.labelBiDirectionImage.Location = new System.Drawing.Point(172, 62);
            this.labelBiDirectionImage.Name = "labelBiDirectionImage";
            this.labelBiDirectionImage.Size = new System.Drawing.Size(24, 16);
            this.labelBiDirectionImage.TabIndex = 35;
            // 
            // checkBoxBiDirection
            // 
            this.checkBoxBiDirection.AutoSize = true;
            this.checkBoxBiDirection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBoxBiDirection.Location = new System.Drawing.Point(12, 60);
            this.checkBoxBiDirection.Name = "checkBoxBiDirection";
            this.checkBoxBiDirection.Size = new System.Drawing.Size(250, 20);
            this.checkBoxBiDirection.TabIndex = 34;
            this.checkBoxBiDirection.Text = "Bi-Direction (Source        Target)";
            this.checkBoxBiDirection.UseVisualStyleBackColor = true;
            // 
            // buttonCTLAddTask
            // 
            this.buttonCTLAddTask.ActiveImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonCTLAddTask.ActiveImage")));
            this.buttonCTLAddTask.AutoFit = true;
            this.buttonCTLAddTask.BackColor = System.Drawing.Color.Transparent;
            this.buttonCTLAddTask.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCTLAddTask.Disabled = false;
            this.buttonCTLAddTask.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonCTLAddTask.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonCTLAddTask.Image")));
            this.buttonCTLAddTask.Location = new System.Drawing.Point(612, 326);
            this.buttonCTLAddTask.Name = "buttonCTLAddTask";
            this.buttonCTLAddTask.Size = new System.Drawing.Size(70, 30);
            this.buttonCTLAddTask.TabIndex = 6;
            // 
            // TaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(700, 362);
            this.Controls.Add(this.treeViewMenu);
            this.Controls.Add(this.buttonCTLAddTask);
            this.Controls.Add(this.panelGeneral);
            this.Controls.Add(this.panelExlusion);
            this.Controls.Add(this.panelRealTime);
            this.Controls.Add(this.panelInclusion);
            this.Controls.Add(this.panelSynchroMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "TaskForm";
            this.Text = "Synchro - Create New Task";
            this.Load += new System.EventHandler(this.TaskForm_Load);
            this.panelGeneral.ResumeLayout(false);
            this.panelGeneral.PerformLayout();
            this.panelInclusion.ResumeLayout(false);
            this.panelInclusion.PerformLayout();
            this.panelExlusion.ResumeLayout(false);
            this.panelExlusion.PerformLayout();
            this.panelRealTime.ResumeLayout(false);
            this.panelRealTime.PerformLayout();
            this.panelSynchroMode.ResumeLayout(false);
            this.panelSynchroMode.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox textBoxTaskName;
        private System.Windows.Forms.Label labelTaskName;
        private System.Windows.Forms.Button buttonAddIncludeFiles;
        private System.Windows.Forms.Label labelInFiles;
        private System.Windows.Forms.TextBox textBoxIncludeFiles;
        private System.Windows.Forms.CheckBox checkBoxRealTime;
        private System.Windows.Forms.CheckBox checkBoxInlSub;
        private System.Windows.Forms.Button buttonBrowseTarget;
        private System.Windows.Forms.Button buttonBrowseSource;
        private System.Windows.Forms.TextBox textBoxTarget;
        private System.Windows.Forms.TextBox textBoxSource;
        private System.Windows.Forms.Label labelTarget;
        private System.Windows.Forms.Label labelSource;
        private System.Windows.Forms.FolderBrowserDialog SynchroFolderBrowser;
        private ButtonCTL buttonCTLAddTask;
        private System.Windows.Forms.TreeView treeViewMenu;
        private System.Windows.Forms.Panel panelGeneral;
        private System.Windows.Forms.Panel panelInclusion;
        private System.Windows.Forms.Panel panelExlusion;
        private System.Windows.Forms.Panel panelRealTime;
        private System.Windows.Forms.Label labelGeneral;
        private System.Windows.Forms.Label labelInclusion;
        private System.Windows.Forms.Panel panelSynchroMode;
        private System.Windows.Forms.Label labelBiDirectionImage;
        private System.Windows.Forms.CheckBox checkBoxBiDirection;
        private System.Windows.Forms.Label labelExclusion;
        private System.Windows.Forms.Label labelRealTime;
        private System.Windows.Forms.Label labelSynchroMode;
        private System.Windows.Forms.Button buttonAddIncludeFolders;
        private System.Windows.Forms.ListBox listBoxIncludeFolders;
        private System.Windows.Forms.ListBox listBoxExcludeFolders;
        private System.Windows.Forms.Button buttonAddExcludeFolders;
        private System.Windows.Forms.TextBox textBoxExcludeFiles;
        private System.Windows.Forms.Label labelExFiles;
        private System.Windows.Forms.Button buttonAddExcludeFiles;
        private System.Windows.Forms.Label labelInFolders;
        private System.Windows.Forms.Label labelExFolders;
    }
}
