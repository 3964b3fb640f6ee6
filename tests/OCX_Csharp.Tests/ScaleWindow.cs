/*
 * Hosts one Form1 per test in its own temporary working directory, so the control's Scales folder
 * and the window's GetData files start empty, and offers lookup of controls by name, seeding and
 * reading of scale records, and a click-then-wait helper. The control posts its replies with
 * BeginInvoke, so every wait pumps the message loop with Application.DoEvents until the log
 * matches, a time limit passes or a handler has thrown. A handler's exception reaches
 * Application.ThreadException, is kept, and is rethrown from the pump to fail the test. The
 * working directory and the ThreadException handler belong to the whole process, which is why the
 * assembly runs its tests one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OCX_Csharp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OCX_Csharp.Tests
{
    /// <summary>
    /// Form1 as the program starts it, shown in a fresh working directory that holds GetData, with
    /// the seeded row selected; buttons are clicked by control name and the message loop is pumped
    /// until the job's last log line.
    /// </summary>
    public sealed class ScaleWindow : IDisposable
    {
        public const string Ip = "172.16.16.185";
        public readonly string Dir;
        readonly string m_oldDir = Environment.CurrentDirectory;
        readonly Form1 m_form;
        Exception m_error;

        public ScaleWindow()
        {
            Dir = Path.Combine(Path.GetTempPath(), "ocx-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Dir, "GetData"));
            // Set before Form1 is built, so the relative Scales and GetData paths resolve inside
            // this folder.
            Environment.CurrentDirectory = Dir;
            // CatchException sends handler exceptions to ThreadException, where OnError keeps
            // them.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += OnError;
            m_form = new Form1();
            m_form.Show();
            Grid.ClearSelection();
            Grid.Rows[0].Selected = true;
            // Gives the new form 200 ms of message handling; the condition is never true, so only
            // the time limit or an error ends it.
            Pump(() => false, 200);
        }

        void OnError(object sender, ThreadExceptionEventArgs e) { m_error = e.Exception; }

        /// <summary>
        /// Searches nested controls too; Single throws when the name is missing or appears twice.
        /// </summary>
        public T Find<T>(string name) where T : Control { return (T)m_form.Controls.Find(name, true).Single(); }
        public DataGridView Grid { get { return Find<DataGridView>("dgScaleInfo"); } }
        public string[] Log { get { return Find<ListBox>("ListBoxResult").Items.Cast<string>().ToArray(); } }
        public string Scale(string file) { return Path.Combine(Dir, "Scales", Ip, file); }
        public string GetData(string file) { return Path.Combine(Dir, "GetData", file); }

        public void Check(string name)
        {
            var radio = Find<Control>(name) as RadioButton;
            // A name that is neither a radio button nor a check box throws on the cast.
            if (radio != null) radio.Checked = true; else Find<CheckBox>(name).Checked = true;
        }

        /// <summary>Gives the scale records of a data type, as lines of its folder.</summary>
        public void Give(int dataType, params string[] records)
        {
            // Creates the scale's folder, which otherwise appears only when the control first
            // touches that scale.
            Directory.CreateDirectory(Path.GetDirectoryName(Scale("x")));
            File.WriteAllLines(Scale(dataType + ".txt"), records);
        }

        public string[] Records(int dataType)
        {
            string path = Scale(dataType + ".txt");
            // A data type with no file reads as no records, so tests can assert an empty or zero
            // count.
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        /// <summary>Clicks the button and pumps until the log's last line starts with done.</summary>
        public void Run(string button, string done = "Disconnected")
        {
            // The wait needs a line beyond this count, so a marker left by the previous job does
            // not end it at once.
            int before = Log.Length;
            Find<Button>(button).PerformClick();
            WaitFor(done, before);
        }

        public void WaitFor(string done, int after = 0)
        {
            // On timeout it returns without an error, and the test's own assertions then fail.
            Pump(() => Log.Length > after && Log.Last().StartsWith(done), 60000);
        }

        void Pump(Func<bool> until, int ms)
        {
            var watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < ms && m_error == null)
            {
                // The control's replies run only when the loop processes them, so without this no
                // event would arrive.
                Application.DoEvents();
                Thread.Sleep(1);
            }
            if (m_error != null) throw new Exception("Form1 failed", m_error);
        }

        public void Dispose()
        {
            // ThreadException is static, so the handler is removed before the next window adds its
            // own.
            Application.ThreadException -= OnError;
            m_form.Dispose();
            // The old directory is restored before deleting, and a folder that cannot be removed
            // is left rather than failing the test.
            Environment.CurrentDirectory = m_oldDir;
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
