/*
 * Drives several dialogs through TestBase helpers. Answer queues handlers for the forms and
 * message boxes that the next ShowDialog or Click opens, Messages collects the message texts, and
 * Scalar and Count read the database afterwards to check what was saved. The tests cover the table
 * access-level dialog, the department edit dialog, the saved-condition picker in open and delete
 * modes, the ClassLog write, CSV and delete routines, and pixel checks on zBarGraph drawing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;
using Fenroza.com.Zebra6;
using Fenroza.com.Zebra6.Daily.Kensaku;
using Fenroza.com.Zebra6.Kanrisya;
using Fenroza.com.Zebra6.Properties;
using Fenroza.com.Zebra6.UserControls;
using Fenroza.com.Zebra6.Utils;

namespace Zebra6.Tests
{
    /// <summary>
    /// 表レベルと配属の修正ダイアログ、条件式を開く画面、操作ログ、棒グラフ
    /// </summary>
    public class DialogTests : TestBase
    {
        /// <summary>
        /// The check box names follow the column order in LevelSql's array, so index i of a flag
        /// array means the same level in the dialog and in the database.
        /// </summary>
        private static readonly string[] Levels = { "cb2r", "cb2w", "cb3r", "cb3w", "cb4r", "cb4w", "cb5r", "cb5w" };

        private const string LevelSql =
            "select array[level_2_r, level_2_w, level_3_r, level_3_w, level_4_r, level_4_w, level_5_r, level_5_w] from info_table where table_no = :p0";

        /// <summary>
        /// Every entry gets the same user and terminal, so only the time and the action text differ
        /// between entries.
        /// </summary>
        private static void AddLog(DateTime at, string koui)
        {
            Scalar("insert into user_log (nichiji, user_id, tanmatsu, koui) values (:p0, 'user3', 'pc2', :p1)", at, koui);
        }

        private static object Logs()
        {
            // Joins the remaining actions oldest first, so the string shows both which entries
            // survived and their order.
            return Scalar("select string_agg(koui, ',' order by nichiji) from user_log");
        }

        [Fact]
        public void TableLevelDetailShowsFlagsAndOkSavesThem()
        {
            // Flags to tick in the dialog, in Levels order; index 6, cb5r, is the only level_5_r
            // flag set.
            bool[] saved = { false, true, true, false, false, true, true, false };
            string name = null;
            bool[] shown = null;
            FormTableLevelDetail dlg = new FormTableLevelDetail { Table_no = 5 };
            Answer(f =>
            {
                name = Find<TextBox>(f, "textBox_table_name").Text;
                shown = Levels.Select(n => Find<CheckBox>(f, n).Checked).ToArray();
                for (int i = 0; i < Levels.Length; i++)
                {
                    Find<CheckBox>(f, Levels[i]).Checked = saved[i];
                }
                Click(f, "buttonOk");
            });

            // ShowDialog returns only after the queued handler has read the flags, ticked the new
            // ones and pressed OK.
            Assert.Equal(DialogResult.OK, dlg.ShowDialog());

            Assert.Equal("資格", name);
            // These are the flags that table 5 holds before the test, as the dialog shows them on
            // opening.
            Assert.Equal(new[] { true, true, true, false, true, false, false, false }, shown);
            Assert.Equal(saved, (bool[])Scalar(LevelSql, 5));
            // Only one table has level_5_r set after the save, so the new flags went to table 5's
            // row alone.
            Assert.Equal(1, Count("select count(*) from info_table where level_5_r"));
        }

        [Fact]
        public void TableLevelDetailCancelSavesNothing()
        {
            FormTableLevelDetail dlg = new FormTableLevelDetail { Table_no = 2 };
            Answer(f =>
            {
                Find<CheckBox>(f, "cb2r").Checked = false;
                Find<CheckBox>(f, "cb5w").Checked = true;
                Click(f, "buttonCancel");
            });

            Assert.Equal(DialogResult.Cancel, dlg.ShowDialog());

            // Table 2's stored flags are unchanged by the two ticks made in the dialog before
            // Cancel.
            Assert.Equal(new[] { true, true, true, true, false, false, false, false }, (bool[])Scalar(LevelSql, 2));
        }

        [Fact]
        public void HaizokuChangeShowsDepartmentAndSavesTrimmed()
        {
            string[] shown = null;
            // ParentHaizokumei is shown in label1 inside 「」, as the first shown value proves.
            FormHaizokuChangeDialog dlg = new FormHaizokuChangeDialog { HaizokuNo = 2, ParentHaizokumei = "全社" };
            Answer(f =>
            {
                shown = new[] { "label1", "textBoxName", "textBoxAddr", "textBoxTel", "textBoxNaisen" }
                    .Select(n => Find<Control>(f, n).Text).ToArray();
                // The leading full-width space and the trailing half-width spaces are trimmed
                // before saving, as the stored values show.
                Find<TextBox>(f, "textBoxName").Text = "　大阪本部 ";
                Find<TextBox>(f, "textBoxAddr").Text = " 大阪府堺市1-1";
                Find<TextBox>(f, "textBoxTel").Text = "072-333-3333 ";
                Find<TextBox>(f, "textBoxNaisen").Text = " 300 ";
                Click(f, "buttonOk");
            });

            Assert.Equal(DialogResult.OK, dlg.ShowDialog());

            Assert.Equal(new[] { "「全社」", "大阪支店", "大阪府大阪市北区梅田1-1", "06-2222-2222", "200" }, shown);
            Assert.Equal("大阪本部|大阪府堺市1-1|072-333-3333|300",
                Scalar("select concat_ws('|', haizoku_name, haizoku_addr, haizoku_tel, haizoku_naisen) from haizoku_master where haizoku_no = :p0", 2));
            // Exactly one department row carries the new name, so no extra row was inserted.
            Assert.Equal(1, Count("select count(*) from haizoku_master where haizoku_name = :p0", "大阪本部"));
        }

        [Fact]
        public void HaizokuChangeRefusesEmptyName()
        {
            bool stayed = false;
            FormHaizokuChangeDialog dlg = new FormHaizokuChangeDialog { HaizokuNo = 11, ParentHaizokumei = "本社" };
            Answer(f =>
            {
                // A mix of half-width and full-width spaces counts as an empty name.
                Find<TextBox>(f, "textBoxName").Text = " 　";
                Click(f, "buttonOk");
                // The form is still visible after the refused OK; the second queued handler, Ok,
                // closes the warning.
                stayed = f.Visible;
                Click(f, "buttonCancel");
            }, Ok);

            Assert.Equal(DialogResult.Cancel, dlg.ShowDialog());

            Assert.True(stayed);
            Assert.Equal(new[] { "名称を設定してください" }, Messages);
            // Department 11 keeps its name.
            Assert.Equal("総務部", Scalar("select haizoku_name from haizoku_master where haizoku_no = :p0", 11));
        }

        [Fact]
        public void JyoukenOpenListsOwnAndSharedAndReturnsChoice()
        {
            string[] listed = null;
            FormJyoukenOpen dlg = new FormJyoukenOpen();
            Answer(f =>
            {
                ListView lv = Find<ListView>(f, "listView1");
                // Entries are read as number:name and sorted, so the check does not depend on list
                // order.
                listed = lv.Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.SubItems[1].Text).OrderBy(s => s).ToArray();
                lv.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "共有の条件").Selected = true;
                Click(f, "buttonOk");
            });

            Assert.Equal(DialogResult.OK, dlg.ShowDialog());

            // Only three of the four kensaku_master rows are offered here.
            Assert.Equal(new[] { "1:東京勤務", "2:共有の条件", "4:全社共有" }, listed);
            Assert.Equal(2, dlg.Kensaku_no);
            // Choosing a condition in open mode removes no row.
            Assert.Equal(4, Count("select count(*) from kensaku_master"));
        }

        [Fact]
        public void JyoukenOpenRefusesNoChoiceAndAsksBeforeDelete()
        {
            string[] labels = null;
            bool stayed = false;
            // Mode "delete" switches the title and the OK button text to the delete wording.
            FormJyoukenOpen dlg = new FormJyoukenOpen { Mode = "delete" };
            Answer(f =>
            {
                labels = new[] { f.Text, Find<Button>(f, "buttonOk").Text };
                // OK with nothing selected shows the choose-from-list message, which the first
                // queued Ok closes.
                Click(f, "buttonOk");
                Find<ListView>(f, "listView1").Items.Cast<ListViewItem>().Single(i => i.Text == "1").Selected = true;
                // The delete confirmation is answered by Cancel, so the form stays open and
                // Kensaku_no is still 0.
                Click(f, "buttonOk");
                stayed = f.Visible && dlg.Kensaku_no == 0;
                // A second OK repeats the confirmation; the last queued Ok accepts it and the
                // dialog closes with OK.
                Click(f, "buttonOk");
            }, Ok, Cancel, Ok);

            Assert.Equal(DialogResult.OK, dlg.ShowDialog());

            Assert.Equal(new[] { "条件式の削除", "削除" }, labels);
            Assert.Equal(new[] { "リストから選択してください", "指定された条件式を削除します", "指定された条件式を削除します" }, Messages);
            Assert.True(stayed);
            Assert.Equal(1, dlg.Kensaku_no);
            // The row count stays at four, so the dialog itself removes no row and only returns
            // the chosen number.
            Assert.Equal(4, Count("select count(*) from kensaku_master"));
        }

        [Fact]
        public void LogWriteAndCsvOutOldestFirst()
        {
            DateTime old = new DateTime(2026, 1, 2, 3, 4, 5);
            AddLog(old, "古い");
            string file = Path.GetTempFileName();
            try
            {
                // The CSV line for this entry ends with admin and the host name, so
                // Program.User_id is admin in these tests.
                ClassLog.Write(FormMain.GlobalCon, Program.User_id, Dns.GetHostName(), "更新");
                ClassLog.CSVOut(FormMain.GlobalCon, file);

                string[] lines = File.ReadAllLines(file);
                Assert.Equal(2, lines.Length);
                // Each CSV line is the time in the current culture's default DateTime text, then
                // the user, terminal and action, with the oldest entry first.
                Assert.Equal(old + ",user3,pc2,古い", lines[0]);
                Assert.EndsWith(",admin," + Dns.GetHostName() + ",更新", lines[1]);
                // The time of the entry is compared with now() because Write stamps the moment it
                // runs.
                Assert.Equal(1, Count("select count(*) from user_log where koui = :p0 and nichiji > now() - interval '1 minute'", "更新"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void LogDeleteIsInclusiveOfCutoff()
        {
            DateTime cut = new DateTime(2026, 4, 1);
            AddLog(cut.AddSeconds(-1), "before");
            // The three entries sit one second apart around the cutoff; only the later one
            // survives, so Delete removes entries at the cutoff as well as before it.
            AddLog(cut, "at");
            AddLog(cut.AddSeconds(1), "after");

            ClassLog.Delete(FormMain.GlobalCon, cut);

            Assert.Equal("after", Logs());
        }

        [Fact]
        public void LogDeleteAutoFollowsSetting()
        {
            DateTime today = DateTime.Today;
            AddLog(today.AddDays(-3), "a");
            AddLog(today.AddDays(-3).AddSeconds(1), "b");
            AddLog(today.AddDays(-2), "c");
            AddLog(today.AddDays(-1), "d");
            int saved = Settings.Default.LogDeleteAuto;
            try
            {
                // 0 turns automatic deletion off, so all four entries stay.
                Settings.Default.LogDeleteAuto = 0;
                ClassLog.DeleteAuto(FormMain.GlobalCon);
                Assert.Equal("a,b,c,d", Logs());

                // -3 cuts at midnight three days back: a, at exactly that moment, is removed, and
                // b, one second later, stays.
                Settings.Default.LogDeleteAuto = -3;
                ClassLog.DeleteAuto(FormMain.GlobalCon);
                Assert.Equal("b,c,d", Logs());

                // 2 cuts at midnight two days back, which removes b and c and keeps d from
                // yesterday.
                Settings.Default.LogDeleteAuto = 2;
                ClassLog.DeleteAuto(FormMain.GlobalCon);
                Assert.Equal("d", Logs());
            }
            finally
            {
                // Settings.Default is shared by the whole process, so the old value is restored
                // even when an assertion fails.
                Settings.Default.LogDeleteAuto = saved;
            }
        }

        [Fact]
        public void BarGraphPaintsRedBarsForTwoAxisPairs()
        {
            Bitmap Paint(string xaxis, string yaxis)
            {
                // 200 x 100 で値 3, 1, 2: 1 本ごとと値 1 あたりの長さは 45 と 22.5、原点は端から 10%
                zBarGraph g = new zBarGraph { Size = new Size(200, 100), Xaxis = xaxis, Yaxis = yaxis, DataArray = new ArrayList { 3f, 1f, 2f } };
                // DrawToBitmap renders the control off-screen, so its pixels can be read without
                // showing a form.
                Bitmap bmp = new Bitmap(200, 100);
                g.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 100));
                return bmp;
            }
            // Colours are compared as ARGB values because a pixel read back never equals the named
            // Color.Red under Color equality.
            bool Red(Bitmap b, float x, float y) => b.GetPixel((int)x, (int)y).ToArgb() == Color.Red.ToArgb();

            // R/B: 原点 (20, 10) から右へ並び、下へ伸びる
            Bitmap rb = Paint("R", "B");
            // R/B bars sit every 45 px from x = 20, so 20 + 45 × 1, 2 and 3 gives 65, 110 and 155.
            // Each bar ends at y = 10 + 22.5 × value, so the values 3, 1 and 2 end at 77.5, 32.5
            // and 55.
            float[] rbX = { 65, 110, 155 };
            float[] rbEnd = { 77.5f, 32.5f, 55 };
            // T/L: 原点 (180, 90) から上へ並び、左へ伸びる
            Bitmap tl = Paint("T", "L");
            // T/L swaps the axes: bars every 22.5 px up from y = 90 sit at 67.5, 45 and 22.5. Each
            // bar reaches x = 180 − 45 × value, which gives 45, 135 and 90.
            float[] tlY = { 67.5f, 45, 22.5f };
            float[] tlEnd = { 45, 135, 90 };
            for (int i = 0; i < 3; i++)
            {
                // Three pixels inside the end of each bar are red and three pixels past it are
                // not, so each bar stops at its value.
                Assert.True(Red(rb, rbX[i], rbEnd[i] - 3));
                Assert.False(Red(rb, rbX[i], rbEnd[i] + 3));
                Assert.True(Red(tl, tlEnd[i] + 3, tlY[i]));
                Assert.False(Red(tl, tlEnd[i] - 3, tlY[i]));
            }
            // Points in the gaps between bars are not red, so the gaps stay unpainted.
            Assert.False(Red(rb, 87, 20));
            Assert.False(Red(tl, 160, 56));
        }
    }
}
