using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ReportKing.Tests
{
    // Runs the real forms on one UI thread, answers their message boxes and reads the database.
    static class Ui
    {
        // Runs the body on a UI thread of its own, with a fresh database saved as the program's data
        // path, and closes every form it left open.
        public static void Run(Action<string> body)
        {
            Exception failure = null;
            Thread t = new Thread(() =>
            {
                try
                {
                    string db = NewDatabase();
                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\schdem\", "datpath", db);
                    body(db);
                }
                catch (Exception ex) { failure = ex; }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (failure != null) throw new Exception("UI test failed", failure);
        }

        static string NewDatabase()
        {
            string path = Path.Combine(Path.GetTempPath(), "rk-" + Guid.NewGuid().ToString("N"), "Demofile.mdb");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Demofile.sql"));
            Sql(path, schema);
            return path;
        }

        public static DataTable Sql(string db, string sql, params object[] values)
        {
            using (SqliteConnection c = new SqliteConnection("Data Source=" + db))
            {
                c.Open();
                SqliteCommand cmd = new SqliteCommand(sql, c);
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@" + i, values[i]);
                DataTable t = new DataTable();
                using (IDataReader r = cmd.ExecuteReader()) t.Load(r);
                return t;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        // Logs in as the default user that the first log in makes, and gives the main menu.
        public static mainmenu LogIn()
        {
            login form = new login();
            form.Show();
            Find<TextBox>(form, "userId").Text = "demo";
            Find<TextBox>(form, "password").Text = "admin";
            Answer(() => Find<Button>(form, "btnLogin").PerformClick());
            return Open<mainmenu>();
        }

        public static T Click<T>(Form form, string button, params string[] answers) where T : Form
        {
            Answer(() => Find<Button>(form, button).PerformClick(), answers);
            return Open<T>();
        }

        // A user's click on a control, as Mono raises it: MouseDown, Click, MouseClick (never on a
        // ComboBox), then MouseUp.
        public static void MouseClick(Control control, int x = 5, int y = 5)
        {
            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            Raise(control, "OnMouseDown", press);
            Raise(control, "OnClick", EventArgs.Empty);
            if (!(control is ComboBox)) Raise(control, "OnMouseClick", press);
            Raise(control, "OnMouseUp", press);
        }

        // Raises one of the control's own events through its protected On... method.
        public static void Raise(Control control, string method, EventArgs args)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        // A user's click on a cell, where the grid shows it: the grid makes it the current cell and
        // raises CellClick.
        public static void ClickCell(DataGridView grid, int row, int column)
        {
            grid.Refresh();
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            MouseClick(grid, cell.X + 2, cell.Y + 2);
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        // Does the action and answers each message box it shows with the first of the given buttons
        // that the box has ("OK" where none of them is); returns the texts of the boxes.
        public static List<string> Answer(Action act, params string[] buttons)
        {
            List<string> said = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null || !f.Visible) continue;
                    List<Button> shown = f.Controls.OfType<Button>().ToList();
                    Button press = buttons.Concat(new[] { "OK" })
                        .Select(b => shown.FirstOrDefault(x => x.Text.Replace("&", "") == b))
                        .FirstOrDefault(x => x != null);
                    if (press == null) continue;
                    said.Add((string)text.GetValue(f));
                    press.PerformClick();
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return said;
        }
    }
}
