using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FreeSQL.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: handlers are called by reflection, and the
    /// modal dialogs they open are answered in order from a queue. A dialog nobody expected is
    /// cancelled; every dialog's text is kept in Shown.
    /// </summary>
    static class Ui
    {
        public const string PgProvider = "Npgsql";
        public const string PgConnStr = "Server=127.0.0.1;Port=5432;Database=freesql;User ID=freesql;Password=freesql;";
        public const string MyProvider = "MySql.Data.MySqlClient";
        public const string MyConnStr = "Server=127.0.0.1;Port=3306;Database=freesql;User ID=freesql;Password=freesql;";

        public static List<string> Shown = new List<string>();
        /// <summary>
        /// What the program asked the desktop to open: tests/stand-ins/xdg-open writes it here.
        /// </summary>
        public static readonly string Opened = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "xdg-open.log");
        /// <summary>
        /// The folder of the files that tests pick in file dialogs: Mono's dialog lists the folder
        /// it opens in, and waits for ever on a named pipe such as the ones in the temp folder.
        /// It starts empty: image files left there by older runs make the dialog deadlock (GridTests).
        /// </summary>
        public static readonly string Dir = Empty(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "freesql-tests"));

        static string Empty(string dir)
        {
            if (System.IO.Directory.Exists(dir))
                System.IO.Directory.Delete(dir, true);
            return System.IO.Directory.CreateDirectory(dir).FullName;
        }
        static Queue<Action<Form>> answers = new Queue<Action<Form>>();
        static HashSet<Form> seen = new HashSet<Form>();
        [ThreadStatic] static Timer timer;

        public static void Answer(params Action<Form>[] replies)
        {
            foreach (Action<Form> r in replies)
                answers.Enqueue(r);
            if (timer == null)
            {
                timer = new Timer { Interval = 30 };
                timer.Tick += (s, e) => Tick();
                timer.Start();
            }
        }

        public static Action<Form> Reply(DialogResult r)
        {
            return f => f.DialogResult = r;
        }

        /// <summary>
        /// Runs on the dialog: sets it up, then presses the handler's button by name.
        /// </summary>
        public static Action<Form> Press(string handler, Action<Form> setUp = null)
        {
            return f => { if (setUp != null) setUp(f); Call(f, handler, f, EventArgs.Empty); };
        }

        /// <summary>
        /// Answers Mono's open or save dialog: types the path as the file name and presses the
        /// dialog's Open or Save button.
        /// </summary>
        public static Action<Form> PickFile(string path)
        {
            return f =>
            {
                Label label = f.Controls.OfType<Label>().First(l => l.Text == "File name:");
                f.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox))
                    .OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        static void Tick()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Modal || !f.Visible || seen.Contains(f))
                    continue;
                seen.Add(f);
                FieldInfo msg = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Shown.Add(msg != null ? (string)msg.GetValue(f) : f.Text);
                if (answers.Count > 0)
                {
                    // Run from the dialog's own loop, so that the timer answers what it opens.
                    Action<Form> reply = answers.Dequeue();
                    f.BeginInvoke((Action)(() => reply(f)));
                }
                else
                    f.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Clears what earlier tests left: answers not used and dialogs shown.
        /// </summary>
        public static void Reset()
        {
            answers.Clear();
            Shown.Clear();
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
        }

        public static object Click(object o, string handler)
        {
            return Call(o, handler, o, EventArgs.Empty);
        }

        /// <summary>
        /// The main window shown on a connection, as the program's start makes it.
        /// </summary>
        public static freeSQL.frmSQL Open(string provider = PgProvider, string connStr = PgConnStr, string mode = "-plus")
        {
            Reset();
            Answer();
            freeSQL.frmSQL f = new freeSQL.frmSQL(provider, connStr, mode);
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Runs SQL straight through the provider, for a test's own setup and checks.
        /// </summary>
        public static object Sql(string sql, string provider = PgProvider, string connStr = PgConnStr)
        {
            using (DbConnection cnt = DbProviderFactories.GetFactory(provider).CreateConnection())
            {
                cnt.ConnectionString = connStr;
                cnt.Open();
                DbCommand cmd = cnt.CreateCommand();
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }

        public static DataTable Grid(Form f)
        {
            return (DataTable)Get<BindingSource>(f, "bindingSource").DataSource;
        }

        public static string Status(Form f)
        {
            return Get<StatusStrip>(f, "statusBar").Items["statusLabel"].Text;
        }

        public static void Close(Form f)
        {
            Get<TextBox>(f, "sqlText").Text = "";
            f.Close();
            f.Dispose();
        }
    }
}
