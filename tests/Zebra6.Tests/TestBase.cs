/*
 * Sets up every test on one shared Npgsql connection in FormMain.GlobalCon, reloads schema and
 * sample data, and logs in. It then answers modal windows without a user. Answer queues callbacks,
 * and a 50 ms Windows Forms timer, started on demand, finds the newest visible modal form not yet
 * handled. The timer records any message box text and hands the form the next callback. Windows
 * with no callback are closed and listed in Unexpected, which Dispose requires to be empty. The
 * connection, login and open forms are global, so parallel runs are disabled for the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using Xunit;
using Fenroza.com.Zebra6;
using Fenroza.com.Zebra6.Properties;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zebra6.Tests
{
    /// <summary>
    /// テストの土台: 接続を開いて見本データを読み込みなおし、利用者でログインし、
    /// 開いたモーダルな画面 (MessageBox を含む) に Windows Forms のタイマーから順に応答します。
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        /// <summary>
        /// Callbacks wait here in the order their windows are expected to open.
        /// </summary>
        private readonly Queue<Action<Form>> FAnswers = new Queue<Action<Form>>();
        /// <summary>
        /// Remembers handled forms, so a window still open on a later tick is not answered twice.
        /// </summary>
        private readonly HashSet<Form> FSeen = new HashSet<Form>();
        private Timer FWatch;

        /// <summary>開いたメッセージボックスの文</summary>
        protected readonly List<string> Messages = new List<string>();

        /// <summary>応答を用意していなかったモーダルな画面 (閉じておく)</summary>
        protected readonly List<string> Unexpected = new List<string>();

        protected TestBase(string user_id = "admin")
        {
            Connect();
            LoadDb();
            Assert.True(Program.Login(user_id));
        }

        /// <summary>
        /// 応答のタイマーを、テストを流しているスレッドで動かします
        /// (Mono のタイマーは作ったスレッドのメッセージループでしか鳴らないため)。
        /// </summary>
        private void StartWatch()
        {
            // The timer is created once per test object, and only when a form is shown, answered
            // or clicked.
            if (FWatch == null)
            {
                FWatch = new Timer { Interval = 50 };
                FWatch.Tick += Watch;
                FWatch.Start();
            }
        }

        public virtual void Dispose()
        {
            FWatch?.Stop();
            // The list is copied first, because disposing forms removes them from OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
            Application.DoEvents();
            // Any window left unanswered or any failed callback fails the test here.
            Assert.Empty(Unexpected);
        }

        public static void Connect()
        {
            // An open connection is reused, so test instances do not reconnect each time.
            if (FormMain.GlobalCon == null || FormMain.GlobalCon.State != System.Data.ConnectionState.Open)
            {
                FormMain.GlobalCon = new NpgsqlConnection(Settings.Default.ConnectionString);
                FormMain.GlobalCon.Open();
            }
        }

        /// <summary>db/ のスキーマと見本データを読み込みなおします。</summary>
        public static void LoadDb()
        {
            foreach (string name in new[] { "schema.sql", "sample.sql" })
            {
                // Each script is sent whole as a single command.
                new NpgsqlCommand(File.ReadAllText(Path.Combine(Root, "db", name)), FormMain.GlobalCon).ExecuteNonQuery();
            }
        }

        /// <summary>リポジトリの最上位のフォルダ</summary>
        public static string Root
        {
            get
            {
                // AppDomain を使わないので BaseDirectory はテストのホストのフォルダ。テストのアセンブリからたどる
                string dir = Path.GetDirectoryName(typeof(TestBase).Assembly.Location);
                // Climbs the parent folders until one contains db/schema.sql.
                while (!File.Exists(Path.Combine(dir, "db", "schema.sql")))
                {
                    // TrimEnd removes a trailing slash, so that GetDirectoryName returns the
                    // parent and not the same folder.
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                }
                return dir;
            }
        }

        /// <summary>SQL を :p0, :p1 ... の引数付きで実行し、最初の値を返します。</summary>
        protected static object Scalar(string sql, params object[] values)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            for (int i = 0; i < values.Length; i++)
            {
                // The values bind to :p0, :p1 and so on in argument order.
                cmd.Parameters.AddWithValue("p" + i, values[i]);
            }
            return cmd.ExecuteScalar();
        }

        protected static long Count(string sql, params object[] values)
        {
            // Works for count(*) and for any other single numeric result.
            return Convert.ToInt64(Scalar(sql, values));
        }

        /// <summary>次に開くモーダルな画面に、開いた順に応答します。</summary>
        protected void Answer(params Action<Form>[] answers)
        {
            StartWatch();
            foreach (Action<Form> a in answers)
            {
                FAnswers.Enqueue(a);
            }
        }

        private void Watch(object sender, EventArgs e)
        {
            // LastOrDefault takes the most recently opened modal form, which is the innermost one
            // when dialogs nest.
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !FSeen.Contains(x));
            if (f == null)
            {
                return;
            }
            FSeen.Add(f);
            if (IsMessageBox(f))
            {
                Messages.Add(MessageText(f));
            }
            if (FAnswers.Count > 0)
            {
                // タイマーの外 (画面のメッセージループ) で応答する。応答中に開く画面にもタイマーが働くように
                Action<Form> answer = FAnswers.Dequeue();
                // The tick must return before the answer runs, because an answer may open another
                // modal whose loop still needs the timer; BeginInvoke queues the answer on the
                // form's loop.
                f.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        answer(f);
                    }
                    catch (Exception ex)
                    {
                        // A failing callback, such as an assert inside a dialog, is recorded and
                        // its window is closed, so the test does not hang.
                        Unexpected.Add(ex.ToString());
                        f.Close();
                    }
                }));
            }
            else
            {
                // With no callback left, the window's type, title and text are noted and the
                // window is closed.
                Unexpected.Add(f.GetType().Name + " " + f.Text + " " + MessageText(f));
                f.Close();
            }
        }

        private static bool IsMessageBox(Form f)
        {
            return f.GetType().Name == "MessageBoxForm";
        }

        private static string MessageText(Form f)
        {
            // msgbox_text is a private field of the message box form, and other forms give an
            // empty string.
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return fi == null ? "" : (string)fi.GetValue(f);
        }

        /// <summary>メッセージボックスの OK (または はい) を押す応答</summary>
        protected static void Ok(Form f)
        {
            ClickText(f, "OK");
        }

        /// <summary>メッセージボックスのキャンセルを押す応答</summary>
        protected static void Cancel(Form f)
        {
            ClickText(f, "Cancel");
        }

        protected static void ClickText(Control parent, string text)
        {
            // Only direct children are searched, and buttons are matched by their visible text.
            parent.Controls.Cast<Control>().OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        /// <summary>画面を表示して Load を済ませます。</summary>
        protected T Show<T>(T form) where T : Form
        {
            StartWatch();
            form.Show();
            // DoEvents lets Load and the first paint run before the caller looks at the controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>画面などの private なフィールドの値</summary>
        protected static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            // Single requires exactly one control with this name anywhere under parent.
            return (T)parent.Controls.Find(name, true).Single();
        }

        protected void Click(Control parent, string name)
        {
            StartWatch();
            // PerformClick runs the handler synchronously, so a modal window it opens returns only
            // after its answer closes it.
            Find<Button>(parent, name).PerformClick();
            Application.DoEvents();
        }

        /// <summary>コントロールの保護されたイベント発生メソッド (OnKeyDown など) を呼びます。</summary>
        protected static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up on Control, so it must be declared there, as OnKeyDown and
            // OnValidated are.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>テキストボックスで Enter キーを押します。</summary>
        protected static void PressEnter(Control control)
        {
            Raise(control, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }
    }
}
