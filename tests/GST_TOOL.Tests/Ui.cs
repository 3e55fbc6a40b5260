using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace GST_TOOL.Tests
{
    // Drives the forms as a user would: reaches their controls and handlers, answers the modal
    // boxes that they open, and pumps the message loop until the background workers finish.
    static class Ui
    {
        /// <summary>
        /// Texts of message boxes, and Form5 headings prefixed "Form5: ", in the order shown; only
        /// callers clear it.
        /// </summary>
        public static readonly List<string> Seen = new List<string>();
        /// <summary>
        /// Pending answers persist across tests; nothing here clears them.
        /// </summary>
        static readonly Queue<string> answers = new Queue<string>();
        /// <summary>
        /// Created once and never stopped, so every later modal box in the run is answered.
        /// </summary>
        static System.Windows.Forms.Timer timer;

        // Each answer is a button's text, or a file name for a file dialog, in the order they come.
        // A box whose buttons hold none of the next answer gets OK, or else No.
        public static void Answer(params string[] texts)
        {
            foreach (string text in texts)
                answers.Enqueue(text);
            // Later calls only add answers; the running timer picks them up.
            if (timer == null)
            {
                timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => answer_open_dialog();
                timer.Start();
            }
        }

        static void answer_open_dialog()
        {
            // A snapshot is taken because closing a form changes OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                if (form is Form5)
                {
                    Seen.Add("Form5: " + Field<Label>(form, "lbl_heading").Text);
                    form.Close();
                    continue;
                }
                List<Control> controls = all_controls(form).ToList();
                // The exact-type check skips derived combo boxes, so only a plain DropDown combo
                // marks a file dialog.
                ComboBox file_name = controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                FieldInfo text_field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                List<Button> buttons = controls.OfType<Button>().ToList();
                if (file_name != null)
                {
                    // A file dialog needs a queued name here, since Dequeue throws on an empty
                    // queue.
                    file_name.Text = answers.Dequeue();
                    buttons.First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                }
                else if (text_field != null)
                {
                    Seen.Add(Convert.ToString(text_field.GetValue(form)));
                    // An answer is used up only when a button shows its text; for example,
                    // Answer("Yes", "Yes") with a Yes/No box clicks Yes and leaves one Yes queued.
                    Button asked = buttons.FirstOrDefault(b => answers.Count > 0 && b.Text == answers.Peek());
                    if (asked != null)
                        answers.Dequeue();
                    (asked ?? buttons.FirstOrDefault(b => b.Text == "OK") ?? buttons.First(b => b.Text == "No")).PerformClick();
                }
            }
        }

        /// <summary>
        /// Depth-first, each control before its children, so controls in nested panels are found.
        /// </summary>
        static IEnumerable<Control> all_controls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in all_controls(control))
                    yield return child;
            }
        }

        /// <summary>
        /// The timeout fails the test through Assert rather than returning; the final DoEvents
        /// processes messages queued just as the condition became true.
        /// </summary>
        public static void Pump(Func<bool> until, int timeout_ms = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                Assert.That(watch.ElapsedMilliseconds, Is.LessThan(timeout_ms), "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static void Click(object form, string handler)
        {
            // A plain object as sender and empty args fit any (object, EventArgs) handler that
            // does not read its sender.
            Call(form, handler, new object(), EventArgs.Empty);
        }

        public static T Open<T>() where T : Form
        {
            // The most recently opened form of the type, or null if none is open.
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }
    }

    // Starts the stand-in web application from stubs/ on a free loopback port.
    public class StandIn : IDisposable
    {
        readonly Process process;
        public readonly string Url;

        public static string Folder
        {
            get
            {
                string root = TestContext.CurrentContext.TestDirectory;
                // Climbs from the test output folder until a parent holds stubs.
                while (!Directory.Exists(Path.Combine(root, "stubs")))
                    root = Path.GetDirectoryName(root);
                return Path.Combine(root, "stubs", "WebServer");
            }
        }

        public StandIn(string data_file = null)
        {
            // Port 0 lets the system choose a free port; the probe is stopped so the server can
            // bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string exe = Path.Combine(Folder, "bin", "Debug", "net48", "WebServer.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + (data_file == null ? "" : " \"" + data_file + "\""))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            ManualResetEvent started = new ManualResetEvent(false);
            process.OutputDataReceived += (s, e) => started.Set();
            process.BeginOutputReadLine();
            // Any output line counts as started; after 10 seconds without one the constructor
            // returns anyway.
            started.WaitOne(10000);
            // No scheme, matching what a user types into the web link field.
            Url = "127.0.0.1:" + port;
        }

        public void Dispose()
        {
            process.Kill();
        }
    }
}
