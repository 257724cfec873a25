/*
 * Runs the whole program start and inspects the windows it opens. These are the main window,
 * restored from a prepared config, and the password prompt that comes first when a password is
 * stored. Each watch is armed through TestEnv.When before RunProgram, or before the click that
 * leads to the next window. Each watch closes the window it checks so the start can finish.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Synchro.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensWindowWhereItWasWithLastTaskList()
        {
            string file = TestEnv.TaskFile(TestEnv.Task("Docs", "/a", "/b"));
            // SynchroForm_Load places the window by hand when FormPosition is not empty and opens
            // the stored TaskFile.
            TestEnv.NewConfig(c => { c.TaskFile = file; c.FormPosition = new Point(120, 90); });

            Point location = Point.Empty;
            string[] row = null;
            TestEnv.RunProgram(() => TestEnv.When(() => TestEnv.Open<SynchroForm>() != null && TestEnv.Open<SynchroForm>().Visible, () =>
            {
                SynchroForm form = TestEnv.Open<SynchroForm>();
                location = form.Location;
                ListView list = TestEnv.Field<ListView>(form, "listViewTasks");
                row = list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
                form.Close();
            }));

            // The last two columns are the task's last sync time and status, both empty for this
            // task, which has not been synchronised.
            Assert.Equal(new[] { "Docs", "/a", "/b", "", "" }, row);
            Assert.Equal(new Point(120, 90), location);
        }

        [Fact]
        public void StoredPasswordIsAskedForUntilRight()
        {
            TestEnv.NewConfig(c => c.AppPassword = AppPassword.EnCryptPass("secret1"));
            bool wrongShown = false;
            bool mainShown = false;

            TestEnv.RunProgram(() => TestEnv.When(() => TestEnv.Open<Password>() != null, () =>
            {
                Password prompt = TestEnv.Open<Password>();
                TestEnv.Field<TextBox>(prompt, "textBoxPassword").Text = "secret2";
                TestEnv.Field<Button>(prompt, "buttonOk").PerformClick();
                // A wrong password shows the warning label and keeps the prompt open for another
                // try.
                wrongShown = TestEnv.Field<Label>(prompt, "labelWrongPassword").Visible && prompt.Visible;
                TestEnv.When(() => TestEnv.Open<SynchroForm>() != null, () =>
                {
                    mainShown = true;
                    TestEnv.Open<SynchroForm>().Close();
                });
                TestEnv.Field<TextBox>(prompt, "textBoxPassword").Text = "secret1";
                TestEnv.Field<Button>(prompt, "buttonOk").PerformClick();
            }));

            Assert.True(wrongShown);
            Assert.True(mainShown);
        }

        [Fact]
        public void ClosingPasswordPromptEndsStart()
        {
            TestEnv.NewConfig(c => c.AppPassword = AppPassword.EnCryptPass("secret1"));
            bool mainShown = false;
            TestEnv.RunProgram(() =>
            {
                TestEnv.When(() => TestEnv.Open<Password>() != null, () => TestEnv.Open<Password>().Close());
                // A bounded watch that must not fire: closing the prompt ends the start without a
                // main window.
                TestEnv.When(() => TestEnv.Open<SynchroForm>() != null, () => { mainShown = true; TestEnv.Open<SynchroForm>().Close(); }, 3000, false);
            });

            Assert.False(mainShown);
        }
    }
}
