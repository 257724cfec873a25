/*
 * Loads the user configuration and, when it holds a non-empty application password, shows a
 * password dialog before anything else. Only a verified entry lets the command-line arguments
 * reach SynchroForm and its message loop start.
 */
using System;
using System.Windows.Forms;

namespace Synchro
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {


            UserConfig objUserConfig = new UserConfig();


            objUserConfig.LoadConfig();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (objUserConfig.AppPassword.Length > 0)
            {
                Password passForm = new Password();
                passForm.StartPosition = FormStartPosition.CenterScreen;
                passForm.TopMost = true;
                passForm.ShowDialog();

                // Closing the dialog without a verified password ends the program before any main
                // window is created.
                if (!passForm.isVarified)
                {
                    Application.Exit();
                    return;
                }
            }

            // The arguments go through a static property that is set before the form is created.
            SynchroForm.Args = args;
            Application.Run(new SynchroForm());
        }
    }
}
