using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PatrolCS;
using PatrolCS.DBUtility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PatrolCS.Tests
{
    /// <summary>
    /// Each test: its own folder, a database made from the shipped schema, its own sys.ini and
    /// stand-in reader folder; message boxes and dialogs are answered from a timer.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "patrolcs-" + Guid.NewGuid().ToString("N"));
        /// <summary>Texts of the message boxes shown, in order.</summary>
        protected readonly List<string> Messages = new List<string>();
        /// <summary>Answers for Yes/No boxes; Yes when empty.</summary>
        protected readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>Handles a modal dialog that is not a message box; it must close the dialog.</summary>
        protected Action<Form> OnDialog;
        private readonly HashSet<Form> handled = new HashSet<Form>();
        /// <summary>The first failure inside a dialog handler; the test fails with it.</summary>
        private Exception dialogError;

        protected TestBase(bool createDatabase = true)
        {
            Directory.CreateDirectory(Dir);
            DbHelper.DbPath = Path.Combine(Dir, "PatrolCS.db");
            PublicCS.SysFilePath = Path.Combine(Dir, "sys.ini");
            Environment.SetEnvironmentVariable("PATROL_DEVICE_DIR", Path.Combine(Dir, "device"));
            AnswerDialogs();
            Common.StatciDatacomHelper.DevicePath = Common.StatciDatacomHelper.DeviceNo = Common.StatciDatacomHelper.DeviceTypeNo = "";
            Common.StatciDatacomHelper.DeviceRouteID = Common.StatciDatacomHelper.DeviceRouteName = "";
            if (createDatabase)
            {
                DbHelper.ExecuteSql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PatrolCS.sql")));
                PublicCS.LoginUser = 1;
            }
        }

        /// <summary>The stand-in reader's folder.</summary>
        protected string DeviceDir { get { return Path.Combine(Dir, "device"); } }

        /// <summary>Attaches the stand-in reader with its ID and type number.</summary>
        protected void Attach(string type = "00000201", int id = 1234, bool gps = false)
        {
            DeviceFile("device.txt", "id=" + id, "type=" + type, "gps=" + (gps ? 1 : 0));
        }

        protected void DeviceFile(string name, params string[] lines)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(DeviceDir, name)));
            File.WriteAllLines(Path.Combine(DeviceDir, name), lines);
        }

        protected string[] DeviceLines(string name)
        {
            string file = Path.Combine(DeviceDir, name);
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        protected static void Sql(string sql) { DbHelper.ExecuteSql(sql); }
        protected static string Scalar(string sql) { object o = DbHelper.GetSingle(sql); return o == null ? null : o.ToString(); }
        protected static int Count(string sql) { return int.Parse(Scalar(sql)); }
        protected static string[] DbHelperList(string sql) { return DbHelper.Query(sql).Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray(); }

        private Timer timer;

        /// <summary>While the test runs, a timer answers message boxes and dialogs that a modal loop shows.</summary>
        private void AnswerDialogs()
        {
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || handled.Contains(f)) continue;
                    handled.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(f));
                        Button[] buttons = f.Controls.OfType<Button>().ToArray();
                        f.DialogResult = buttons.Length == 1 ? DialogResult.OK : Answers.Count > 0 ? Answers.Dequeue() : DialogResult.Yes;
                    }
                    else if (OnDialog != null)
                    {
                        Action<Form> handler = OnDialog;
                        f.BeginInvoke((Action)(() =>
                        {
                            try { handler(f); }
                            catch (Exception ex) { dialogError = dialogError ?? ex; f.Close(); }
                        }));
                    }
                    else f.Close();
                }
            };
            timer.Start();
        }

        /// <summary>A private field of a form (its controls).</summary>
        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Calls a private method of a form (a handler the designer wires to a timer or event).</summary>
        protected static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        public virtual void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Dispose();
            timer.Stop();
            timer.Dispose();
            if (dialogError != null) throw new Exception("dialog handler failed", dialogError);
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
