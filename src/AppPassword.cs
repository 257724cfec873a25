/*
 * A dialog that creates, changes or removes an application password, picking one of three panels
 * from PassMode when it loads. The caller sets PassMode and CurrentPass before showing it, then
 * reads isSuccess and CurrentPass after it closes. TextChanged handlers gate each step: a matching
 * current password unlocks the next control, five or more characters unlock the retype box, and
 * equal new and retype text enables OK. OK stores a salted hash of the new password, and the
 * remove button stores an empty string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;
using System.Text;

namespace Synchro
{
	/// <summary>
	/// Summary description for AppPassword.
	/// </summary>
	public class AppPassword : System.Windows.Forms.Form
	{
		#region "Declaration"

		#region "Controls"

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panelNewPassword;
		private System.Windows.Forms.Label labelNewPassword;
		private System.Windows.Forms.TextBox textBoxNewRetypePassword;
		private System.Windows.Forms.TextBox textBoxNewPassword;
		private System.Windows.Forms.Label labelNewRPassword;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Panel panelChangePassword;
		private System.Windows.Forms.TextBox textBoxCRetypePassword;
		private System.Windows.Forms.TextBox textBoxCNewPassword;
		private System.Windows.Forms.TextBox textBoxCCurrent;
		private System.Windows.Forms.Label labelChangeRPassword;
		private System.Windows.Forms.Label labelNewCPassword;
		private System.Windows.Forms.Label labelCurrentPassword;
		private System.Windows.Forms.Panel panelRemovePass;
		private System.Windows.Forms.TextBox textBoxRCurrentPassword;
		private System.Windows.Forms.Label labelRemovePassword;
		private System.Windows.Forms.Button buttonRemovePassword;
		private System.Windows.Forms.Label labelLength;
		private System.Windows.Forms.Label labelLengthNew;
		#endregion

		/// <summary>
		/// Holds the stored hash in EnCryptPass's form. The caller sets it to the stored hash before
		/// showing the form. After success it holds the new hash, or an empty string when the
		/// password was removed.
		/// </summary>
		private string currentpass;
		/// <summary>
		/// PassMode should hold one of these three values. Any other value adds no title suffix and
		/// falls to the remove layout in ShowPanel.
		/// </summary>
		public const int NEWPASS = 301;
		public const int CHANGEPASS = 302;
		public const int REMOVEPASS = 303;
		public readonly int[] PassType = {NEWPASS,CHANGEPASS,REMOVEPASS};
		private int passmode;
		/// <summary>
		/// Only OK and the remove button set this to true. Cancel or closing the window leaves it
		/// as the caller last set it, false by default.
		/// </summary>
		private bool issuccess;

		#endregion

		#region "Constructor"

		public AppPassword()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region "Properties"

		public string CurrentPass
		{
			get
			{
				return currentpass;
			}
			set
			{
				currentpass = value;
			}
		}

		public int PassMode
		{
			get
			{
				return passmode;
			}
			set
			{
				passmode = value;
			}
		}

		public bool isSuccess
		{
			get
			{
				return issuccess;
			}
			set
			{
				issuccess = value;
			}
		}
		#endregion

		private void AppPassword_Load(object sender, System.EventArgs e)
		{
			switch(passmode)
			{
				case NEWPASS:
					this.Text+=" - New Password";
					break;
				case CHANGEPASS:
					this.Text+=" - Change Password";
					break;
				case REMOVEPASS:
					this.Text+=" - Remove Password";
					break;
			}
			// Runs after the title is set, and hides every panel but the one for the mode.
			ShowPanel(PassMode);		
		}

		#region "Events"

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			if(passmode == NEWPASS)
			{
				// Passing null as stored makes EnCryptPass draw a fresh random salt.
				currentpass = EnCryptPass(textBoxNewPassword.Text, null);
			}
			else if(passmode == CHANGEPASS)
			{
				// The new password also gets a fresh salt, because null is passed rather than the
				// old hash.
				currentpass = EnCryptPass(textBoxCNewPassword.Text, null);
			}
			// OK can only be clicked once ValidatePass has enabled it, so reaching here means the
			// two new-password boxes matched.
			issuccess = true;
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		#endregion

		#region "Logical Part"

		private void buttonRemovePassword_Click(object sender, System.EventArgs e)
		{
			// An empty CurrentPass is what the caller receives for "no password". Passed back in
			// as stored, it gives EnCryptPass no salt, so a fresh random one is drawn.
			currentpass = "";
			issuccess = true;
			Close();
		}

		private void ShowPanel(int mode)
		{
			if(mode == NEWPASS)
			{
				panelNewPassword.BringToFront();
				panelChangePassword.Hide();
				panelRemovePass.Hide();
			}
			else if(mode == CHANGEPASS)
			{
				panelChangePassword.BringToFront();
				panelNewPassword.Hide();
				panelRemovePass.Hide();
			}
			else
			{
				// The remove panel is 130 high and OK and Cancel are hidden, so the form is
				// shortened. Only the remove button or the window's close box can end it.
				this.Height = 190;
				panelRemovePass.BringToFront();
				panelNewPassword.Hide();
				panelChangePassword.Hide();
				buttonOk.Visible = false;
				buttonCancel.Visible = false;
			}
		}

		/// <summary>
		/// The stored form of pass: "salt:hash", both Base64, the hash made by PBKDF2 (HMAC-SHA256,
		/// 10000 rounds) from a new random salt, or from the salt of stored when it has one, so that
		/// the result equals stored exactly when pass is the stored password. A stored value without
		/// a salt is the earlier unsalted form below, which is still read.
		/// </summary>
		internal static string EnCryptPass(string pass, string stored)
		{
			// With a salted value, split is the salt's length. For example, 16 salt bytes give 24
			// Base64 characters, so split is 24. The whole value is then 24 + 1 + 44 = 69
			// characters, since the 32-byte hash takes 44.
			int split = stored == null ? -1 : stored.IndexOf(':');
			// A non-empty value with no colon can only be the older hex form, so it is checked
			// with the unsalted hash instead.
			if(stored != null && stored.Length > 0 && split < 0)
				return EnCryptPass(pass);
			byte[] salt = new byte[16];
			// When stored is null or empty, split is -1 and a random salt is drawn. The result
			// then cannot equal stored, so no typed password matches an absent one. A leading
			// colon (split 0) also draws a random salt.
			if(split > 0)
				salt = Convert.FromBase64String(stored.Substring(0, split));
			else
				new RNGCryptoServiceProvider().GetBytes(salt);
			// The stored salt plus the same 10000 rounds and SHA-256 reproduce the same 32 bytes
			// for the same password, which is what makes the string comparison in
			// ValidateCurrentPass work.
			using(Rfc2898DeriveBytes hash = new Rfc2898DeriveBytes(pass, salt, 10000, HashAlgorithmName.SHA256))
				return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(hash.GetBytes(32));
		}

		/// <summary>
		/// The earlier unsalted form: 64 lowercase hex characters; for example, BitConverter's
		/// "AB-CD-…" becomes "abcd…". Encoding.Default is the system ANSI code page, so the hash
		/// depends on that code page.
		/// </summary>
		internal static string EnCryptPass(string pass)
		{
			//create & initialize object of SHA256 cryptographic hashing algorithm.
			SHA256 objEncryptPass = SHA256.Create();

			//make sure default Encoder is being used
			//convert text string to byte array
			byte[] bytePass = System.Text.Encoding.Default.GetBytes(pass);

			//Generate Cryptographic hash byte array using your input byte[]
			byte[] byteHash =  objEncryptPass.ComputeHash(bytePass);

			//convert byte array to hashed string.
			string hashText = BitConverter.ToString(byteHash);

			//Formatted the converted hash string
			hashText = hashText.Replace("-","");
			// A stored hash of this form is lowercase and dash-free, and is compared
			// case-sensitively.
			hashText = hashText.ToLower();

			return hashText;
		}

		#endregion

		#region "Validations"
		/// <summary>
		/// The five-character minimum is enforced here, by keeping the retype box disabled; OK is
		/// enabled only while the retype box is.
		/// </summary>
		private void ValidatePassLength(string pass)
		{
			if(pass.Length>=5)
			{
				// Any mode other than NEWPASS uses the change panel's retype box.
				if(passmode == NEWPASS)
					textBoxNewRetypePassword.Enabled = true;
				else
					textBoxCRetypePassword.Enabled = true;
			}
			else
			{
				if(passmode == NEWPASS)
					textBoxNewRetypePassword.Enabled = false;
				else
					textBoxCRetypePassword.Enabled = false;
			}
		}

		private void ValidatePass(string npass, string rpass)
		{
			// Checking Enabled stops OK from turning on when both boxes hold the same short text.
			// A disabled retype box keeps its old text.
			if(npass.CompareTo(rpass) == 0 && (passmode == NEWPASS ? textBoxNewRetypePassword : textBoxCRetypePassword).Enabled)
				buttonOk.Enabled = true;
			else
				buttonOk.Enabled = false;
		}

		/// <summary>
		/// Runs on every keystroke. A match unlocks the new-password box in change mode, or the
		/// remove button otherwise; in change mode a mismatch also locks the retype box and OK.
		/// </summary>
		private void ValidateCurrentPass(string pass)
		{
			// When currentpass is null, CompareTo returns nonzero, so nothing matches.
			if(EnCryptPass(pass, currentpass).CompareTo(currentpass) == 0)
			{
				if(passmode == CHANGEPASS)
					textBoxCNewPassword.Enabled = true;
				else
					buttonRemovePassword.Enabled = true;
			}
			else
			{
				if(passmode == CHANGEPASS)
					textBoxCNewPassword.Enabled = false;
				else
					buttonRemovePassword.Enabled = false;
			}
			if(passmode == CHANGEPASS)
			{
				// Passing "" when the new box is locked forces the length check below five. That
				// disables the retype box, and ValidatePass then disables OK.
				ValidatePassLength(textBoxCNewPassword.Enabled ? textBoxCNewPassword.Text : "");
				ValidatePass(textBoxCNewPassword.Text,textBoxCRetypePassword.Text);
			}
		}
		#endregion

		#region "TextBox Events"

		private void textBoxNewPassword_TextChanged(object sender, System.EventArgs e)
		{
			// The length check must run first so that ValidatePass sees the retype box's updated
			// Enabled state.
			ValidatePassLength(textBoxNewPassword.Text);
			ValidatePass(textBoxNewPassword.Text,textBoxNewRetypePassword.Text);
		}

		private void textBoxNewRetypePassword_TextChanged(object sender, System.EventArgs e)
		{
			ValidatePass(textBoxNewPassword.Text,textBoxNewRetypePassword.Text);
		}

		private void textBoxCCurrent_TextChanged(object sender, System.EventArgs e)
		{
			ValidateCurrentPass(textBoxCCurrent.Text);	
		}

		private void textBoxCNewPassword_TextChanged(object sender, System.EventArgs e)
		{
			// Same order as in new mode: the length check first, then the match check.
			ValidatePassLength(textBoxCNewPassword.Text);
			ValidatePass(textBoxCNewPassword.Text,textBoxCRetypePassword.Text);
		}

		private void textBoxCRetypePassword_TextChanged(object sender, System.EventArgs e)
		{
			ValidatePass(textBoxCNewPassword.Text,textBoxCRetypePassword.Text);
		}

		private void textBoxRCurrentPassword_TextChanged(object sender, System.EventArgs e)
		{
			ValidateCurrentPass(textBoxRCurrentPassword.Text);
		}

		#endregion

		#region "Disposable"
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is false when called from the finalizer, where other managed objects must
			// not be touched.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelNewPassword = new System.Windows.Forms.Panel();
			this.labelLengthNew = new System.Windows.Forms.Label();
			this.textBoxNewRetypePassword = new System.Windows.Forms.TextBox();
			this.textBoxNewPassword = new System.Windows.Forms.TextBox();
			this.labelNewRPassword = new System.Windows.Forms.Label();
			this.labelNewPassword = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelChangePassword = new System.Windows.Forms.Panel();
			this.labelLength = new System.Windows.Forms.Label();
			this.textBoxCRetypePassword = new System.Windows.Forms.TextBox();
			this.textBoxCNewPassword = new System.Windows.Forms.TextBox();
			this.textBoxCCurrent = new System.Windows.Forms.TextBox();
			this.labelChangeRPassword = new System.Windows.Forms.Label();
			this.labelNewCPassword = new System.Windows.Forms.Label();
			this.labelCurrentPassword = new System.Windows.Forms.Label();
			this.panelRemovePass = new System.Windows.Forms.Panel();
			this.buttonRemovePassword = new System.Windows.Forms.Button();
			this.textBoxRCurrentPassword = new System.Windows.Forms.TextBox();
			this.labelRemovePassword = new System.Windows.Forms.Label();
			this.panelNewPassword.SuspendLayout();
			this.panelChangePassword.SuspendLayout();
			this.panelRemovePass.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelNewPassword
			// 
			this.panelNewPassword.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.labelLengthNew,
																							this.textBoxNewRetypePassword,
																							this.textBoxNewPassword,
																							this.labelNewRPassword,
																							this.labelNewPassword});
			this.panelNewPassword.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelNewPassword.Location = new System.Drawing.Point(12, 12);
			this.panelNewPassword.Name = "panelNewPassword";
			this.panelNewPassword.Size = new System.Drawing.Size(375, 150);
			this.panelNewPassword.TabIndex = 0;
			// 
			// labelLengthNew
			// 
			this.labelLengthNew.AutoSize = true;
			this.labelLengthNew.ForeColor = System.Drawing.Color.Blue;
			this.labelLengthNew.Location = new System.Drawing.Point(16, 8);
			this.labelLengthNew.Name = "labelLengthNew";
			this.labelLengthNew.Size = new System.Drawing.Size(305, 16);
			this.labelLengthNew.TabIndex = 8;
			this.labelLengthNew.Text = "Password should be minimum of 5 characters";
			// 
			// textBoxNewRetypePassword
			// 
			this.textBoxNewRetypePassword.Enabled = false;
			this.textBoxNewRetypePassword.Location = new System.Drawing.Point(150, 85);
			this.textBoxNewRetypePassword.Name = "textBoxNewRetypePassword";
			this.textBoxNewRetypePassword.Size = new System.Drawing.Size(200, 23);
			this.textBoxNewRetypePassword.TabIndex = 3;
			this.textBoxNewRetypePassword.UseSystemPasswordChar = true;
			this.textBoxNewRetypePassword.TextChanged += new System.EventHandler(this.textBoxNewRetypePassword_TextChanged);
			// 
			// textBoxNewPassword
			// 
			this.textBoxNewPassword.Location = new System.Drawing.Point(150, 50);
			this.textBoxNewPassword.Name = "textBoxNewPassword";
			this.textBoxNewPassword.Size = new System.Drawing.Size(200, 23);
			this.textBoxNewPassword.TabIndex = 2;
			this.textBoxNewPassword.UseSystemPasswordChar = true;
			this.textBoxNewPassword.TextChanged += new System.EventHandler(this.textBoxNewPassword_TextChanged);
			// 
			// labelNewRPassword
			// 
			this.labelNewRPassword.AutoSize = true;
			this.labelNewRPassword.Location = new System.Drawing.Point(12, 88);
			this.labelNewRPassword.Name = "labelNewRPassword";
			this.labelNewRPassword.Size = new System.Drawing.Size(134, 16);
			this.labelNewRPassword.TabIndex = 1;
			this.labelNewRPassword.Text = "Re-type password:";
			// 
			// labelNewPassword
			// 
			this.labelNewPassword.AutoSize = true;
			this.labelNewPassword.Location = new System.Drawing.Point(37, 53);
			this.labelNewPassword.Name = "labelNewPassword";
			this.labelNewPassword.Size = new System.Drawing.Size(109, 16);
			this.labelNewPassword.TabIndex = 0;
			this.labelNewPassword.Text = "New password:";
			this.labelNewPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonOk
			// 
			this.buttonOk.Enabled = false;
			this.buttonOk.Location = new System.Drawing.Point(205, 180);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "Ok";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(290, 180);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// panelChangePassword
			// 
			this.panelChangePassword.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.labelLength,
																							  this.textBoxCRetypePassword,
																							  this.textBoxCNewPassword,
																							  this.textBoxCCurrent,
																							  this.labelChangeRPassword,
																							  this.labelNewCPassword,
																							  this.labelCurrentPassword});
			this.panelChangePassword.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelChangePassword.Location = new System.Drawing.Point(12, 12);
			this.panelChangePassword.Name = "panelChangePassword";
			this.panelChangePassword.Size = new System.Drawing.Size(375, 150);
			this.panelChangePassword.TabIndex = 3;
			// 
			// labelLength
			// 
			this.labelLength.AutoSize = true;
			this.labelLength.ForeColor = System.Drawing.Color.Blue;
			this.labelLength.Location = new System.Drawing.Point(16, 8);
			this.labelLength.Name = "labelLength";
			this.labelLength.Size = new System.Drawing.Size(305, 16);
			this.labelLength.TabIndex = 7;
			this.labelLength.Text = "Password should be minimum of 5 characters";
			// 
			// textBoxCRetypePassword
			// 
			this.textBoxCRetypePassword.Enabled = false;
			this.textBoxCRetypePassword.Location = new System.Drawing.Point(150, 110);
			this.textBoxCRetypePassword.Name = "textBoxCRetypePassword";
			this.textBoxCRetypePassword.Size = new System.Drawing.Size(200, 23);
			this.textBoxCRetypePassword.TabIndex = 5;
			this.textBoxCRetypePassword.UseSystemPasswordChar = true;
			this.textBoxCRetypePassword.TextChanged += new System.EventHandler(this.textBoxCRetypePassword_TextChanged);
			// 
			// textBoxCNewPassword
			// 
			this.textBoxCNewPassword.Enabled = false;
			this.textBoxCNewPassword.Location = new System.Drawing.Point(150, 75);
			this.textBoxCNewPassword.Name = "textBoxCNewPassword";
			this.textBoxCNewPassword.Size = new System.Drawing.Size(200, 23);
			this.textBoxCNewPassword.TabIndex = 4;
			this.textBoxCNewPassword.UseSystemPasswordChar = true;
			this.textBoxCNewPassword.TextChanged += new System.EventHandler(this.textBoxCNewPassword_TextChanged);
			// 
			// textBoxCCurrent
			// 
			this.textBoxCCurrent.Location = new System.Drawing.Point(150, 40);
			this.textBoxCCurrent.Name = "textBoxCCurrent";
			this.textBoxCCurrent.Size = new System.Drawing.Size(200, 23);
			this.textBoxCCurrent.TabIndex = 3;
			this.textBoxCCurrent.UseSystemPasswordChar = true;
			this.textBoxCCurrent.TextChanged += new System.EventHandler(this.textBoxCCurrent_TextChanged);
			// 
			// labelChangeRPassword
			// 
			this.labelChangeRPassword.AutoSize = true;
			this.labelChangeRPassword.Location = new System.Drawing.Point(12, 113);
			this.labelChangeRPassword.Name = "labelChangeRPassword";
			this.labelChangeRPassword.Size = new System.Drawing.Size(134, 16);
			this.labelChangeRPassword.TabIndex = 2;
			this.labelChangeRPassword.Text = "Re-type password:";
			// 
			// labelNewCPassword
			// 
			this.labelNewCPassword.AutoSize = true;
			this.labelNewCPassword.Location = new System.Drawing.Point(37, 78);
			this.labelNewCPassword.Name = "labelNewCPassword";
			this.labelNewCPassword.Size = new System.Drawing.Size(109, 16);
			this.labelNewCPassword.TabIndex = 1;
			this.labelNewCPassword.Text = "New password:";
			// 
			// labelCurrentPassword
			// 
			this.labelCurrentPassword.AutoSize = true;
			this.labelCurrentPassword.Location = new System.Drawing.Point(16, 43);
			this.labelCurrentPassword.Name = "labelCurrentPassword";
			this.labelCurrentPassword.Size = new System.Drawing.Size(130, 16);
			this.labelCurrentPassword.TabIndex = 0;
			this.labelCurrentPassword.Text = "Current password:";
			// 
			// panelRemovePass
			// 
			this.panelRemovePass.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.buttonRemovePassword,
																						  this.textBoxRCurrentPassword,
																						  this.labelRemovePassword});
			this.panelRemovePass.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelRemovePass.Location = new System.Drawing.Point(12, 12);
			this.panelRemovePass.Name = "panelRemovePass";
			this.panelRemovePass.Size = new System.Drawing.Size(375, 130);
			this.panelRemovePass.TabIndex = 4;
			// 
			// buttonRemovePassword
			// 
			this.buttonRemovePassword.Enabled = false;
			this.buttonRemovePassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonRemovePassword.Location = new System.Drawing.Point(235, 86);
			this.buttonRemovePassword.Name = "buttonRemovePassword";
			this.buttonRemovePassword.Size = new System.Drawing.Size(115, 23);
			this.buttonRemovePassword.TabIndex = 5;
			this.buttonRemovePassword.Text = "Remove Password";
			this.buttonRemovePassword.UseVisualStyleBackColor = true;
			this.buttonRemovePassword.Click += new System.EventHandler(this.buttonRemovePassword_Click);
			// 
			// textBoxRCurrentPassword
			// 
			this.textBoxRCurrentPassword.Location = new System.Drawing.Point(150, 35);
			this.textBoxRCurrentPassword.Name = "textBoxRCurrentPassword";
			this.textBoxRCurrentPassword.Size = new System.Drawing.Size(200, 23);
			this.textBoxRCurrentPassword.TabIndex = 1;
			this.textBoxRCurrentPassword.UseSystemPasswordChar = true;
			this.textBoxRCurrentPassword.TextChanged += new System.EventHandler(this.textBoxRCurrentPassword_TextChanged);
			// 
			// labelRemovePassword
			// 
			this.labelRemovePassword.AutoSize = true;
			this.labelRemovePassword.Location = new System.Drawing.Point(16, 38);
			this.labelRemovePassword.Name = "labelRemovePassword";
			this.labelRemovePassword.Size = new System.Drawing.Size(130, 16);
			this.labelRemovePassword.TabIndex = 0;
			this.labelRemovePassword.Text = "Current password:";
			// 
			// AppPassword
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(399, 216);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonCancel,
																		  this.buttonOk,
																		  this.panelChangePassword,
																		  this.panelNewPassword,
																		  this.panelRemovePass});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AppPassword";
			this.Text = "Application Password";
			this.Load += new System.EventHandler(this.AppPassword_Load);
			this.panelNewPassword.ResumeLayout(false);
			this.panelNewPassword.PerformLayout();
			this.panelChangePassword.ResumeLayout(false);
			this.panelChangePassword.PerformLayout();
			this.panelRemovePass.ResumeLayout(false);
			this.panelRemovePass.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
