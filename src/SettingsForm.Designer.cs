namespace Synchro
{
    partial class SettingsForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.checkBoxAutoStart = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoStartRealTime = new System.Windows.Forms.CheckBox();
            this.checkBoxMinAutoStart = new System.Windows.Forms.CheckBox();
            this.checkBoxMinRealTime = new System.Windows.Forms.CheckBox();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleBorder = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.checkBoxCheckUpdate = new System.Windows.Forms.CheckBox();
            this.checkBoxAppPassword = new System.Windows.Forms.CheckBox();
            this.buttonCTLSave = new Synchro.ButtonCTL();
            this.buttonCTLChangePassword = new Synchro.ButtonCTL();
            this.SuspendLayout();
            // 
            // checkBoxAutoStart
            // 
            this.checkBoxAutoStart.AutoSize = true;
            this.checkBoxAutoStart.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoStart.Location = new System.Drawing.Point(35, 60);
            this.checkBoxAutoStart.Name = "checkBoxAutoStart";
            this.checkBoxAutoStart.Size = new System.Drawing.Size(176, 18);
            this.checkBoxAutoStart.TabIndex = 0;
            this.checkBoxAutoStart.Text = "Autostart with windows";
            this.checkBoxAutoStart.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoStartRealTime
            // 
            this.checkBoxAutoStartRealTime.AutoSize = true;
            this.checkBoxAutoStartRealTime.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoStartRealTime.Location = new System.Drawing.Point(35, 120);
            this.checkBoxAutoStartRealTime.Name = "checkBoxAutoStartRealTime";
            this.checkBoxAutoStartRealTime.Size = new System.Drawing.Size(249, 18);
            this.checkBoxAutoStartRealTime.TabIndex = 1;
            this.checkBoxAutoStartRealTime.Text = "Autostart RealTime Synchronization";
            this.checkBoxAutoStartRealTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxMinAutoStart
            // 
            this.checkBoxMinAutoStart.AutoSize = true;
            this.checkBoxMinAutoStart.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxMinAutoStart.Location = new System.Drawing.Point(35, 90);
            this.checkBoxMinAutoStart.Name = "checkBoxMinAutoStart";
            this.checkBoxMinAutoStart.Size = new System.Drawing.Size(292, 18);
            this.checkBoxMinAutoStart.TabIndex = 2;
            this.checkBoxMinAutoStart.Text = "Minimize to system tray when autostarted";
            this.checkBoxMinAutoStart.UseVisualStyleBackColor = true;
            // 
            // checkBoxMinRealTime
            // 
            this.checkBoxMinRealTime.AutoSize = true;
            this.checkBoxMinRealTime.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxMinRealTime.Location = new System.Drawing.Point(35, 150);
            this.checkBoxMinRealTime.Name = "checkBoxMinRealTime";
            this.checkBoxMinRealTime.Size = new System.Drawing.Size(309, 18);
            this.checkBoxMinRealTime.TabIndex = 3;
            this.checkBoxMinRealTime.Text = "Minimize to system tray when realtime starts";
            this.checkBoxMinRealTime.UseVisualStyleBackColor = true;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleBorder});
            this.shapeContainer1.Size = new System.Drawing.Size(496, 280);
            this.shapeContainer1.TabIndex = 4;
            this.shapeContainer1.TabStop = false;
            // 
            // rectangleBorder
            // 
            this.rectangleBorder.Location = new System.Drawing.Point(13, 22);
            this.rectangleBorder.Name = "rectangleBorder";
            this.rectangleBorder.Size = new System.Drawing.Size(465, 239);
            // 
            // checkBoxCheckUpdate
            // 
            this.checkBoxCheckUpdate.AutoSize = true;
            this.checkBoxCheckUpdate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCheckUpdate.Location = new System.Drawing.Point(35, 180);
            this.checkBoxCheckUpdate.Name = "checkBoxCheckUpdate";
            this.checkBoxCheckUpdate.Size = new System.Drawing.Size(188, 18);
            this.checkBoxCheckUpdate.TabIndex = 5;
            this.checkBoxCheckUpdate.Text = "Check for update on start";
            this.checkBoxCheckUpdate.UseVisualStyleBackColor = true;
            // 
            // checkBoxAppPassword
            // 
            this.checkBoxAppPassword.AutoSize = true;
            this.checkBoxAppPassword.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAppPassword.Location = new System.Drawing.Point(35, 220);
            this.checkBoxAppPassword.Name = "checkBoxAppPassword";
            this.checkBoxAppPassword.Size = new System.Drawing.Size(160, 18);
            this.checkBoxAppPassword.TabIndex = 7;
            this.checkBoxAppPassword.Text = "Application Password";
            this.checkBoxAppPassword.UseVisualStyleBackColor = true;
            this.checkBoxAppPassword.CheckedChanged += new System.EventHandler(this.checkBoxAppPassword_CheckedChanged);
            // 
            // buttonCTLSave
            // 
            this.buttonCTLSave.ActiveImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonCTLSave.ActiveImage")));
            this.buttonCTLSave.AutoFit = true;
            this.buttonCTLSave.BackColor = System.Drawing.Color.Transparent;
            this.buttonCTLSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCTLSave.Disabled = false;
            this.buttonCTLSave.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonCTLSave.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonCTLSave.Image")));
            this.buttonCTLSave.Location = new System.Drawing.Point(410, 192);
            this.buttonCTLSave.Name = "buttonCTLSave";
            this.buttonCTLSave.Size = new System.Drawing.Size(64, 64);
            this.buttonCTLSave.TabIndex = 6;
            // 
            // buttonCTLChangePassword
            // 
            this.buttonCTLChangePassword.ActiveImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonCTLChangePassword.ActiveImage")));
            this.buttonCTLChangePassword.AutoFit = true;
            this.buttonCTLChangePassword.BackColor = System.Drawing.Color.Transparent;
            this.buttonCTLChangePassword.Disabled = false;
            this.buttonCTLChangePassword.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonCTLChangePassword.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonCTLChangePassword.Image")));
            this.buttonCTLChangePassword.Location = new System.Drawing.Point(206, 216);
            this.buttonCTLChangePassword.Name = "buttonCTLChangePassword";
            this.buttonCTLChangePassword.Size = new System.Drawing.Size(140, 26);
            this.buttonCTLChangePassword.TabIndex = 8;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(496, 280);
            this.Controls.Add(this.checkBoxAppPassword);
            this.Controls.Add(this.buttonCTLSave);
            this.Controls.Add(this.buttonCTLChangePassword);
            this.Controls.Add(this.checkBoxCheckUpdate);
            this.Controls.Add(this.checkBoxMinRealTime);
            this.Controls.Add(this.checkBoxMinAutoStart);
            this.Controls.Add(this.checkBoxAutoStartRealTime);
            this.Controls.Add(this.checkBoxAutoStart);
            this.Controls.Add(this.shapeContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SettingsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Molten Synchro - Settings";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBoxAutoStart;
        private System.Windows.Forms.CheckBox checkBoxAutoStartRealTime;
        private System.Windows.Forms.CheckBox checkBoxMinAutoStart;
        private System.Windows.Forms.CheckBox checkBoxMinRealTime;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleBorder;
        private System.Windows.Forms.CheckBox checkBoxCheckUpdate;
        private ButtonCTL buttonCTLSave;
        private System.Windows.Forms.CheckBox checkBoxAppPassword;
        private ButtonCTL buttonCTLChangePassword;
    }
}
