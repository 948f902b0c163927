/*
 * Drives the personal-data maintenance screen against the reloaded sample database and asserts
 * both what the controls show and what lands in the tables. Each test opens the screen through
 * Show. Before clicking a button that opens a modal dialog, it queues that dialog's reply with
 * Answer, then reads the stored result back with Scalar or Count. Photos are stored as PostgreSQL
 * large objects, so the tests follow their oids through pg_largeobject_metadata as well as the
 * row. Detail dialogs for the history tabs are filled and checked from inside Answer callbacks
 * while they are modal.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Fenroza.com.Zebra6;
using Fenroza.com.Zebra6.EditData.KojinDataMente;
using Fenroza.com.Zebra6.UserControls;

namespace Zebra6.Tests
{
    /// <summary>
    /// 個人データメンテナンス (FormKojinDataMente と FormDetail)
    /// </summary>
    public class MaintenanceTests : TestBase
    {
        /// <summary>
        /// Show completes Load, so the first person is already on screen when this returns.
        /// </summary>
        private FormKojinDataMente Open()
        {
            return Show(new FormKojinDataMente());
        }

        private static string Code(Form f)
        {
            // The person code box shows which record is current, and every navigation assertion
            // reads it.
            return Find<TextBox>(f, "textBoxKojinCd").Text;
        }

        private static void SelectTab(Form f, string name)
        {
            // Changing SelectedTab raises the tab events, and DoEvents lets the form refresh its
            // list and button states before the caller asserts on them.
            Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, name);
            Application.DoEvents();
        }

        private static ListView List(Form f)
        {
            return Find<ListView>(f, "myListView");
        }

        private static string SaveImage(int width, int height)
        {
            // The width is part of the file name, so images of different widths in one test do not
            // overwrite each other.
            string file = Path.Combine(Path.GetTempPath(), "zebra6-face-" + width + ".png");
            using (Bitmap bmp = new Bitmap(width, height))
            {
                bmp.Save(file, ImageFormat.Png);
            }
            return file;
        }

        private static bool LargeObjectExists(object oid)
        {
            // Both sides are compared as bigint, so the check works whatever numeric type the
            // caller's oid value came back as.
            return Count("select count(*) from pg_largeobject_metadata where oid::bigint = :p0", Convert.ToInt64(oid)) > 0;
        }

        [Fact]
        public void BrowseMovesThroughThePersonsAndSeeksByCode()
        {
            FormKojinDataMente f = Open();
            // The administrator sees six tabs, and the lower-level test expects the last one to be
            // missing.
            Assert.Equal(new[] { "個人", "住所", "配属", "資格", "家族", "給与" },
                Find<TabControl>(f, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal("1001", Code(f));
            Assert.Equal("山田　太郎", Find<TextBox>(f, "textBoxShimei").Text);
            Assert.Equal("主任", Find<zComboBox>(f, "ZCB_syain_kubun").Selected_item_name);
            Assert.True(Find<RadioButton>(f, "RBMale").Checked);
            // The sample data holds four persons, shown as the total after the position box.
            Assert.Equal("/ 4", Find<Label>(f, "labelTotal").Text);

            Click(f, "buttonNext");
            Assert.Equal("1002", Code(f));
            Click(f, "buttonPrev");
            // From 1002, two presses of Prev end on 1001, so moving back from the first record
            // stays there.
            Click(f, "buttonPrev");
            Assert.Equal("1001", Code(f));

            // Position 9 exceeds the four records, and the screen lands on the last one, 1004.
            Find<TextBox>(f, "textBoxCurrPos").Text = "9";
            PressEnter(Find<TextBox>(f, "textBoxCurrPos"));
            Assert.Equal("1004", Code(f));

            Find<TextBox>(f, "textBoxKojinCd").Text = "1003";
            PressEnter(Find<TextBox>(f, "textBoxKojinCd"));
            Assert.Equal("1003", Code(f));
            // Seeking by code also updates the position box, because 1003 is the third record.
            Assert.Equal("3", Find<TextBox>(f, "textBoxCurrPos").Text);

            // The unknown code opens one message box, and Ok closes it while the record stays on
            // 1003.
            Answer(Ok);
            Find<TextBox>(f, "textBoxKojinCd").Text = "9999";
            PressEnter(Find<TextBox>(f, "textBoxKojinCd"));
            Assert.Equal(new[] { "見つかりませんでした。" }, Messages);
            Assert.Equal("1003", Code(f));

            // Checking this radio button limits the browsed set to a result of two persons while
            // keeping the current one.
            Find<RadioButton>(f, "RBKensaku").Checked = true;
            Application.DoEvents();
            Assert.Equal("/ 2", Find<Label>(f, "labelTotal").Text);
            Assert.Equal("1003", Code(f));
        }

        [Fact]
        public void LowerLevelSeesOnlyReadableTabsAndEditsOnlyWritableOnes()
        {
            // Logging in again here replaces the administrator login made by the base constructor.
            Program.Login("user3");
            FormKojinDataMente f = Open();

            // The salary tab is absent at this level.
            Assert.Equal(new[] { "個人", "住所", "配属", "資格", "家族" },
                Find<TabControl>(f, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
            // The buttons follow the permission of the selected tab: Add is refused on the
            // personal tab, Add and Delete are allowed on addresses, and Change is refused on the
            // assignment tab.
            Assert.False(Find<Button>(f, "buttonAdd").Enabled);
            SelectTab(f, "TPKAddr");
            Assert.True(Find<Button>(f, "buttonAdd").Enabled);
            Assert.True(Find<Button>(f, "buttonDelete").Enabled);
            SelectTab(f, "TPKHaizoku");
            Assert.False(Find<Button>(f, "buttonChange").Enabled);
        }

        [Fact]
        public void AddAPersonWithPhotoAndAgeFromKijyunbi()
        {
            FormKojinDataMente f = Open();
            // The answer fills the code dialog that Add opens with 2001 and confirms it, so it
            // must be queued before the click.
            Answer(d =>
            {
                Find<TextBox>(d, "textBoxKojinCd").Text = "2001";
                Click(d, "buttonOk");
            });
            Click(f, "buttonAdd");

            Find<zTextBox>(f, "ZTBSei").Text = "伊藤";
            Find<zTextBox>(f, "ZTBMei").Text = "健";
            Find<RadioButton>(f, "RBFemale").Checked = true;
            Find<DateTimePicker>(f, "ZTBBirthday").Value = new DateTime(1990, 1, 15);
            // Setting Value from code does not run validation, so OnValidated is raised by hand,
            // as a user leaving the field would trigger it.
            Raise(Find<DateTimePicker>(f, "ZTBBirthday"), "OnValidated", EventArgs.Empty);
            Find<zComboBox>(f, "ZCB_syain_kubun").Selected_item_no = 3;
            // The face box takes a file path, and saving reads the PNG from it.
            Find<TextBox>(f, "textBoxFace").Text = SaveImage(30, 40);
            Click(f, "buttonKMasterOK");

            Assert.Equal("2001", Code(f));
            Assert.Equal("伊藤　健", Find<TextBox>(f, "textBoxShimei").Text);
            Assert.Equal("/ 5", Find<Label>(f, "labelTotal").Text);
            // The values joined are age years, age months, sex and employee class: 36 and 2 are
            // derived from the birthday, 2 is the female button and 3 is the chosen class.
            Assert.Equal("36,2,2,3", Scalar("select concat_ws(',', ageyy, agemm, sex, syain_kubun) from kmaster where kojin_cd = '2001'"));
            // The photo became a large object whose oid is stored in image_face.
            Assert.True(LargeObjectExists(Scalar("select image_face from kmaster where kojin_cd = '2001'")));
            // The picture box shows the saved image at its original 30 by 40 size.
            Assert.Equal(new Size(30, 40), Find<PictureBox>(f, "pictureBoxFace").Image.Size);
            // Adding writes exactly one log entry naming the table, the action and the code.
            Assert.Equal(1, Count("select count(*) from user_log where koui = 'KMaster : add at 2001'"));

            // キャンセルすると、入力した値は捨てられ、登録されている人が表示しなおされる
            Answer(d =>
            {
                Find<TextBox>(d, "textBoxKojinCd").Text = "4000";
                Click(d, "buttonOk");
            });
            // A second Add with code 4000 followed by Cancel must store nothing and bring back the
            // values of 2001.
            Click(f, "buttonAdd");
            Find<zTextBox>(f, "ZTBSei").Text = "佐々木";
            Click(f, "buttonKMasterCancel");
            Assert.Equal("2001", Code(f));
            Assert.Equal("伊藤", Find<zTextBox>(f, "ZTBSei").Text);
        }

        [Fact]
        public void ChangeAPersonThenReplaceAndDeleteThePhoto()
        {
            // lo_from_bytea with oid 0 lets the server choose the oid; giving 1002 a photo lets
            // the test show later that editing 1001 leaves it alone.
            Scalar("update kmaster set image_face = lo_from_bytea(0, :p0) where kojin_cd = '1002'", File.ReadAllBytes(SaveImage(10, 10)));
            object other = Scalar("select image_face from kmaster where kojin_cd = '1002'");
            FormKojinDataMente f = Open();
            Click(f, "buttonChange");
            Find<zTextBox>(f, "ZTBMei").Text = "次郎";
            Find<DateTimePicker>(f, "ZTBJoinDate").Value = new DateTime(2016, 10, 1);
            Raise(Find<DateTimePicker>(f, "ZTBJoinDate"), "OnValidated", EventArgs.Empty);
            Find<TextBox>(f, "textBoxFace").Text = SaveImage(20, 20);
            // The screen starts on 1001, so this change applies to that person.
            Click(f, "buttonKMasterOK");
            object first = Scalar("select image_face from kmaster where kojin_cd = '1001'");
            // keizokuyy and keizokumm are derived from the join date once its validation has been
            // raised.
            Assert.Equal("次郎,9,6", Scalar("select concat_ws(',', mei, keizokuyy, keizokumm) from kmaster where kojin_cd = '1001'"));
            Assert.True(LargeObjectExists(first));

            Click(f, "buttonChange");
            Find<TextBox>(f, "textBoxFace").Text = SaveImage(50, 60);
            // Replacing the photo must unlink the previous large object, not only overwrite the
            // oid.
            Click(f, "buttonKMasterOK");
            Assert.False(LargeObjectExists(first));
            Assert.Equal(new Size(50, 60), Find<PictureBox>(f, "pictureBoxFace").Image.Size);

            Click(f, "buttonChange");
            Find<CheckBox>(f, "CBFaceDelete").Checked = true;
            Click(f, "buttonKMasterOK");
            // After the delete, image_face reads 0 and only the object of 1002 remains.
            Assert.Equal(0L, Count("select image_face::bigint from kmaster where kojin_cd = '1001'"));
            Assert.Equal(1L, Count("select count(*) from pg_largeobject_metadata"));
            Assert.Null(Find<PictureBox>(f, "pictureBoxFace").Image);
            Assert.Equal("次郎", Scalar("select mei from kmaster where kojin_cd = '1001'"));

            // 削除のチェックは次の修正に残らない: 別の人の写真はそのまま
            Click(f, "buttonNext");
            Click(f, "buttonChange");
            Find<zTextBox>(f, "ZTBRSei").Text = "SATOU";
            Click(f, "buttonKMasterOK");
            Assert.Equal("SATOU", Scalar("select rsei from kmaster where kojin_cd = '1002'"));
            // The oid of 1002 is unchanged and its object still exists.
            Assert.Equal(other, Scalar("select image_face from kmaster where kojin_cd = '1002'"));
            Assert.True(LargeObjectExists(other));
        }

        [Fact]
        public void DeleteRemovesThePersonFromEveryTableWithThePhoto()
        {
            // Three bytes are enough, because only the existence of the object is checked.
            Scalar("update kmaster set image_face = lo_from_bytea(0, :p0) where kojin_cd = '1001'", new byte[] { 1, 2, 3 });
            FormKojinDataMente f = Open();
            // Ok confirms the deletion prompt.
            Answer(Ok);
            Click(f, "buttonDelete");

            // Every per-person table is cleared for 1001, and the photo object goes with it.
            foreach (string table in new[] { "kmaster", "kaddr", "khaizoku", "kshikaku", "kkazoku", "kmoney" })
            {
                Assert.Equal(0L, Count("select count(*) from " + table + " where kojin_cd = '1001'"));
            }
            Assert.Equal(0L, Count("select count(*) from pg_largeobject_metadata"));
            Assert.Equal(3L, Count("select count(*) from kmaster"));
            Assert.Equal("/ 3", Find<Label>(f, "labelTotal").Text);
            // string_agg over all matching entries proves that exactly one delete was logged.
            Assert.Equal("KMaster : Delete at 1001", Scalar("select string_agg(koui, ',') from user_log where koui like 'KMaster : Delete%'"));

            // ひとつの表で削除が断られると、どの表の行も残る
            Scalar("create function zebra6_refuse() returns trigger language plpgsql as $$ begin raise exception 'refused'; end $$");
            Scalar("create trigger refuse before delete on kkazoku for each row execute procedure zebra6_refuse()");
            // 1002 needs a kkazoku row, or the trigger would never fire.
            Scalar("insert into kkazoku (kojin_cd, eda) values ('1002', 1)");
            try
            {
                Answer(Ok);
                // The exception escapes through PerformClick, and every table still holding the
                // row of 1002 shows that all the deletes were undone together.
                Assert.ThrowsAny<Exception>(() => Click(f, "buttonDelete"));
                Assert.Equal("1002", Code(f));
                foreach (string table in new[] { "kmaster", "kaddr", "khaizoku", "kshikaku", "kkazoku", "kmoney" })
                {
                    Assert.Equal(1L, Count("select count(*) from " + table + " where kojin_cd = '1002'"));
                }
            }
            finally
            {
                // cascade also drops the trigger that depends on the function.
                Scalar("drop function zebra6_refuse() cascade");
            }
        }

        [Fact]
        public void HistoryRowIsAddedChangedAndDeletedThroughFormDetail()
        {
            FormKojinDataMente f = Open();
            SelectTab(f, "TPKHaizoku");
            Assert.Equal(2, List(f).Items.Count);
            // Column 2 of the first row holds a date, and column 5 of the second row holds a unit
            // name.
            Assert.Equal("2005/04/01", List(f).Items[0].SubItems[2].Text);
            Assert.Equal("営業一課", List(f).Items[1].SubItems[5].Text);

            // The callback fills the detail dialog opened by Add with order, date, three unit
            // levels, movement kind and the yes/no panel, then saves with button2.
            Answer(d =>
            {
                Find<TextBox>(d, "ztbuser_order").Text = "3";
                Find<DateTimePicker>(d, "dtphatsureibi").Value = new DateTime(2020, 4, 1);
                // The unit combo boxes are named 0, 1 and 2 after their levels; choosing 2 at the
                // first level leaves one choice at the second, read through the same control as a
                // ComboBox.
                Find<zComboHaizoku>(d, "0").SetNo(2);
                Assert.Equal(new[] { "支店営業部" }, Find<ComboBox>(d, "1").Items.Cast<object>().Select(i => Find<ComboBox>(d, "1").GetItemText(i)));
                Find<zComboHaizoku>(d, "1").SetNo(21);
                Find<zComboHaizoku>(d, "2").SetNo(211);
                Find<zComboBox>(d, "zcbidou").Selected_item_no = 2;
                Find<zPanelYesNo>(d, "zplkennin").CheckYes = true;
                Click(d, "button2");
            });
            Click(f, "buttonAdd");
            // The new row gets eda 3 after the two existing rows, and kennin is stored as boolean
            // t.
            Assert.Equal("3,2020-04-01,2,21,211,2,t", Scalar("select concat_ws(',', user_order, hatsureibi, haizoku1, haizoku2, haizoku3, idou, kennin) from khaizoku where kojin_cd = '1001' and eda = 3"));
            Assert.Equal(3, List(f).Items.Count);

            // Change edits the selected list row, and its dialog opens loaded with that row's
            // values, which the callback checks before altering two of them.
            List(f).Items[2].Selected = true;
            Answer(d =>
            {
                Assert.Equal(211, Find<zComboHaizoku>(d, "2").Haizoku_no);
                Assert.Equal(2, Find<zComboBox>(d, "zcbidou").Selected_item_no);
                Assert.True(Find<zPanelYesNo>(d, "zplkennin").CheckYes);
                Find<zPanelYesNo>(d, "zplkennin").CheckYes = false;
                Find<zComboBox>(d, "zcbidou").Selected_item_no = 3;
                Click(d, "button2");
            });
            Click(f, "buttonChange");
            // Only idou and kennin changed, and haizoku3 keeps 211.
            Assert.Equal("3,f,211", Scalar("select concat_ws(',', idou, kennin, haizoku3) from khaizoku where kojin_cd = '1001' and eda = 3"));

            // The row is found by its text rather than its position, since the list is reloaded
            // after each save.
            List(f).Items.Cast<ListViewItem>().Single(i => i.Text == "3").Selected = true;
            Answer(Ok);
            Click(f, "buttonDelete");
            Assert.Equal(0L, Count("select count(*) from khaizoku where kojin_cd = '1001' and eda = 3"));
            Assert.Equal(2, List(f).Items.Count);
            // Add, change and delete each wrote one log entry ending in the code.
            Assert.Equal(3L, Count("select count(*) from user_log where koui like 'khaizoku : %1001'"));
        }

        [Fact]
        public void FamilyRowTakesSurnameAndAgeAndMoneyKeepsItsSeparators()
        {
            FormKojinDataMente f = Open();
            SelectTab(f, "TPKkazoku");
            Answer(d =>
            {
                // The family dialog starts with the person's surname and its kana copied in.
                Assert.Equal("山田", Find<zTextBox>(d, "ztbsei").Text);
                Assert.Equal("ヤマダ", Find<zTextBox>(d, "ztbksei").Text);
                Find<DateTimePicker>(d, "dtpbirthday").Value = new DateTime(2010, 2, 1);
                Raise(Find<DateTimePicker>(d, "dtpbirthday"), "OnValidated", EventArgs.Empty);
                // 16 years and 2 months follow from the birthday once validation is raised.
                Assert.Equal("16", Find<zTextBox>(d, "ztbageyy").Text);
                Assert.Equal("2", Find<zTextBox>(d, "ztbagemm").Text);
                Click(d, "button2");
            });
            Click(f, "buttonAdd");
            // eda 2 follows the existing family row, and -1 and f are what the untouched
            // relationship and cohabitation fields save.
            Assert.Equal("山田,16,2,-1,f", Scalar("select concat_ws(',', sei, ageyy, agemm, zokugara, doukyo) from kkazoku where kojin_cd = '1001' and eda = 2"));
            // user_order was left blank and is stored as null, not zero.
            Assert.Equal(DBNull.Value, Scalar("select user_order from kkazoku where kojin_cd = '1001' and eda = 2"));

            // 名称の無いコード項目 (続柄) は選ぶ欄が無く、値を入れずに保存する
            Scalar("delete from meisyou_master where table_no = 6");
            Answer(d =>
            {
                // With no names, the dialog creates no relationship combo box at all.
                Assert.Empty(d.Controls.Find("zcbzokugara", true));
                Find<zTextBox>(d, "ztbmei").Text = "次郎";
                Click(d, "button2");
            });
            Click(f, "buttonAdd");
            // concat writes null as empty, so the trailing comma shows that zokugara is null.
            Assert.Equal("次郎,", Scalar("select concat(mei, ',', zokugara) from kkazoku where kojin_cd = '1001' and eda = 3"));

            SelectTab(f, "TPKmoney");
            // The salary list shows amounts with thousands separators.
            Assert.Equal("300,000", List(f).Items[0].SubItems[3].Text);
            List(f).Items[0].Selected = true;
            Answer(d =>
            {
                // The dialog shows the same formatted value.
                Assert.Equal("300,000", Find<zTextBox>(d, "ztbkihonkyu").Text);
                Find<zTextBox>(d, "ztbteate").Text = "25,500";
                Click(d, "button2");
            });
            Click(f, "buttonChange");
            // The separators are removed before saving, so 300,000 and 25,500 are stored as plain
            // numbers.
            Assert.Equal("300000,25500", Scalar("select concat_ws(',', kihonkyu, teate) from kmoney where kojin_cd = '1001' and eda = 1"));
        }

        [Fact]
        public void NewCodeDialogRefusesAnEmptyAndATakenCode()
        {
            // The dialog is shown directly, not through the maintenance screen.
            FormNewKaiinCd d = new FormNewKaiinCd();
            DialogResult result = DialogResult.None;
            // Three answers are used in order: the dialog itself, then one Ok for each of the two
            // message boxes opened from inside the first answer.
            Answer(
                dlg =>
                {
                    // A single space counts as empty, and 1002 is a code that already exists.
                    Find<TextBox>(dlg, "textBoxKojinCd").Text = " ";
                    Click(dlg, "buttonOk");
                    Find<TextBox>(dlg, "textBoxKojinCd").Text = "1002";
                    Click(dlg, "buttonOk");
                    // Both refusals keep the dialog open, so only Cancel ends it.
                    Assert.True(dlg.Visible);
                    Click(dlg, "buttonCancel");
                },
                Ok,
                Ok);
            result = d.ShowDialog();

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal(new[] { "個人コードを入力してください", "その個人コードはすでに登録されています" }, Messages);
        }
    }
}
