using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
        private static Timer _Timer;
        private static readonly FieldInfo _Text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public static void Start()
        {
            Shown.Clear();
            Answer = DialogResult.Yes;
            OnForm = null;
            if (_Timer == null)
            {
                _Timer = new Timer { Interval = 30 };
                _Timer.Tick += Tick;
            }
            _Timer.Start();
        }

        private static void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Shown.Add((string)_Text.GetValue(f));
                    f.DialogResult = Answer;
                }
                else
                {
                    OnForm?.Invoke(f);
                    f.Close();
                }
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
}
