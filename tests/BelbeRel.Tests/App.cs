using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelbeRel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelbeRel.Tests
{
    /// <summary>
    /// Starts the program once through Program.Main on its own UI thread; tests run their bodies
    /// on that thread and answer the modal windows the program opens.
    /// </summary>
    public class App : IDisposable
    {
        public static Form1 Form;
        public static string Dir = Path.Combine(Path.GetTempPath(), "belberel-tests");
        static Exception failure;
        static List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();
        Thread ui;

        public App()
        {
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
            // Fresh user settings: Mono keeps them under XDG_DATA_HOME.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Dir, "settings"));
            ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            while ((Form = Application.OpenForms.OfType<Form1>().FirstOrDefault()) == null || !Form.IsHandleCreated)
                Thread.Sleep(50);
        }

        /// <summary>
        /// Runs the body on the UI thread, then fails with what went wrong in a modal answer.
        /// </summary>
        public static void Run(Action body)
        {
            failure = null;
            IAsyncResult r = Form.BeginInvoke(new Action(() =>
            {
                try { body(); }
                finally { timers.ForEach(t => t.Dispose()); timers.Clear(); }
            }));
            Assert.True(r.AsyncWaitHandle.WaitOne(60000), "the UI thread did not finish");
            Form.EndInvoke(r);
            if (failure != null) throw new Exception("modal answer failed", failure);
        }

        /// <summary>
        /// Acts on the first visible form that matches, from inside the modal loop that shows it.
        /// </summary>
        public static void When(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer() { Interval = 50 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
                if (f == null) return;
                timer.Stop();
                try { act(f); }
                catch (Exception ex) { failure = ex; f.Close(); }
            };
            timer.Start();
        }

        public static void When<T>(Action<T> act) where T : Form
        {
            When(f => f is T, f => act((T)f));
        }

        /// <summary>Closes the next message box and hands its text to the caller.</summary>
        public static void WhenMessage(Action<string> read)
        {
            When(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                read((string)Field(f, "msgbox_text"));
                f.Close();
            });
        }

        /// <summary>
        /// Mono 6.8 cannot open a document with Process.Start ("Access denied"); the program shows
        /// that in a message box after the PDF is saved.
        /// </summary>
        public static void WhenPdfOpens()
        {
            WhenMessage(m => { });
        }

        /// <summary>Types a path into the next open or save dialog and confirms it.</summary>
        public static void AnswerFileDialog(string path)
        {
            When(f => f.GetType().Name == "DialogForm", f =>
            {
                object dialog = Field(f, "owner");
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
                ((Button)Field(dialog, "openSaveButton")).PerformClick();
            });
        }

        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static void Click(object form, string button)
        {
            ((Button)Field(form, button)).PerformClick();
        }

        /// <summary>
        /// Writes a plate export: one FAM and one ROX row per well, from "well|content|fam|rox".
        /// </summary>
        public static string Export(string name, params string[] wells)
        {
            List<string> lines = new List<string>() { "Well;Fluor;Target;Content;Ct" };
            foreach (string w in wells)
            {
                string[] v = w.Split('|');
                lines.Add(v[0] + ";FAM;BRAF;" + v[1] + ";" + v[2]);
                lines.Add(v[0] + ";ROX;IC;" + v[1] + ";" + v[3]);
            }
            string path = Path.Combine(Dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Loads an export through the window's button, in the given PCR type, on a blank layout
        /// (a well whose content has no option keeps the one it had).
        /// </summary>
        public static void Open(int pcrType, string exportPath)
        {
            Program.setBlankCells(Program.plateLayout.Keys.ToList());
            ((RadioButton)Field(Form, pcrType == 0 ? "qualityTypeRB" : "brafTypeRB")).Checked = true;
            AnswerFileDialog(exportPath);
            Click(Form, "openFileButton");
        }

        public static DataGridView Plate { get { return (DataGridView)Field(Form, "plateDataGridView"); } }

        public static List<string> Row(int i)
        {
            return Form.resultsDataGridView.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToList();
        }

        public void Dispose()
        {
            Form.Invoke(new Action(Form.Close));
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<App> { }
}
