/*
 * Test support. RadioFixture runs the stub as a python3 child process, gathers its output lines
 * and connects the shared port. Wait polls on the calling thread. ShowDialog runs timed steps
 * inside a modal form's own message loop and rethrows the first failure once the form has closed.
 * MessageBoxCloser records and closes message boxes, and RadioCollection gives the "radio"
 * collection one fixture. Test parallelization is off assembly-wide because all tests share one
 * port singleton.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LX_NanoRadio.Tests
{
    /// <summary>
    /// Starts stubs/radio.py on a link of its own and opens the shared SerialPortManager on it.
    /// </summary>
    public class RadioFixture : IDisposable
    {
        public static readonly string Root = FindRoot();
        /// <summary>
        /// The process id keeps concurrent test runs off each other's link path.
        /// </summary>
        public readonly string Link = Path.Combine(Path.GetTempPath(), "ttyRADIO-test-" + Process.GetCurrentProcess().Id);
        private readonly Process radio;
        private readonly List<string> printed = new List<string>();

        public RadioFixture()
        {
            radio = new Process
            {
                StartInfo = new ProcessStartInfo("python3", $"\"{Path.Combine(Root, "stubs", "radio.py")}\" \"{Link}\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                }
            };
            // Output lines arrive on another thread, so the list is guarded by its own lock, which
            // Printed also takes while copying.
            radio.OutputDataReceived += (s, e) => { lock (printed) printed.Add(e.Data); };
            radio.Start();
            radio.BeginOutputReadLine();
            // e.Data is null once the output stream ends, hence the null check. The port is opened
            // only after the stub has printed its "radio on" line.
            Wait(() => Printed.Any(l => l != null && l.StartsWith("radio on")));
            Connect();
        }

        public string[] Printed
        {
            get { lock (printed) return printed.ToArray(); }
        }

        public SerialPortManager Port => SerialPortManager.GetInstance();

        public void Connect()
        {
            if (!Port.IsOpen)
            {
                Port.Open(Link);
            }
        }

        public void Dispose()
        {
            Port.Close();
            radio.Kill();
            File.Delete(Link);
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test binaries' directory to the first ancestor that contains
            // stubs/radio.py.
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "radio.py")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }

        /// <summary>
        /// Waits until the condition holds, or fails after 10 s.
        /// </summary>
        public static void Wait(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                // Each poll sleeps 10 ms without pumping messages, so the condition must be made
                // true by another thread or process, not by this thread's forms.
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Shows the form with ShowDialog, as the program does, and runs each step from a timer
        /// once its condition holds; then closes the form. The dialog's own message loop keeps
        /// running meanwhile (Application.DoEvents never returns while the list's grid repaints).
        /// </summary>
        public static void ShowDialog(Form form, params (Func<bool> Ready, Action Act)[] steps)
        {
            Exception error = null;
            int next = 0;
            var watch = Stopwatch.StartNew();
            using (var timer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    // Stopping the timer during a tick keeps a slow step from being re-entered.
                    // The 10 s limit is restarted after every action, so each step gets its own 10
                    // s.
                    timer.Stop();
                    try
                    {
                        if (steps[next].Ready())
                        {
                            steps[next++].Act();
                            watch.Restart();
                        }
                        else if (watch.ElapsedMilliseconds > 10000)
                        {
                            throw new TimeoutException("step " + next);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception, including the timeout or a failed assertion, is kept and
                        // the form is closed. ShowDialog then returns, and the error is rethrown
                        // after it with its original stack trace.
                        error = ex;
                    }
                    if (error != null || next == steps.Length)
                    {
                        form.Close();
                    }
                    else
                    {
                        timer.Start();
                    }
                };
                timer.Start();
                form.ShowDialog();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public static T Field<T>(object form, string name)
        {
            // Searches the object's own type for a private instance field, because designer
            // controls and the port lock are private.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }

    /// <summary>
    /// A timer of the test's own that records and closes each message box the forms show.
    /// </summary>
    public sealed class MessageBoxCloser : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks only while this thread runs a message loop, such as the loop
        /// of the modal message box itself.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public MessageBoxCloser()
        {
            timer.Tick += (s, e) =>
            {
                // Boxes are found by the type name MessageBoxForm, and their text is read from the
                // private field msgbox_text of the Windows Forms implementation in use. The
                // matches are copied to a list first because closing a box changes
                // Application.OpenForms.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Texts.Add(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box) as string);
                    box.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// xUnit creates the shared RadioFixture before the first test in the "radio" collection and
    /// disposes it after the last.
    /// </summary>
    [CollectionDefinition("radio")]
    public class RadioCollection : ICollectionFixture<RadioFixture>
    {
    }
}
