/*
 * Lets the user edit a list of filter strings. Files is copied into a sorted list box on Load.
 * Entries are added from the text box by the Add button or the Enter key, and removed one
 * selection at a time or all at once. Only Ok writes the list box back into Files and closes the
 * form, so closing any other way leaves Files as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Synchro {
    public class FilesFilterForm : Form {
        private IContainer components;
        private TextBox textBoxAddFilter;
        private Button buttonAddFilter;
        private ListBox listBoxFiltersList;
        private Button buttonRemoveFilter;
        private Button buttonOk;
        private Button buttonRemoveAllFilters;
        private List<string> files = new List<string>();

        public FilesFilterForm() {
            InitializeComponent();

            // Enter is caught on KeyDown because the handler checks KeyCode, which KeyDown's event
            // args carry.
            this.textBoxAddFilter.KeyDown += new KeyEventHandler(textBoxAddFilter_KeyPress);
        }

        #region Properties

        public List<string> Files {
            get { return this.files; }
            set { this.files = value; }
        }

        #endregion

        #region Action

        private void FilesFilterForm_Load(object sender, EventArgs e) {
            if (files.Count > 0) {
                // Each entry is trimmed, and the sorted list box shows them alphabetically
                // whatever their order in Files.
                foreach (string file in files) this.listBoxFiltersList.Items.Add(RemoveSpace(file));
            }
        }

        private void buttonAddFilter_Click(object sender, EventArgs e) {
            if (this.textBoxAddFilter.Text != "") {
                // The duplicate check uses the trimmed text, so " a.txt" is skipped when "a.txt"
                // is listed. Text of only spaces passes the empty check and adds "", which Ok
                // later drops.
                if (!this.listBoxFiltersList.Items.Contains(RemoveSpace(this.textBoxAddFilter.Text))) this.listBoxFiltersList.Items.Add(RemoveSpace(this.textBoxAddFilter.Text));
                this.textBoxAddFilter.Clear();
            }
        }

        /// <summary>
        /// Always removes the first selected item, since each removal shrinks SelectedItems;
        /// looping with foreach would change the collection while enumerating it.
        /// </summary>
        private void buttonRemoveFilter_Click(object sender, EventArgs e) {
            while (this.listBoxFiltersList.SelectedItems.Count > 0) this.listBoxFiltersList.Items.Remove(this.listBoxFiltersList.SelectedItems[0]);
        }

        private void buttonRemoveAllFilter_Click(object sender, EventArgs e) {
            this.listBoxFiltersList.Items.Clear();
        }


        private void buttonOk_Click(object sender, EventArgs e) {
            // Clears and refills the same list object that Files holds, so a list passed in by the
            // caller is changed in place.
            files.Clear();
            foreach (string str in this.listBoxFiltersList.Items) {
                if (str != "" && !files.Contains(str)) this.files.Add(str);
            }
            this.Close();
        }

        private void textBoxAddFilter_KeyPress(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter && this.textBoxAddFilter.Text != "") {
                if (!this.listBoxFiltersList.Items.Contains(RemoveSpace(this.textBoxAddFilter.Text))) this.listBoxFiltersList.Items.Add(RemoveSpace(this.textBoxAddFilter.Text));
                this.textBoxAddFilter.Clear();
            }
        }

        /// <summary>
        /// Drops spaces, tabs, CR and LF at both ends of the text, e.g. " my file.txt\t" gives
        /// "my file.txt".
        /// </summary>
        private string RemoveSpace(string str) {
            return str.Trim(' ', '\t', '\r', '\n');
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.textBoxAddFilter = new TextBox();
            this.buttonAddFilter = new Button();
            this.listBoxFiltersList = new ListBox();
            this.buttonRemoveFilter = new Button();
            this.buttonOk = new Button();
            this.buttonRemoveAllFilters = new Button();
            this.SuspendLayout();
            // textBoxAddFilter
            this.textBoxAddFilter.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxAddFilter.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAddFilter.Location = new Point(16, 35);
            this.textBoxAddFilter.Name = "textBoxAddFilter";
            this.textBoxAddFilter.Size = new Size(100, 23);
            this.textBoxAddFilter.TabIndex = 1;
            this.textBoxAddFilter.WordWrap = false;
            // buttonAddFilter
            this.buttonAddFilter.Cursor = Cursors.Hand;
            this.buttonAddFilter.Location = new Point(125, 35);
            this.buttonAddFilter.Name = "buttonAddFilter";
            this.buttonAddFilter.Size = new Size(75, 23);
            this.buttonAddFilter.TabIndex = 2;
            this.buttonAddFilter.Text = "Add";
            this.buttonAddFilter.UseVisualStyleBackColor = true;
            this.buttonAddFilter.Click += new EventHandler(this.buttonAddFilter_Click);
            // listBoxFiltersList
            this.listBoxFiltersList.BorderStyle = BorderStyle.FixedSingle;
            this.listBoxFiltersList.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.listBoxFiltersList.FormattingEnabled = true;
            this.listBoxFiltersList.ItemHeight = 16;
            this.listBoxFiltersList.Location = new Point(17, 65);
            this.listBoxFiltersList.Name = "listBoxFiltersList";
            this.listBoxFiltersList.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxFiltersList.Size = new Size(98, 162);
            this.listBoxFiltersList.Sorted = true;
            this.listBoxFiltersList.TabIndex = 3;
            // buttonRemoveFilter
            this.buttonRemoveFilter.Cursor = Cursors.Hand;
            this.buttonRemoveFilter.Location = new Point(125, 70);
            this.buttonRemoveFilter.Name = "buttonRemoveFilter";
            this.buttonRemoveFilter.Size = new Size(75, 23);
            this.buttonRemoveFilter.TabIndex = 4;
            this.buttonRemoveFilter.Text = "Remove";
            this.buttonRemoveFilter.UseVisualStyleBackColor = true;
            this.buttonRemoveFilter.Click += new EventHandler(this.buttonRemoveFilter_Click);
            // buttonOk
            this.buttonOk.Cursor = Cursors.Hand;
            this.buttonOk.Location = new Point(125, 140);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // buttonRemoveAllFilters
            this.buttonRemoveAllFilters.Cursor = Cursors.Hand;
            this.buttonRemoveAllFilters.Location = new Point(125, 105);
            this.buttonRemoveAllFilters.Name = "buttonRemoveAllFilters";
            this.buttonRemoveAllFilters.Size = new Size(75, 23);
            this.buttonRemoveAllFilters.TabIndex = 5;
            this.buttonRemoveAllFilters.Text = "Remove All";
            this.buttonRemoveAllFilters.UseVisualStyleBackColor = true;
            this.buttonRemoveAllFilters.Click += new EventHandler(this.buttonRemoveAllFilter_Click);
            // FilesFilterForm
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(32, 128, 255);
            this.ClientSize = new Size(218, 246);
            this.Controls.Add(this.buttonRemoveAllFilters);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonRemoveFilter);
            this.Controls.Add(this.listBoxFiltersList);
            this.Controls.Add(this.buttonAddFilter);
            this.Controls.Add(this.textBoxAddFilter);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FilesFilterForm";
            this.Text = "Filters - File";
            this.Load += new EventHandler(this.FilesFilterForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
