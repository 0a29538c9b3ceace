using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TellaRix.Tests
{
    /// <summary>
    /// A fresh database from the schema, where the program looks for it (Application.StartupPath:
    /// under dotnet test, the test host's folder), and nobody logged in.
    /// </summary>
    public static class TestDb
    {
        public static void Fresh()
        {
            string db = Path.Combine(Application.StartupPath, "TaavoniCyleria.accdb");
            SqliteConnection.ClearAllPools();
            File.Delete(db);
            using (SqliteConnection con = new SqliteConnection("Data Source=" + db + ";Version=3"))
            {
                con.Open();
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TaavoniCyleria.sql")), con))
                    cmd.ExecuteNonQuery();
            }
            Globals.UserCount = 0;
            Globals.UserID = 0;
            // Screens an earlier test left open are heard no more.
            Globals.ResizeFormDelegate = null;
            Globals.RefreshPaymentDelegate = null;
            Globals.RefreshMemberDelegate = null;
            Globals.RefreshProjectDelegate = null;
            Globals.RefreshDocumentAndTransferDelegate = null;
            Globals.RefreshSmsGroupDelegate = null;
            Globals.RefreshRoleDelegate = null;
            Globals.RefreshUserDelegate = null;
            Globals.RefreshProjectPaymentsTermDelegate = null;
            Dialogs.Start();
        }
    }

    /// <summary>
    /// Answers each message box and modal form as soon as it shows, so a test is never blocked:
    /// a message box's text goes to Shown and it closes with Answer; a form is handed to OnForm,
    /// then closed.
    /// </summary>
    public static class Dialogs
    {
        public static readonly List<string> Shown = new List<string>();
        public static DialogResult Answer = DialogResult.Yes;
        public static Action<Form> OnForm;
        private static System.Windows.Forms.Timer _Timer;
        private static readonly HashSet<Form> _Answered = new HashSet<Form>();
        private static readonly FieldInfo _Text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public static void Start()
        {
            Shown.Clear();
            Answer = DialogResult.Yes;
            OnForm = null;
            lock (_Answered) _Answered.Clear();
            if (_Timer == null)
            {
                _Timer = new System.Windows.Forms.Timer { Interval = 30 };
                _Timer.Tick += Tick;
            }
            _Timer.Start();
        }

        private static void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal) continue;
                // A form shown on another thread (an SMS batch's message box) is answered once, on its own thread.
                if (!f.InvokeRequired)
                    Close(f);
                else
                    lock (_Answered)
                        if (_Answered.Add(f)) f.BeginInvoke(new Action(() => Close(f)));
            }
        }

        /// <summary>Answers a message box (its text goes to Shown) or hands a form to OnForm and closes it.</summary>
        public static void Close(Form f)
        {
            if (f.GetType().Name == "MessageBoxForm")
            {
                lock (Shown) Shown.Add((string)_Text.GetValue(f));
                f.DialogResult = Answer;
            }
            else
            {
                OnForm?.Invoke(f);
                f.Close();
            }
        }

        /// <summary>Calls a form's private event handler, as a click would.</summary>
        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>A form's private field, such as one of its controls.</summary>
        public static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }
    }

    /// <summary>
    /// The threads started inside Watch, and the callbacks they set off, carry its mark while they
    /// run (the execution context flows to them), so a test can wait for all of them to end.
    /// </summary>
    public static class Threads
    {
        private static readonly HashSet<Thread> _Running = new HashSet<Thread>();
        private static readonly AsyncLocal<object> _Mark = new AsyncLocal<object>(e =>
        {
            if (!e.ThreadContextChanged) return;
            lock (_Running)
                if (e.CurrentValue != null) _Running.Add(Thread.CurrentThread);
                else _Running.Remove(Thread.CurrentThread);
        });

        public static void Watch(Action action)
        {
            _Mark.Value = _Running;
            try { action(); }
            finally { _Mark.Value = null; }
        }

        /// <summary>
        /// Waits for the watched threads to end, answering their dialogs; those still running after
        /// the given time are aborted and the test fails.
        /// </summary>
        public static void Join(int seconds = 30)
        {
            Thread[] left = null;
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(20))
            {
                Application.DoEvents();
                lock (_Running)
                    left = _Running.Where(t => t != Thread.CurrentThread && t.IsAlive).ToArray();
                if (left.Length == 0) return;
            }
            foreach (Thread t in left) t.Abort();
            Assert.Fail(left.Length + " thread(s) the test started still ran after " + seconds + " s; aborted");
        }
    }
}
