using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NessusFilter.Tests
{
    /// <summary>
    /// Reflection, files and the configuration of the test run. The shipped link and regexp
    /// configurations are copied to a per-run ApplicationData folder, where ManageLinks and
    /// PluginIDParser find them (the test host's Application.StartupPath holds none).
    /// </summary>
    static class TS
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public static readonly string Out = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string root = Path.Combine(Path.GetTempPath(), "nessie-tests-" + Process.GetCurrentProcess().Id);
        static int tempCount;

        /// <summary>The "Nessie Viewer" folder under ApplicationData.</summary>
        public static readonly string UserConfigDir;

        static TS()
        {
            string appData = Path.Combine(root, "config");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            if (Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) != appData)
                throw new InvalidOperationException("ApplicationData does not follow XDG_CONFIG_HOME");
            UserConfigDir = Path.Combine(appData, "Nessie Viewer");
            Directory.CreateDirectory(UserConfigDir);
            foreach (string name in new[] { "config.np", "config_regexp.np" })
                File.Copy(Path.Combine(Out, name), Path.Combine(UserConfigDir, name), true);
            // The test host ends without clean-up: remove the folders of runs that are over.
            foreach (string old in Directory.GetDirectories(Path.GetTempPath(), "nessie-tests-*"))
            {
                if (int.TryParse(old.Substring(old.LastIndexOf('-') + 1), out int pid) && Running(pid))
                    continue;
                try { Directory.Delete(old, true); }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { }
            }
        }

        static bool Running(int pid)
        {
            try { return !Process.GetProcessById(pid).HasExited; }
            catch (ArgumentException) { return false; }
        }

        public static string Sample(string name) => Path.Combine(Out, "Samples", name);

        public static string TempDir()
        {
            string dir = Path.Combine(root, "t" + Interlocked.Increment(ref tempCount));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Write(string dir, string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Calls a (private) method, picking the overload by argument count.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            args = args ?? new object[] { null };
            MethodInfo m = target.GetType().GetMethods(Members).Single(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>Runs an event handler the way its menu item does, with no sender and no arguments.</summary>
        public static void Click(object target, string handler) => Call(target, handler, null, null);

        public static T Get<T>(object target, string field) => (T)target.GetType().GetField(field, Members).GetValue(target);

        public static void Set(object target, string field, object value) => target.GetType().GetField(field, Members).SetValue(target, value);

        /// <summary>An empty findings table with MainView's columns.</summary>
        public static DataTable Findings()
        {
            DataTable table = new DataTable();
            foreach (string column in new NessusParser().columnsName)
                table.Columns.Add(column);
            return table;
        }

        public static string Text(TextView view) => Get<RichTextBox>(view, "TextView_txbox").Text;

        public static IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        /// <summary>Pumps the message queue until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int timeoutMs = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                    throw new TimeoutException("condition not met in " + timeoutMs + " ms");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// A MainView, with a responder (a WinForms timer, so it runs inside modal loops too) for the
    /// modal windows the code opens: a file dialog gets the next path of FileAnswers typed in and
    /// confirmed; a message box is answered with the button MessageAnswer and its text kept for
    /// TakeMessages; another dialog goes to OnDialog (a progress window only when OnDialog is set:
    /// it closes by itself). A dialog it cannot answer is closed, so no test waits on one.
    /// Dispose closes the windows the session opened and fails the test on a message box not
    /// taken or a dialog not answered.
    /// </summary>
    sealed class Session : IDisposable
    {
        public readonly MainView Mv;
        public readonly Queue<string> FileAnswers = new Queue<string>();
        public string MessageAnswer = "OK";
        public Action<Form> OnDialog;
        readonly List<string> messages = new List<string>();
        readonly List<string> unexpected = new List<string>();
        readonly HashSet<Form> handled = new HashSet<Form>();
        readonly HashSet<Form> before;
        readonly System.Windows.Forms.Timer responder = new System.Windows.Forms.Timer { Interval = 50 };

        public Session()
        {
            before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Mv = new MainView();
            responder.Tick += (s, e) => Respond();
            responder.Start();
        }

        void Respond()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (before.Contains(form) || !form.Visible || handled.Contains(form) || (form is ProgressBar && OnDialog == null))
                    continue;
                handled.Add(form);
                try
                {
                    Answer(form);
                }
                catch (Exception e)
                {
                    // Thrown into the message loop, it would open a modal error window.
                    unexpected.Add("dialog '" + form.Text + "': " + e.Message);
                    form.Close();
                }
            }
        }

        void Answer(Form form)
        {
            switch (form.GetType().FullName)
            {
                case "System.Windows.Forms.MessageBox+MessageBoxForm":
                    messages.Add(TS.Get<string>(form, "msgbox_text"));
                    Button answer = TS.Controls(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == MessageAnswer);
                    if (answer != null) answer.PerformClick(); else form.Close();
                    break;
                case "System.Windows.Forms.CommonDialog+DialogForm":
                    if (FileAnswers.Count == 0)
                        throw new InvalidOperationException("no file queued");
                    Label label = TS.Controls(form).OfType<Label>().First(l => l.Text == "File name:");
                    TS.Controls(form).OfType<ComboBox>().OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text = FileAnswers.Dequeue();
                    TS.Controls(form).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                    break;
                default:
                    if (form.Modal && OnDialog == null)
                        throw new InvalidOperationException("no answer set");
                    if (form.Modal)
                        OnDialog(form);
                    break;
            }
        }

        public DataTable Table => TS.Get<DataTable>(Mv, "dTableReportItem");
        public DataView View => TS.Get<DataView>(Mv, "dataview_results");
        public DataGridView Grid => TS.Get<DataGridView>(Mv, "dataGridView1");
        public T Field<T>(string name) => TS.Get<T>(Mv, name);
        public void Click(string handler) => TS.Click(Mv, handler);
        public void Load(params string[] paths) => TS.Call(Mv, "openReportsFromPaths", (object)paths);

        /// <summary>The values of a column in the filtered view.</summary>
        public string[] Column(string name) => View.Cast<DataRowView>().Select(r => r[name].ToString()).ToArray();

        public List<TextView> TextViews => Field<ArrayList>("textViewFormsArray").Cast<TextView>().ToList();
        public string LastText => TS.Text(TextViews.Last());

        /// <summary>Makes the filtered row whose column holds value the current row.</summary>
        public void Select(string column, string value)
        {
            int row = Grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value).Index;
            Grid.CurrentCell = Grid[column, row];
        }

        /// <summary>Returns the message box texts seen so far and forgets them.</summary>
        public List<string> TakeMessages()
        {
            List<string> taken = messages.ToList();
            messages.Clear();
            return taken;
        }

        public void Dispose()
        {
            responder.Stop();
            responder.Dispose();
            IEnumerable<Form> views = Field<ArrayList>("textViewFormsArray").Cast<Form>().Concat(Field<ArrayList>("hostViewFormsArray").Cast<Form>());
            // Dispose, not Close: a closing text view whose text changed asks to save it.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).Concat(views).ToArray())
                form.Dispose();
            Mv.Dispose();
            unexpected.AddRange(messages.Select(m => "message box '" + m + "'"));
            if (unexpected.Count > 0)
                throw new Xunit.Sdk.XunitException("Unexpected: " + string.Join("; ", unexpected));
        }
    }
}
