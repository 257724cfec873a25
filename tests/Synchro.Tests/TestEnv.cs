using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Synchro.Tests
{
    /// <summary>
    /// Gives each test its own config folder (XDG_CONFIG_HOME, where Mono puts ApplicationData) and
    /// folders to synchronise, and drives modal windows from a timer on the window's thread.
    /// </summary>
    static class TestEnv
    {
        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "synchro-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Writes the user's config file, so that UserConfig.LoadConfig shows no message.
        /// </summary>
        public static UserConfig NewConfig(Action<UserConfig> set = null)
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", NewDir());
            UserConfig config = new UserConfig();
            if (set != null)
                set(config);
            config.SaveConfig();
            return config;
        }

        public static UserConfig LoadConfig()
        {
            UserConfig config = new UserConfig();
            config.LoadConfig();
            return config;
        }

        public static SynchroForm ShowMain()
        {
            SynchroForm form = new SynchroForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static List<SynchroTaskData> Tasks(SynchroForm form)
        {
            return Field<List<SynchroTaskData>>(form, "tasklist");
        }

        public static string[][] Rows(SynchroForm form)
        {
            return Field<ListView>(form, "listViewTasks").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        /// <summary>
        /// A task list file holding these tasks.
        /// </summary>
        public static string TaskFile(params SynchroTaskData[] tasks)
        {
            string file = Path.Combine(NewDir(), "tasks.xml");
            new SynchroTaskData().SaveTaskList(tasks.ToList(), file);
            return file;
        }

        /// <summary>
        /// The main window with these tasks, loaded from the task file that the config names.
        /// </summary>
        public static SynchroForm WindowWith(params SynchroTaskData[] tasks)
        {
            string file = TaskFile(tasks);
            NewConfig(c => c.TaskFile = file);
            return ShowMain();
        }

        /// <summary>
        /// A source and a target folder, both empty.
        /// </summary>
        public static void NewFolders(out string src, out string tgt)
        {
            string dir = NewDir();
            src = Path.Combine(dir, "src");
            tgt = Path.Combine(dir, "tgt");
            Directory.CreateDirectory(src);
            Directory.CreateDirectory(tgt);
        }

        public static SynchroTaskData Task(string name, string source, string target)
        {
            SynchroTaskData task = new SynchroTaskData();
            task.SynchroTaskName = name;
            task.SourcePath = source;
            task.TargetPath = target;
            return task;
        }

        public static T Field<T>(object o, string name)
        {
            Type type = o.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// A click as the user makes it: through OnClick, which a Disabled ButtonCTL refuses.
        /// </summary>
        public static void Click(object control)
        {
            Raise(control, "OnClick");
        }

        public static void Raise(object target, string method)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { EventArgs.Empty });
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        public static Form MessageBox()
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
        }

        public static string MessageText(Form box)
        {
            return Field<string>(box, "msgbox_text");
        }

        /// <summary>
        /// Answers the message box that is open with the button of this text, and returns its text.
        /// </summary>
        public static string Answer(Form box, string button)
        {
            string text = MessageText(box);
            box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
            return text;
        }

        /// <summary>
        /// Runs action on this thread's message loop once condition holds. Past the bound a window
        /// that must come and never did closes every open window, so that the test fails instead of
        /// hanging; one that may come (must false) is no longer waited for. Dispose the timer that it
        /// returns to stop waiting sooner.
        /// </summary>
        public static Timer When(Func<bool> condition, Action action, int timeoutMs = 15000, bool must = true)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            Stopwatch watch = Stopwatch.StartNew();
            timer.Tick += delegate
            {
                if (condition())
                {
                    timer.Dispose();
                    action();
                }
                else if (watch.ElapsedMilliseconds > timeoutMs)
                {
                    timer.Dispose();
                    if (must)
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                            f.Close();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Runs Main on a thread of its own, as a process would: under Mono a thread whose loop ended
        /// with Application.Exit runs no later loop. The timers that drive it are set up there first.
        /// </summary>
        public static void RunProgram(Action drive, params string[] args)
        {
            Exception error = null;
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                try
                {
                    drive();
                    Type program = typeof(SynchroForm).Assembly.GetType("Synchro.Program");
                    program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(60000))
                throw new TimeoutException("The program did not end.");
            if (error != null)
                throw error;
        }

        /// <summary>
        /// Pumps this thread's messages until condition holds or the bound passes.
        /// </summary>
        public static bool Wait(Func<bool> condition, int timeoutMs = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }
    }
}
