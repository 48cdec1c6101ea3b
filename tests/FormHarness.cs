using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GGMplusDataServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GGMplusExtractor.Tests
{
    /// <summary>
    /// Runs Form1 as Program does, on a thread of its own, with the data server's stand-in behind
    /// the proxy that the form detects, and reaches the form's private members by name.
    /// </summary>
    static class FormHarness
    {
        public static readonly char Sep = Path.DirectorySeparatorChar;
        public static readonly string WorkingFolder;

        static FormHarness()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            DataServer.Start(port);
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);

            // In a test run Application.ExecutablePath is the test host's, and MakeTileList reads
            // the tile list beside it.
            string tileList = "_GGMplus_tilelist_dh.txt";
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, tileList),
                Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), tileList), true);

            // tests.runsettings points HOME at a folder of the tests' own; start it empty.
            WorkingFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "GGMplus") + Sep;
            if (WorkingFolder.StartsWith(Path.GetTempPath()) && Directory.Exists(WorkingFolder))
                Directory.Delete(WorkingFolder, true);
        }

        /// <summary>
        /// Mono's Windows Forms hands web client events to the first thread that made a form, so
        /// every test's form runs on this one thread.
        /// </summary>
        static readonly BlockingCollection<Action> uiWork = StartUiThread();

        static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> work = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        public static void Run(Action<Form1> test)
        {
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                uiWork.Add(() =>
                {
                    try
                    {
                        using (Form1 form = new Form1())
                            test(form);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    done.Set();
                });
                done.WaitOne();
            }
            if (failure != null)
                throw new Exception("The form failed", failure);
        }

        public static T Get<T>(Form1 form, string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Set(Form1 form, string field, object value)
        {
            typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);
        }

        public static object Call(Form1 form, string method, params object[] args)
        {
            try
            {
                return typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Clicks a control through the handler that the designer wires to its buttons.
        /// </summary>
        public static void Click(Form1 form, string control)
        {
            Call(form, "ButtonClickHub", Get<Control>(form, control), EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action and closes every modal dialog that it opens, through its button named
        /// answer where it has one; returns each dialog's title.
        /// </summary>
        public static List<string> ClosingDialogs(Form1 form, Action action, string answer = null)
        {
            List<string> titles = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open != form && open.Modal)
                    {
                        titles.Add(open.Text);
                        Button button = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                        if (button != null)
                            button.PerformClick();
                        else
                            open.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return titles;
        }
    }
}
