/*
 * Lets the user edit the folder list of one filter. The caller hands in its list through Folders
 * and sets FilterType, and Load copies that list into a sorted list box. Add, Remove and Remove
 * All edit only the box, and Ok copies the box back into the caller's list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Synchro {
    public class FoldersFilterForm : Form {
        private IContainer components;
        private TextBox textBoxAddFolder;
        private Button buttonBrowseFolder;
        private Button buttonAddFolder;
        private ListBox listBoxFoldersList;
        private Button buttonRemoveFolder;
        private Button buttonOk;
        private Button buttonRemoveAllFolders;
        private FolderBrowserDialog folderBrowser;
        private List<string> folders = new List<string>();

        /// <summary>
        /// "Inclusion" or "Exclusion"; the title names it.
        /// </summary>
        public string FilterType = "";

        public FoldersFilterForm() {
            InitializeComponent();

            // Wired after InitializeComponent, since the text box only exists from then on;
            // pressing Enter in the box does the same as the Add button.
            this.textBoxAddFolder.KeyDown += new KeyEventHandler(textBoxAddFolder_KeyPress);
        }

        #region Properties

        /// <summary>
        /// Hands out the list itself, not a copy, so Ok changes the very list the caller set here.
        /// </summary>
        public List<string> Folders {
            get { return this.folders; }
            set { this.folders = value; }
        }

        #endregion

        #region Action

        /// <summary>
        /// FilterType is read only here, so setting it after the form has loaded does not change
        /// the title.
        /// </summary>
        private void FoldersFilterForm_Load(object sender, EventArgs e) {
            this.Text = "Filters - " + FilterType + " Folders";
            foreach (string folder in folders) this.listBoxFoldersList.Items.Add(folder);
        }

        private void buttonBrowseFolder_Click(object sender, EventArgs e) {
            if (this.folderBrowser.ShowDialog(this) == DialogResult.OK) this.textBoxAddFolder.Text = this.folderBrowser.SelectedPath;
        }

        /// <summary>
        /// A typed path may end in a wildcard name, such as "C:\src\bin*" or "C:\src\*cache".
        /// </summary>
        private void buttonAddFolder_Click(object sender, EventArgs e) {
            string folder = this.textBoxAddFolder.Text.Trim();
            // Contains compares exact strings, so "C:\src" and "c:\src" are kept as two entries;
            // the text box is cleared even when nothing was added.
            if (folder != "" && !this.listBoxFoldersList.Items.Contains(folder)) this.listBoxFoldersList.Items.Add(folder);
            this.textBoxAddFolder.Clear();
        }

        /// <summary>
        /// Removes the first selected item until none are left, because each removal shrinks
        /// SelectedItems and would shift any index past zero.
        /// </summary>
        private void buttonRemoveFolder_Click(object sender, EventArgs e) {
            while (this.listBoxFoldersList.SelectedItems.Count > 0) this.listBoxFoldersList.Items.Remove(this.listBoxFoldersList.SelectedItems[0]);
        }

        private void buttonRemoveAllFolders_Click(object sender, EventArgs e) {
            this.listBoxFoldersList.Items.Clear();
        }

        /// <summary>
        /// Like FilesFilterForm, refills the caller's own list; closing without Ok leaves it as it
        /// came.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e) {
            folders.Clear();
            // The list box is sorted, so the caller gets its folders back in sorted order, not in
            // the order it gave them.
            foreach (string str in this.listBoxFoldersList.Items) this.folders.Add(str);
            this.Close();
        }

        private void textBoxAddFolder_KeyPress(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) buttonAddFolder_Click(sender, e);
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.textBoxAddFolder = new TextBox();
            this.buttonBrowseFolder = new Button();
            this.buttonAddFolder = new Button();
            this.listBoxFoldersList = new ListBox();
            this.buttonRemoveFolder = new Button();
            this.buttonOk = new Button();
            this.buttonRemoveAllFolders = new Button();
            this.folderBrowser = new FolderBrowserDialog();
            this.SuspendLayout();
            // textBoxAddFolder
            this.textBoxAddFolder.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxAddFolder.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAddFolder.Location = new Point(16, 35);
            this.textBoxAddFolder.Name = "textBoxAddFolder";
            this.textBoxAddFolder.Size = new Size(300, 23);
            this.textBoxAddFolder.TabIndex = 1;
            this.textBoxAddFolder.WordWrap = false;
            // buttonBrowseFolder
            this.buttonBrowseFolder.Cursor = Cursors.Hand;
            this.buttonBrowseFolder.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowseFolder.Location = new Point(322, 35);
            this.buttonBrowseFolder.Name = "buttonBrowseFolder";
            this.buttonBrowseFolder.Size = new Size(28, 23);
            this.buttonBrowseFolder.TabIndex = 2;
            this.buttonBrowseFolder.Text = "...";
            this.buttonBrowseFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseFolder.Click += new EventHandler(this.buttonBrowseFolder_Click);
            // buttonAddFolder
            this.buttonAddFolder.Cursor = Cursors.Hand;
            this.buttonAddFolder.Location = new Point(360, 35);
            this.buttonAddFolder.Name = "buttonAddFolder";
            this.buttonAddFolder.Size = new Size(75, 23);
            this.buttonAddFolder.TabIndex = 3;
            this.buttonAddFolder.Text = "Add";
            this.buttonAddFolder.UseVisualStyleBackColor = true;
            this.buttonAddFolder.Click += new EventHandler(this.buttonAddFolder_Click);
            // listBoxFoldersList
            this.listBoxFoldersList.BorderStyle = BorderStyle.FixedSingle;
            this.listBoxFoldersList.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.listBoxFoldersList.FormattingEnabled = true;
            this.listBoxFoldersList.HorizontalScrollbar = true;
            this.listBoxFoldersList.ItemHeight = 16;
            this.listBoxFoldersList.Location = new Point(17, 65);
            this.listBoxFoldersList.Name = "listBoxFoldersList";
            this.listBoxFoldersList.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxFoldersList.Size = new Size(333, 162);
            this.listBoxFoldersList.Sorted = true;
            this.listBoxFoldersList.TabIndex = 4;
            // buttonRemoveFolder
            this.buttonRemoveFolder.Cursor = Cursors.Hand;
            this.buttonRemoveFolder.Location = new Point(360, 70);
            this.buttonRemoveFolder.Name = "buttonRemoveFolder";
            this.buttonRemoveFolder.Size = new Size(75, 23);
            this.buttonRemoveFolder.TabIndex = 5;
            this.buttonRemoveFolder.Text = "Remove";
            this.buttonRemoveFolder.UseVisualStyleBackColor = true;
            this.buttonRemoveFolder.Click += new EventHandler(this.buttonRemoveFolder_Click);
            // buttonRemoveAllFolders
            this.buttonRemoveAllFolders.Cursor = Cursors.Hand;
            this.buttonRemoveAllFolders.Location = new Point(360, 105);
            this.buttonRemoveAllFolders.Name = "buttonRemoveAllFolders";
            this.buttonRemoveAllFolders.Size = new Size(75, 23);
            this.buttonRemoveAllFolders.TabIndex = 6;
            this.buttonRemoveAllFolders.Text = "Remove All";
            this.buttonRemoveAllFolders.UseVisualStyleBackColor = true;
            this.buttonRemoveAllFolders.Click += new EventHandler(this.buttonRemoveAllFolders_Click);
            // buttonOk
            this.buttonOk.Cursor = Cursors.Hand;
            this.buttonOk.Location = new Point(360, 140);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 7;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // FoldersFilterForm
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(32, 128, 255);
            this.ClientSize = new Size(453, 246);
            this.Controls.Add(this.buttonRemoveAllFolders);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonRemoveFolder);
            this.Controls.Add(this.listBoxFoldersList);
            this.Controls.Add(this.buttonAddFolder);
            this.Controls.Add(this.buttonBrowseFolder);
            this.Controls.Add(this.textBoxAddFolder);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FoldersFilterForm";
            this.Text = "Filters - Folders";
            this.Load += new EventHandler(this.FoldersFilterForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
