using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using TelreRo.Common.DAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VehicleManager.Tests
{
    /// <summary>
    /// Gives each test a new database file made from the program's script, and answers the modal
    /// dialogs the program opens.
    /// </summary>
    public abstract class TestSupport : IDisposable
    {
        // Dialog watchers still waiting when a test ends, stopped so they answer no later test.
        private static readonly List<Timer> watchers = new List<Timer>();

        protected TestSupport()
        {
            TelreRoDatabase.DatabaseFile = Path.Combine(Path.GetTempPath(), "vm-test-" + Guid.NewGuid().ToString("N") + ".db");
        }

        public void Dispose()
        {
            watchers.ForEach(watcher => watcher.Dispose());
            watchers.Clear();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            if (File.Exists(TelreRoDatabase.DatabaseFile))
            {
                File.SetAttributes(TelreRoDatabase.DatabaseFile, FileAttributes.Normal);
                File.Delete(TelreRoDatabase.DatabaseFile);
            }
        }

        protected static object Sql(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection(TelreRoDatabase.ConnectionString))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Once a form with this caption opens, runs the action on it; returns a function that
        /// tells whether it was seen.
        /// </summary>
        protected static Func<bool> WhenDialog(string caption, Action<Form> answer)
        {
            bool seen = false;
            Timer timer = new Timer { Interval = 50 };
            watchers.Add(timer);
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == caption && form.Visible);
                if (dialog != null)
                {
                    timer.Dispose();
                    seen = true;
                    answer(dialog);
                }
            };
            timer.Start();
            return () => seen;
        }

        protected static Func<bool> Answer(string caption, DialogResult result)
        {
            return WhenDialog(caption, dialog => dialog.DialogResult = result);
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        protected static void Click(Control parent, string toolStrip, string button)
        {
            // A click on a tool strip button raises the strip's ItemClicked.
            ToolStrip strip = Find<ToolStrip>(parent, toolStrip);
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(strip, new object[] { new ToolStripItemClickedEventArgs(strip.Items[button]) });
            Application.DoEvents();
        }

        protected static MainForm ShowMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
