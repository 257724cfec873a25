/*
 * Exercises the Settings dialog as a user would: each test opens it from the main window, edits
 * checkboxes or the password dialog, and saves. It then checks the main window's config, the Run
 * registry value, the config file on disk or a fresh program start. Settings and AppPassword are
 * shown with ShowDialog, so the code that answers them is registered through TestEnv.When before
 * the button that opens them is clicked. The click returns only after the dialog has closed, and
 * the main window then reloads its config.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Synchro.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Without this folder the Run key would not exist, OpenSubKey in RunValue would return
        /// null and reading from it would throw.
        /// </summary>
        public SettingsTests()
        {
            // The Run key that every Windows account has; Mono keeps it under ~/.mono/registry.
            Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"));
        }

        /// <summary>
        /// Opens Settings from the main window, lets edit work on it, and closes it.
        /// </summary>
        static void InSettings(SynchroForm form, Action<SettingsForm> edit)
        {
            // Registered first, because the click below does not return until the dialog is
            // closed; the condition also waits for Visible so the edits reach a shown form.
            TestEnv.When(() => TestEnv.Open<SettingsForm>() != null && TestEnv.Open<SettingsForm>().Visible, () =>
            {
                SettingsForm sf = TestEnv.Open<SettingsForm>();
                edit(sf);
                sf.Close();
            });
            TestEnv.Click(TestEnv.Field<ButtonCTL>(form, "buttonCTLSettings"));
        }

        static CheckBox Box(SettingsForm sf, string name)
        {
            return TestEnv.Field<CheckBox>(sf, name);
        }

        static void Save(SettingsForm sf)
        {
            TestEnv.Click(TestEnv.Field<ButtonCTL>(sf, "buttonCTLSave"));
        }

        static string RunValue()
        {
            // GetValue returns null when no Synchro value exists, which is how a removed autostart
            // entry shows up.
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
                return (string)run.GetValue("Synchro");
        }

        /// <summary>
        /// Answers the AppPassword dialog that the action opens.
        /// </summary>
        static void WithPasswordDialog(Action<AppPassword> answer, Action open)
        {
            // Same order as InSettings: the answer is armed before open shows the modal dialog.
            TestEnv.When(() => TestEnv.Open<AppPassword>() != null && TestEnv.Open<AppPassword>().Visible, () => answer(TestEnv.Open<AppPassword>()));
            open();
        }

        static void Type(AppPassword dialog, string box, string text)
        {
            TestEnv.Field<TextBox>(dialog, box).Text = text;
        }

        static bool OkEnabled(AppPassword dialog)
        {
            return TestEnv.Field<Button>(dialog, "buttonOk").Enabled;
        }

        [Fact]
        public void SettingsAreSavedShownAgainAndTakeEffect()
        {
            TestEnv.NewConfig();
            SynchroForm form = TestEnv.ShowMain();

            InSettings(form, sf =>
            {
                Box(sf, "checkBoxMinAutoStart").Checked = true;
                Box(sf, "checkBoxAutoStartRealTime").Checked = true;
                Box(sf, "checkBoxMinRealTime").Checked = true;
                Box(sf, "checkBoxCheckUpdate").Checked = false;
                Save(sf);
            });
            // Read just after the dialog closes: buttonCTLSettings_Click has reloaded the config,
            // so these are the values SettingsForm saved.
            UserConfig config = TestEnv.Field<UserConfig>(form, "config");
            Assert.True(config.MinAutoStart && config.StartRealTime && config.MinStartRealTime && !config.CheckUpdate);

            bool[] shown = null;
            // Opening Settings a second time reads the boxes back, showing that the dialog
            // displays the stored choices.
            InSettings(form, sf => shown = new[] { Box(sf, "checkBoxMinAutoStart").Checked, Box(sf, "checkBoxAutoStartRealTime").Checked,
                Box(sf, "checkBoxMinRealTime").Checked, Box(sf, "checkBoxCheckUpdate").Checked });
            Assert.Equal(new[] { true, true, true, false }, shown);
            form.Close();
        }

        [Fact]
        public void AutostartValueIsWrittenAndRemoved()
        {
            TestEnv.NewConfig();
            SynchroForm form = TestEnv.ShowMain();

            InSettings(form, sf => { Box(sf, "checkBoxAutoStart").Checked = true; Save(sf); });
            // The Run value ends with the switch that SynchroForm_Load looks for before starting
            // minimised.
            Assert.EndsWith(" /autostart", RunValue());

            bool shown = false;
            InSettings(form, sf => { shown = Box(sf, "checkBoxAutoStart").Checked; Box(sf, "checkBoxAutoStart").Checked = false; Save(sf); });
            Assert.True(shown);
            Assert.Null(RunValue());
            form.Close();
        }

        [Fact]
        public void PasswordIsSetAskedForChangedAndRemoved()
        {
            TestEnv.NewConfig();
            SynchroForm form = TestEnv.ShowMain();
            // OK while the boxes match; after the new box is edited past the match; once they match again.
            bool[] newOk = null, changeOk = null;

            InSettings(form, sf =>
            {
                // The answer is armed first; the second action, checking the box, is what opens
                // the dialog for a new password.
                WithPasswordDialog(d =>
                {
                    Type(d, "textBoxNewPassword", "secret1");
                    Type(d, "textBoxNewRetypePassword", "secret1");
                    bool matched = OkEnabled(d);
                    // Editing the new box away from the match must disable OK, and restoring the
                    // match enables it again, giving true, false, true.
                    Type(d, "textBoxNewPassword", "secret12");
                    bool edited = OkEnabled(d);
                    Type(d, "textBoxNewPassword", "secret1");
                    newOk = new[] { matched, edited, OkEnabled(d) };
                    TestEnv.Field<Button>(d, "buttonOk").PerformClick();
                }, () => Box(sf, "checkBoxAppPassword").Checked = true);
                Assert.False(TestEnv.Field<ButtonCTL>(sf, "buttonCTLChangePassword").Disabled);
                Save(sf);
            });
            form.Close();
            Assert.Equal(new[] { true, false, true }, newOk);
            // Kept salted and slow, not as the plain SHA-256 of the password.
            string stored = TestEnv.LoadConfig().AppPassword;
            Assert.NotEqual(AppPassword.EnCryptPass("secret1"), stored);
            // Neither the one-argument form nor a null second argument gives back the stored
            // value.
            Assert.NotEqual(AppPassword.EnCryptPass("secret1", null), stored);

            bool mainShown = false;
            // A full start must ask for the new password and, once it is given, show the main
            // window; the inner watch is armed before OK is pressed.
            TestEnv.RunProgram(() => TestEnv.When(() => TestEnv.Open<Password>() != null, () =>
            {
                TestEnv.When(() => TestEnv.Open<SynchroForm>() != null, () => { mainShown = true; TestEnv.Open<SynchroForm>().Close(); });
                TestEnv.Field<TextBox>(TestEnv.Open<Password>(), "textBoxPassword").Text = "secret1";
                TestEnv.Field<Button>(TestEnv.Open<Password>(), "buttonOk").PerformClick();
            }));
            Assert.True(mainShown);

            form = TestEnv.ShowMain();
            InSettings(form, sf =>
            {
                WithPasswordDialog(d =>
                {
                    Type(d, "textBoxCCurrent", "secret1");
                    Type(d, "textBoxCNewPassword", "secret2");
                    Type(d, "textBoxCRetypePassword", "secret2");
                    bool matched = OkEnabled(d);
                    Type(d, "textBoxCNewPassword", "secret3");
                    bool edited = OkEnabled(d);
                    Type(d, "textBoxCNewPassword", "secret2");
                    changeOk = new[] { matched, edited, OkEnabled(d) };
                    TestEnv.Field<Button>(d, "buttonOk").PerformClick();
                }, () => TestEnv.Click(TestEnv.Field<ButtonCTL>(sf, "buttonCTLChangePassword")));
                Save(sf);
            });
            Assert.Equal(new[] { true, false, true }, changeOk);
            stored = TestEnv.LoadConfig().AppPassword;
            // For the right password, EnCryptPass with the stored value as second argument gives
            // the stored value back.
            Assert.Equal(stored, AppPassword.EnCryptPass("secret2", stored));

            bool reopened = false;
            InSettings(form, sf =>
            {
                WithPasswordDialog(d =>
                {
                    Type(d, "textBoxRCurrentPassword", "secret2");
                    // Removing needs the current password; unchecking the box is what opens the
                    // dialog for it.
                    TestEnv.Field<Button>(d, "buttonRemovePassword").PerformClick();
                }, () => Box(sf, "checkBoxAppPassword").Checked = false);
                Save(sf);
                // With no password Change Password is disabled and opens nothing.
                TestEnv.When(() => TestEnv.Open<AppPassword>() != null, () => { reopened = true; TestEnv.Open<AppPassword>().Close(); }, 500, false);
                TestEnv.Click(TestEnv.Field<ButtonCTL>(sf, "buttonCTLChangePassword"));
                // The pause gives a dialog time to appear, if one wrongly opens, before reopened
                // is read.
                TestEnv.Wait(() => false, 800);
            });
            Assert.False(reopened);
            // Removal stores an empty string.
            Assert.Equal("", TestEnv.LoadConfig().AppPassword);
            form.Close();
        }

        [Fact]
        public void WrongCurrentPasswordChangesNothing()
        {
            // The preset hash uses the one-argument form, the same form the expected value uses at
            // the end.
            TestEnv.NewConfig(c => c.AppPassword = AppPassword.EnCryptPass("secret1"));
            SynchroForm form = TestEnv.ShowMain();
            bool newEnabled = true;

            InSettings(form, sf =>
            {
                WithPasswordDialog(d =>
                {
                    Type(d, "textBoxCCurrent", "secret9");
                    // A wrong current password leaves the new-password box disabled, so no new
                    // password can be typed.
                    newEnabled = TestEnv.Field<TextBox>(d, "textBoxCNewPassword").Enabled;
                    d.Close();
                }, () => TestEnv.Click(TestEnv.Field<ButtonCTL>(sf, "buttonCTLChangePassword")));
                Save(sf);
            });

            Assert.False(newEnabled);
            // Saving Settings afterwards must leave the stored hash as it was.
            Assert.Equal(AppPassword.EnCryptPass("secret1"), TestEnv.LoadConfig().AppPassword);
            form.Close();
        }
    }
}
