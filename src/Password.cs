/*
 * Asks for the application password and reports the outcome through isVarified, which the caller
 * reads once the dialog has closed. The stored value is loaded in the constructor. Enter presses
 * Ok and Escape presses Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Synchro
{
	/// <summary>
	/// The start-up prompt for the application password. It compares the hash of what is typed
	/// with the stored hash in UserConfig.AppPassword.
	/// </summary>
	public class Password : System.Windows.Forms.Form
	{
		#region "Declaration"

		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Label labelWrongPassword;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		private UserConfig config = new UserConfig();
		/// <summary>
		/// Set only when the typed password matches; closing the prompt otherwise leaves it false.
		/// </summary>
		private bool isvarified;

		#endregion

		#region "Constructor"

		public Password()
		{
			InitializeComponent();
			config.LoadConfig();
		}

		#endregion

		#region "Properties"

		public bool isVarified
		{
			get
			{
				return isvarified;
			}
		}

		#endregion

		#region "Events"

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// The typed text and the stored value both go to AppPassword.EnCryptPass, and only a
			// result equal to the stored value counts as a match.
			if(AppPassword.EnCryptPass(textBoxPassword.Text, config.AppPassword) == config.AppPassword)
			{
				isvarified = true;
				Close();
			}
			else
			{
				labelWrongPassword.Visible = true;
				// Selecting the text lets the next attempt overwrite the wrong one.
				textBoxPassword.SelectAll();
				textBoxPassword.Focus();
			}
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelWrongPassword = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelPassword
			// 
			this.labelPassword.AutoSize = true;
			this.labelPassword.Location = new System.Drawing.Point(16, 23);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(76, 16);
			this.labelPassword.TabIndex = 0;
			this.labelPassword.Text = "Password:";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(100, 20);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new System.Drawing.Size(200, 23);
			this.textBoxPassword.TabIndex = 1;
			this.textBoxPassword.UseSystemPasswordChar = true;
			// 
			// labelWrongPassword
			// 
			this.labelWrongPassword.AutoSize = true;
			this.labelWrongPassword.ForeColor = System.Drawing.Color.Yellow;
			this.labelWrongPassword.Location = new System.Drawing.Point(16, 55);
			this.labelWrongPassword.Name = "labelWrongPassword";
			this.labelWrongPassword.Size = new System.Drawing.Size(250, 16);
			this.labelWrongPassword.TabIndex = 4;
			this.labelWrongPassword.Text = "Wrong password, please try again.";
			this.labelWrongPassword.Visible = false;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(144, 85);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "Ok";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(225, 85);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// Password
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(320, 120);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelPassword,
																		  this.textBoxPassword,
																		  this.labelWrongPassword,
																		  this.buttonOk,
																		  this.buttonCancel});
			this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Password";
			this.Text = "Synchro - Application Password";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
