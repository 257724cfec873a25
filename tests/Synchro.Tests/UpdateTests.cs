/*
 * Tests the update check end to end against a local Python static file server on port 8765 that
 * serves the stubs/update folder. CheckForUpdate on the main form is pointed at that server's
 * version.xml. The first test answers the offer with Yes and the follow-up box with OK, then
 * checks the downloaded file in the profile directory. The second test starts no server and
 * expects no box to appear. Dialog handlers are registered through TestEnv.When before
 * CheckForUpdate is called.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Xunit;

namespace Synchro.Tests
{
    public class UpdateTests
    {
        const string VersionUrl = "http://localhost:8765/version.xml";

        /// <summary>
        /// The stand-in update server: stubs/update served by a plain static file server.
        /// </summary>
        static Process StartStub()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up through parent folders, starting from the test output folder, until one of
            // them contains stubs/update.
            while (!Directory.Exists(Path.Combine(dir, "stubs", "update")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            ProcessStartInfo info = new ProcessStartInfo("python3", "-m http.server 8765 --bind 127.0.0.1");
            info.WorkingDirectory = Path.Combine(dir, "stubs", "update");
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            Process server = Process.Start(info);
            // Polls until version.xml downloads, so the server is listening before the test uses
            // it; a WebException means it is not up yet.
            Assert.True(TestEnv.Wait(() =>
            {
                try
                {
                    new WebClient().DownloadString(VersionUrl);
                    return true;
                }
                catch (WebException)
                {
                    return false;
                }
            }));
            return server;
        }

        [Fact]
        public void NewerVersionIsOfferedAndDownloaded()
        {
            UserConfig config = TestEnv.NewConfig();
            SynchroForm form = TestEnv.ShowMain();
            string offer = null, saved = null;
            Process server = StartStub();
            try
            {
                TestEnv.When(() => TestEnv.MessageBox() != null, () =>
                {
                    // The OK handler is registered inside the first handler, before the offer is
                    // answered, so it catches the next box rather than the offer itself.
                    TestEnv.When(() => TestEnv.MessageBox() != null, () => saved = TestEnv.Answer(TestEnv.MessageBox(), "OK"));
                    offer = TestEnv.Answer(TestEnv.MessageBox(), "Yes");
                });
                form.CheckForUpdate(VersionUrl);
            }
            finally
            {
                // Killing the server in finally frees the port even if the check or an answer
                // throws.
                server.Kill();
                server.WaitForExit();
            }

            string file = config.GetAppProfileDir() + "Synchro-1.1.0.txt";
            Assert.Equal("Synchro 1.1.0 is available. Do you want to download it?", offer);
            Assert.Contains("Synchro-1.1.0.txt", saved);
            Assert.StartsWith("Stand-in for the Synchro 1.1.0 release package", File.ReadAllText(file));
            form.Close();
        }

        [Fact]
        public void UnreachableServerShowsNothing()
        {
            TestEnv.NewConfig();
            SynchroForm form = TestEnv.ShowMain();
            bool shown = false;

            // No server is running here, so nothing answers VersionUrl; any box that appears is
            // recorded and closed so it cannot hold up the test.
            System.Windows.Forms.Timer box = TestEnv.When(() => TestEnv.MessageBox() != null, () => { shown = true; TestEnv.MessageBox().Close(); }, 1000, false);
            form.CheckForUpdate(VersionUrl);
            // The condition never holds, so this call only lets time pass for a late box to show
            // before the watcher is disposed.
            TestEnv.Wait(() => false, 500);
            box.Dispose();

            Assert.False(shown);
            form.Close();
        }
    }
}
