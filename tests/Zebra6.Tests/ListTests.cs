/*
 * Exercises FormKojinList, the person data list, against fixed test data. It checks which people
 * and history rows are shown, how the klist_items field list is edited through the item dialog and
 * saved per user, CSV output, and opening the maintenance form. Small helpers read grid codes,
 * column names, list box texts and admin's saved field list, so assertions compare joined strings.
 * Answer queues handlers for the dialogs a click will open, and Messages holds the message box
 * texts shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using Fenroza.com.Zebra6.EditData.KojinList;

namespace Zebra6.Tests
{
    /// <summary>
    /// 個人データ一覧 (全員・検索された人、履歴の出し方、表示項目の編集、CSV 出力、個人メンテ表示)
    /// </summary>
    public class ListTests : TestBase
    {
        /// <summary>
        /// admin's default display fields in order, as column names of the form table．field.
        /// </summary>
        private const string Columns = "個人．個人コード,個人．姓,個人．名,資格．資格名,配属．所属１,個人．性別";

        private static DataGridView Grid(Form f)
        {
            return Find<DataGridView>(f, "dataGridView1");
        }

        private static string Codes(DataGridView g)
        {
            // Lists the codes in grid order, one per row, so a person with several history rows
            // appears several times.
            return string.Join(",", g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["個人．個人コード"].Value));
        }

        private static DataGridViewRow Row(DataGridView g, string code)
        {
            // Single throws unless exactly one row has the code, so this helper is used only where
            // one row per person is expected.
            return g.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["個人．個人コード"].Value == code);
        }

        private static string Names(DataGridView g)
        {
            return string.Join(",", g.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
        }

        private static string Items(ListBox lb)
        {
            // GetItemText gives the text the list box shows for each item.
            return string.Join(",", lb.Items.Cast<object>().Select(lb.GetItemText));
        }

        private static object Saved()
        {
            // Writes each saved field as pos:table_no/field_no in pos order, for example "4:5/4".
            return Scalar("select string_agg(pos || ':' || table_no || '/' || field_no, ',' order by pos) from klist_items where user_id = :p0", "admin");
        }

        private static void Check(Form f, string radio)
        {
            Find<RadioButton>(f, radio).PerformClick();
            // DoEvents lets the radio button's handlers reload the grid before the test reads it.
            Application.DoEvents();
        }

        [Theory]
        [InlineData("radioButtonAll", "1001,1001,1001,1001,1002,1003,1004")]
        [InlineData("radioButtonSelect", "1002,1003")]
        public void ListShowsChosenFieldsOfEveryoneOrTheSearchedSortedByCode(string scope, string codes)
        {
            // 1004 にも資格があると、データベースは 1003 より先に 1004 を返す
            Scalar("insert into kshikaku (kojin_cd, eda, user_order, shikaku) values (:p0, 1, 1, :p1)", "1004", "TOEIC 公開テスト９００点");
            // The expected codes still put 1003 before 1004, so the grid sorts by code rather than
            // keeping the database order.
            FormKojinList f = Show(new FormKojinList());
            DataGridView g = Grid(f);

            Check(f, scope);

            // Everyone gives seven rows, four of them for 1001, one per history row combination;
            // the searched scope shows only 1002 and 1003.
            Assert.Equal(codes, Codes(g));
            Assert.Equal(Columns, Names(g));
            // Headers put table and field on two lines by replacing the full-width dot with a line
            // break.
            Assert.Equal(Columns.Replace("．", "\r\n"), string.Join(",", g.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)));
            Assert.Equal("1002,佐藤,花子,秘書検定,大阪支店,女性", string.Join(",", Row(g, "1002").Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
            // Column 2 is the given name, and freezing it also freezes the columns to its left, so
            // code, surname and given name stay in place while scrolling.
            Assert.True(g.Columns[2].Frozen);
            // 見出しは2行が収まる高さ、列はいちばん長い値が収まる幅
            Assert.True(g.ColumnHeadersHeight >= 2 * g.ColumnHeadersDefaultCellStyle.Font.Height, g.ColumnHeadersHeight.ToString());
            foreach (DataGridViewColumn c in g.Columns)
            {
                // Each cell's FormattedValue is measured with the grid font, so every column must
                // fit the longest text it shows.
                Assert.True(c.Width >= g.Rows.Cast<DataGridViewRow>().Max(r => TextRenderer.MeasureText(r.Cells[c.Index].FormattedValue.ToString(), g.Font).Width), c.Name);
            }
        }

        [Theory]
        [InlineData("radioButtonHistoryAll", 7, "簿記２級 大阪支店,簿記２級 本社,英検１級 大阪支店,英検１級 本社")]
        [InlineData("radioButtonHistoryFirst", 4, "英検１級 本社")]
        [InlineData("radioButtonHistoryLast", 4, "簿記２級 大阪支店")]
        public void HistoryModeKeepsEveryRowOrTheFirstOrLastByUserOrder(string mode, int rows, string of1001)
        {
            // 1001 の配属は並び順 1 が本社、2 が大阪支店。資格は並び順 1 が英検１級、2 が簿記２級 (枝番とは逆)
            Scalar("update khaizoku set haizoku1 = :p0 where kojin_cd = :p1 and user_order = :p2", 2, "1001", 2);
            // The update moves 1001's second department row to department 2, so its two department
            // rows and two qualification rows all differ.
            FormKojinList f = Show(new FormKojinList());
            DataGridView g = Grid(f);

            Check(f, mode);

            // History all keeps 2 × 2 = 4 rows for 1001 plus one for each of the three others, 7
            // in all; first or last keeps one row per person, 4 in all.
            Assert.Equal(rows, g.Rows.Count);
            // Ordinal ordering keeps the joined string the same under any culture.
            Assert.Equal(of1001, string.Join(",", g.Rows.Cast<DataGridViewRow>()
                .Where(r => (string)r.Cells["個人．個人コード"].Value == "1001")
                .Select(r => r.Cells["資格．資格名"].Value + " " + r.Cells["配属．所属１"].Value)
                .OrderBy(s => s, StringComparer.Ordinal)));
        }

        [Theory]
        [InlineData(3, 6, "1002", "支店営業部")]
        [InlineData(3, 7, "1002", "支店営業課")]
        [InlineData(6, 7, "1001", "配偶者")]
        [InlineData(2, 5, "1002", "大阪府大阪市北区梅田2-2")]
        public void EachKindOfFieldShowsItsNameAfterTheCodeColumnAddedInFront(int table_no, int field_no, string code, string shown)
        {
            // Only the one inserted field is left for admin.
            Scalar("delete from klist_items where user_id = :p0", "admin");
            Scalar("insert into klist_items (user_id, pos, table_no, field_no) values (:p0, 1, :p1, :p2)", "admin", table_no, field_no);

            DataGridView g = Grid(Show(new FormKojinList()));

            // The code column is added in front of the single chosen field, giving two columns.
            Assert.Equal(2, g.Columns.Count);
            Assert.Equal("個人．個人コード", g.Columns[0].Name);
            // Each table and field pair shows its looked-up name, not a stored code.
            Assert.Equal(shown, Row(g, code).Cells[1].Value);
        }

        [Fact]
        public void SetItemsAddsMovesAndRemovesFieldsAndOkSavesThem()
        {
            FormKojinList f = Show(new FormKojinList());
            Answer(d =>
            {
                ListBox left = Find<ListBox>(d, "listBoxLeft"), right = Find<ListBox>(d, "listBoxRight");
                // 住所．住所 is appended at index 6 and then moved up twice to index 4, ahead of
                // 配属．所属１.
                left.SelectedIndex = left.FindStringExact("住所．住所");
                Click(d, "buttonAdd");
                right.SelectedIndex = 6;
                Click(d, "buttonUp");
                Click(d, "buttonUp");
                right.SelectedIndex = right.FindStringExact("個人．性別");
                // Removing 個人．性別 leaves six fields.
                Click(d, "buttonRemove");
                Click(d, "buttonOk");
            });

            // buttonShowKlistItems opens the item dialog that the queued handler drives, and the
            // grid is rebuilt after OK.
            Click(f, "buttonShowKlistItems");

            // Stored positions 1 to 6 follow the edited order, with 住所．住所 saved as table 2, field
            // 5.
            Assert.Equal("1:1/1,2:1/2,3:1/3,4:5/4,5:2/5,6:3/5", Saved());
            Assert.Equal("個人．個人コード,個人．姓,個人．名,資格．資格名,住所．住所,配属．所属１", Names(Grid(f)));
        }

        [Fact]
        public void OkPutsCodeSurnameAndGivenNameFirstOnceEach()
        {
            FormKojinList f = Show(new FormKojinList());
            Answer(d =>
            {
                ListBox left = Find<ListBox>(d, "listBoxLeft"), right = Find<ListBox>(d, "listBoxRight");
                // Removing the surname, moving the given name to the end and adding the code again
                // leaves the code twice and the surname missing, as the next check shows.
                right.SelectedIndex = right.FindStringExact("個人．姓");
                Click(d, "buttonRemove");
                right.SelectedIndex = right.FindStringExact("個人．名");
                Click(d, "buttonDown");
                Click(d, "buttonDown");
                Click(d, "buttonDown");
                left.SelectedIndex = left.FindStringExact("個人．個人コード");
                Click(d, "buttonAdd");
                Assert.Equal("個人．個人コード,資格．資格名,配属．所属１,個人．性別,個人．名,個人．個人コード", Items(right));
                Click(d, "buttonOk");
            });

            Click(f, "buttonShowKlistItems");

            // After OK the code, surname and given name come first, once each: the surname is
            // added back as 1/2, the duplicate code is dropped, and 性別 is 1/8.
            Assert.Equal("1:1/1,2:1/2,3:1/3,4:5/4,5:3/5,6:1/8", Saved());
        }

        [Theory]
        [InlineData("buttonAdd", -1, "「表・項目名一覧」から選択して下さい")]
        [InlineData("buttonRemove", -1, "「表示項目」から削除したい項目をひとつ指定してください")]
        [InlineData("buttonUp", -1, "「表示項目」から入れ替えたい項目をひとつ指定してください")]
        [InlineData("buttonDown", -1, "「表示項目」から入れ替えたい項目をひとつ指定してください")]
        [InlineData("buttonUp", 0, null)]
        [InlineData("buttonDown", 5, null)]
        public void ItemButtonsWithoutAUsableSelectionChangeNothingAndCancelSavesNothing(string button, int selected, string message)
        {
            object before = Saved();
            FormKojinList f = Show(new FormKojinList());
            string items = null;
            Answer(d =>
            {
                ListBox right = Find<ListBox>(d, "listBoxRight");
                // With no left selection buttonAdd fails; a right selection of -1 makes the other
                // three buttons fail with their messages.
                Find<ListBox>(d, "listBoxLeft").SelectedIndex = -1;
                right.SelectedIndex = selected;
                Click(d, button);
                items = Items(right);
                Click(d, "buttonCancel");
            });
            // Up at the first row and Down at the last row show no message, so Ok is queued only
            // when a message box is expected.
            if (message != null)
            {
                Answer(Ok);
            }

            Click(f, "buttonShowKlistItems");

            // The right list is unchanged after each click, and Cancel leaves klist_items as it
            // was.
            Assert.Equal(Columns, items);
            Assert.Equal(message == null ? new string[0] : new[] { message }, Messages);
            Assert.Equal(before, Saved());
        }

        [Fact]
        public void CsvOutSavesTheGridHeadersAndRows()
        {
            FormKojinList f = Show(new FormKojinList());
            DataGridView g = Grid(f);
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "list-" + Guid.NewGuid())).FullName;
            string path = Path.Combine(dir, "list.csv");
            // Mono の保存の画面は前に開いたフォルダ (~/.mono/mwf_config) で開く。そこが無いと「保存」で注意の画面が開き、
            // 画像があると「保存」が縮小画像を作るスレッドを待ったまま止まるので、空のフォルダで開かせる
            Get<SaveFileDialog>(f, "saveFileDialog1").InitialDirectory = dir;
            // Mono の SaveFileDialog はモーダルな画面: ファイル名の欄に書いて「保存」(AcceptButton) を押す
            Answer(d =>
            {
                // The file name goes into the dialog's editable combo, found as the one with
                // DropDown style, and the accept button then saves.
                d.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)d.AcceptButton).PerformClick();
            });

            try
            {
                Click(f, "buttonCSVOut");

                // 行見出しの列が先頭の空欄になる。書き出しは Encoding.Default (ANSI コードページ)
                string[] expected = new[] { "," + Columns }
                    .Concat(g.Rows.Cast<DataGridViewRow>().Select(r => "," + string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))))
                    .Select(s => Encoding.Default.GetString(Encoding.Default.GetBytes(s)))
                    .ToArray();
                // One header line plus seven rows. Passing the expected text through
                // Encoding.Default drops any characters the ANSI code page cannot hold, the same
                // as the written file.
                Assert.Equal(8, expected.Length);
                Assert.Equal(expected, File.ReadAllLines(path, Encoding.Default));
                // Writing the CSV leaves the two-line header text on the grid.
                Assert.Equal("個人\r\n個人コード", g.Columns[0].HeaderText);
            }
            finally
            {
                // Deleting the whole folder removes the CSV as well.
                Directory.Delete(dir, true);
            }

            // 行の無い一覧は書き出さずにそう言う (保存の画面が開いたら取り消す)
            Scalar("delete from kensaku_kekka");
            // With kensaku_kekka emptied, the searched scope has no rows.
            f = Show(new FormKojinList());
            Check(f, "radioButtonSelect");
            // The handler cancels a save dialog, recognised by its combo box, and accepts anything
            // else, so the test ends either way; only the no-data message is expected.
            Answer(d => ((Button)(d.Controls.OfType<ComboBox>().Any() ? d.CancelButton : d.AcceptButton)).PerformClick());
            Click(f, "buttonCSVOut");
            Assert.Equal(new[] { "出力できるデータがありません" }, Messages);
        }

        [Theory]
        [InlineData("radioButtonAll", 6, "1004", false)]
        [InlineData("radioButtonSelect", 1, "1003", true)]
        public void MenteButtonOpensMaintenanceAtTheSelectedPerson(string scope, int row, string code, bool searched)
        {
            FormKojinList f = Show(new FormKojinList());
            DataGridView g = Grid(f);
            Check(f, scope);
            // In the everyone list rows 0 to 3 are 1001, so row 6 is 1004; in the searched list
            // row 1 is 1003.
            g.CurrentCell = g.Rows[row].Cells[1];
            string opened = null;
            bool kensaku = false;
            Answer(d =>
            {
                opened = Find<TextBox>(d, "textBoxKojinCd").Text;
                kensaku = Find<RadioButton>(d, "RBKensaku").Checked;
                d.Close();
            });

            // The maintenance form opens on the chosen person's code, with RBKensaku checked only
            // when the list was the searched one.
            Click(f, "buttonShowMente");

            Assert.Equal(code, opened);
            Assert.Equal(searched, kensaku);
            Assert.Empty(Messages);
        }

        [Theory]
        [InlineData(4, "1002")]
        [InlineData(-1, null)]
        public void DoubleClickOnARowOpensMaintenanceButOnTheHeaderDoesNot(int row, string code)
        {
            FormKojinList f = Show(new FormKojinList());
            DataGridView g = Grid(f);
            // In the header case a current cell is still set on row 0, so the check shows that the
            // header row itself is ignored.
            g.CurrentCell = g.Rows[Math.Max(row, 0)].Cells[1];
            string opened = null;
            if (row >= 0)
            {
                Answer(d => { opened = Find<TextBox>(d, "textBoxKojinCd").Text; d.Close(); });
            }

            // Mono の OnCellDoubleClick は見出し行 (-1) を受け付けないので、見出しは画面の処理に直接渡す
            DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(1, row);
            if (row >= 0)
            {
                // A data row goes through the grid's own double-click event, which reaches the
                // form's handler.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { e });
            }
            else
            {
                // The header row index -1 is passed straight to the form's handler; no form opens,
                // so opened stays null.
                typeof(FormKojinList).GetMethod("dataGridView1_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { g, e });
            }
            Application.DoEvents();

            Assert.Equal(code, opened);
        }

        [Theory]
        [InlineData(true, 0, "表示できるデータがありません")]
        [InlineData(false, 2, "表示したいデータを１件指定してください")]
        public void MenteButtonNeedsExactlyOneSelectedRow(bool no_items, int selected, string message)
        {
            if (no_items)
            {
                Scalar("delete from klist_items where user_id = :p0", "admin");
            }
            FormKojinList f = Show(new FormKojinList());
            DataGridView g = Grid(f);
            // Clearing the selection and then selecting the first rows leaves exactly that many
            // rows selected, 0 or 2.
            g.ClearSelection();
            foreach (DataGridViewRow r in g.Rows.Cast<DataGridViewRow>().Take(selected))
            {
                r.Selected = true;
            }
            Answer(Ok);

            Click(f, "buttonShowMente");

            Assert.Equal(new[] { message }, Messages);
            // With no saved fields the grid has no columns at all, not even the code column;
            // otherwise it has six.
            Assert.Equal(no_items ? 0 : 6, g.Columns.Count);
        }
    }
}
