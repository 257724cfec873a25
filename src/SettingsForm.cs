/*
 * Settings dialog that shows the autostart, realtime, minimize, update-check and password options
 * and writes them back. On load, UserConfig values and the per-user Run registry key are copied
 * into the check boxes. Save writes the boxes back to the registry and to UserConfig. Password
 * changes go through the AppPassword dialog and are stored in sData. The isLoad flag keeps
 * programmatic check-box changes from opening that dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Synchro
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Filled by LoadConfig in the Load handler and written back by SaveConfig in the Save
        /// handler.
        /// </summary>
        private UserConfig sData = new UserConfig();
        /// <summary>
        /// Opened writable because Save both sets and deletes the "Synchro" value under this Run
        /// key.
        /// </summary>
        private RegistryKey rkApp = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
        /// <summary>
        /// Stays true until SetControlsData finishes, so the password CheckedChanged handler
        /// ignores changes made while the form is being filled.
        /// </summary>
        private bool isLoad = true;

        public SettingsForm()
        {
            InitializeComponent();

            buttonCTLSave.Click += new EventHandler(buttonCTLSave_Click);
            buttonCTLChangePassword.Click += new EventHandler(buttonCTLChangePassword_Click);
        }

        /* SettingsForm Load Event */
        private void SettingsForm_Load(object sender, EventArgs e)
        {
            sData.LoadConfig();
            SetControlsData();
        }

        /* Set appropriate check boxes state*/
        private void SetControlsData()
        {
            // Autostart state comes from whether the registry value exists, not from UserConfig.
            if (rkApp.GetValue("Synchro") == null)
            {
                checkBoxAutoStart.Checked = false;
            }
            else
            {
                checkBoxAutoStart.Checked = true;
            }

            checkBoxMinAutoStart.Checked = sData.MinAutoStart;
            checkBoxAutoStartRealTime.Checked = sData.StartRealTime;
            checkBoxMinRealTime.Checked = sData.MinStartRealTime;
            checkBoxCheckUpdate.Checked = sData.CheckUpdate;

            // Setting CheckState here raises CheckedChanged, but isLoad is still true, so no
            // password dialog opens.
            if (sData.AppPassword.Length > 0)
            {
                checkBoxAppPassword.CheckState = CheckState.Checked;
            }
            else
            {
                buttonCTLChangePassword.Disabled = true;
            }

            isLoad = false;
        }

        /* Save button event - save all changes */
        private void buttonCTLSave_Click(Object sender, EventArgs e)
        {
            if (checkBoxAutoStart.Checked)
            {
                // The "/autostart" argument is added to the command line stored for startup.
                rkApp.SetValue("Synchro", Application.ExecutablePath + " /autostart");
            }
            else
            {
                // Passing false means no exception is thrown when the value is already absent.
                rkApp.DeleteValue("Synchro", false);
            }

            sData.MinAutoStart = checkBoxMinAutoStart.Checked;
            sData.StartRealTime = checkBoxAutoStartRealTime.Checked;
            sData.MinStartRealTime = checkBoxMinRealTime.Checked;
            sData.CheckUpdate = checkBoxCheckUpdate.Checked;

            sData.SaveConfig();
        }

        /* Change application password button event */
        private void buttonCTLChangePassword_Click(Object sender, EventArgs e)
        {
            AppPassword appPassForm = new AppPassword();

            appPassForm.StartPosition = FormStartPosition.CenterParent;
            appPassForm.TopMost = true;
            appPassForm.PassMode = AppPassword.CHANGEPASS;
            // The existing password is handed over so the dialog can check it before accepting a
            // new one.
            appPassForm.CurrentPass = sData.AppPassword;
            appPassForm.ShowDialog(this);

            // sData is only updated when the dialog reports success.
            if (appPassForm.isSuccess)
            {
                sData.AppPassword = appPassForm.CurrentPass;
            }
            appPassForm.Dispose();
        }

        /* Enable password control */
        private void checkBoxAppPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoad)
            {
                AppPassword appPassForm = new AppPassword();

                appPassForm.StartPosition = FormStartPosition.CenterParent;
                appPassForm.TopMost = true;

                if (checkBoxAppPassword.Checked)
                {
                    appPassForm.PassMode = AppPassword.NEWPASS;
                }
                else
                {
                    appPassForm.PassMode = AppPassword.REMOVEPASS;
                }

                appPassForm.CurrentPass = sData.AppPassword;
                appPassForm.ShowDialog(this);

                if (appPassForm.isSuccess)
                {
                    sData.AppPassword = appPassForm.CurrentPass;

                    if (checkBoxAppPassword.Checked)
                    {
                        buttonCTLChangePassword.Disabled = false;
                    }
                    else
                    {
                        buttonCTLChangePassword.Disabled = true;
                    }
                }
                else
                {
                    // The change is undone when the dialog fails or is cancelled. Setting Checked
                    // raises this handler again, and isLoad makes that second call do nothing. For
                    // example, if the user ticks the box and then cancels, it goes back to
                    // unticked without opening a second dialog.
                    isLoad = true;
                    checkBoxAppPassword.Checked = !checkBoxAppPassword.Checked;
                    isLoad = false;
                }
                appPassForm.Dispose();
            }
        }
    }
}
