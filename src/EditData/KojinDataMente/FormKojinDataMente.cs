/*
 * Keeps an in-memory list of people (every kmaster row, or the user's kensaku_kekka rows) and a
 * zero-based position in it, and shows that person's data for whichever tab is selected. The
 * master tab binds kmaster columns to its own fields. Every other tab is filled from a SELECT that
 * MakeSQL builds from info_field, shown in one shared ListView that moves to the selected tab.
 * Load must run in order: SetHyoumei puts each table_no into a tab's Tag, SetTabPages adds the
 * readable tabs, then the list is read and GetData shows the current position. CurrMode switches
 * between "browse", "add" and "change". Master edits are saved by the OK button through UpdateData
 * and then UpdateImage; other tabs are edited in FormDetail dialogs. All SQL runs on the shared
 * FormMain.GlobalCon.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using Fenroza.com.Zebra6.UserControls;
using Fenroza.com.Zebra6.Utils;
using Fenroza.com.Zebra6.Properties;

namespace Fenroza.com.Zebra6.EditData.KojinDataMente
{
  /// <summary>
  /// 個人データメンテナンスのフォーム
  /// </summary>
  public partial class FormKojinDataMente : Form
  {
    /// <summary>
    /// 表タブを保持
    /// </summary>
    private ArrayList tabs;

    //---- 以下、個人リストを操作する部分 ----
    //

    // 個人リスト
    private ArrayList FKojinList = new ArrayList();

    // 個人リストのカレントポジション
    private int FCurrPos;


    //---- 以下、表データを一覧表方式に表示する時のListView ----
    // 

    private ListView myListView;

    /// <summary>
    /// 個人番号
    /// </summary>
    private string FKojin_cd = "";
    /// <summary>
    /// 個人番号を受け取るプロパティ
    /// 画面表示前に設定すると、画面表示時にその個人番号のデータを表示する
    /// </summary>
    public string Kojin_cd
    {
      // Only stored here; Load reads it at its very end and passes it to SeekKojinList, so setting
      // it after the form has loaded changes nothing on screen.
      set { FKojin_cd = value; }
    }

    /// <summary>
    /// 現在の処理モード
    /// </summary>    
    private string FCurrMode = "browse";

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public FormKojinDataMente()
    {
      // Must run first because MyInitializeComponent uses the tab page fields created here and
      // clears them out of tabControl1.
      InitializeComponent();
      MyInitializeComponent();
    }

    /// <summary>
    /// 処理対象
    /// </summary>
    public string Target
    {
      // The CheckedChanged handlers that reload the list are attached only in Load, so setting
      // this before the form is shown just picks the query GetKojinList will use. Any value other
      // than "selected", including null, selects RBAll.
      set
      {
        if (value == "selected")
        {
          RBAll.Checked = false;
          RBKensaku.Checked = true;
        }
        else
        {
          RBAll.Checked = true;
          RBKensaku.Checked = false;
        }
      }
    }

    /// <summary>
    /// 閉じるボタン
    /// </summary>
    private void buttonClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// 初期化処理
    /// </summary>
    private void MyInitializeComponent()
    {
      // 一覧表表示用のコントロールを作っておく

      myListView = new ListView();

      // タブページをコントロールから削除しておく
      tabControl1.Controls.Clear();

      // コレクションにタブページを追加
      // 適時、現れたり現れなかったりするから

      tabs = new ArrayList();
      tabs.Add(TPKMaster);
      tabs.Add(TPKAddr);
      tabs.Add(TPKHaizoku);
      tabs.Add(TPKyakusyoku);
      tabs.Add(TPKshikaku);
      tabs.Add(TPKkazoku);
      tabs.Add(TPKmenkyo);
      tabs.Add(TPKgakureki);
      tabs.Add(TPKkenshin);
      tabs.Add(TPKbangou);
      tabs.Add(TPKshinkoku);
      tabs.Add(TPKkouka);
      tabs.Add(TPKmoney);
      tabs.Add(TPKFree1);
      tabs.Add(TPKFree2);
      tabs.Add(TPKFree3);
      tabs.Add(TPKFree4);
      tabs.Add(TPKFree5);
      tabs.Add(TPKFree6);
      tabs.Add(TPKFree7);
      tabs.Add(TPKFree8);
      tabs.Add(TPKCalc);

      myListView.Dock = DockStyle.Fill;
      myListView.Location = new Point(0, 0);
      myListView.Name = "myListView";
      myListView.Size = new Size(728, 387);
      myListView.TabIndex = 0;
      myListView.View = View.Details;
      myListView.FullRowSelect = true;
      
      // クリックした時にソートするイベントハンドラ
      myListView.ColumnClick += new ColumnClickEventHandler(myListView_ColumnClick);
    }

    /// <summary>
    /// クリックした時にソートするイベントハンドラ
    /// </summary>
    void myListView_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      // Assigning ListViewItemSorter makes the ListView re-sort its items at once with the new
      // comparer, so each header click sorts by that column index.
      myListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
    }

    /// <summary>
    /// 入社日を更新したときに、その人の勤続年数を取得する
    /// </summary>
    private void ZTBJoinDate_Validated(object sender, EventArgs e)
    {
      // 日付を解釈できるかどうか調べる（解釈できなければ 1900/01/01 を入れる

      try
      {
        // Value is already a DateTime, so the conversion normally succeeds; on failure the catch
        // stores ClassUtils.zMinDate instead.
        ZTBJoinDate.Value = Convert.ToDateTime(ZTBJoinDate.Value);
      }
      catch
      {
        ZTBJoinDate.Value = ClassUtils.zMinDate;
      }

      // 日付が範囲外なら勤続年数に0が入るだけ

      if (ZTBJoinDate.Value.Year == 1900)
        if (ZTBJoinDate.Value.Month == 1)
          if (ZTBJoinDate.Value.Day == 1)
          {
            // Only when year, month and day all pass the three checks is the date treated as
            // empty: tenure becomes 0 years 0 months and no query runs.
            ZTBKeizokuYY.Value = 0;
            ZTBKeizokuMM.Value = 0;
            return;
          }

      // PostgreSQL age(reference, joindate) gives the symbolic interval from the join date to this
      // user's kijyunbi row, and extract takes its whole years and remaining months. For example,
      // a reference date 5 years, 2 months and 17 days after joining gives year 5, month 2. If the
      // user has no kijyunbi row, the subquery is null and both columns come back null.
      string sql = @"select extract(year from age((select kijyunbi from kijyunbi where user_id = :user_id), :joindate)) as year, extract(month from age((select kijyunbi from kijyunbi where user_id = :user_id), :joindate)) as month";
      NpgsqlCommand comm = new NpgsqlCommand(sql, FormMain.GlobalCon);

      // :user_id appears twice in the SQL, but one named parameter serves both places.
      comm.Parameters.Add(new NpgsqlParameter("joindate", DbType.DateTime));
      comm.Parameters.Add(new NpgsqlParameter("user_id", DbType.String));

      comm.Parameters["joindate"].Value = ZTBJoinDate.Value;
      comm.Parameters["user_id"].Value = Program.User_id;

      // The reader is closed in finally so the shared connection is free for the next command even
      // if copying a value throws.
      NpgsqlDataReader dr = comm.ExecuteReader();
      try
      {
        while (dr.Read())
        {
          // One row is expected; if more arrived, the last would win.
          ZTBKeizokuYY.Value = dr["year"];
          ZTBKeizokuMM.Value = dr["month"];
        }
      }
      finally
      {
        dr.Close();
      }

    }

    /// <summary>
    /// 生年月日を更新したときに、その人の年齢を取得する
    /// </summary>
    private void ZTBBirthday_Validated(object sender, EventArgs e)
    {
      // 日付を解釈できるかどうか調べる（解釈できなければ 1900/01/01 を入れる

      try
      {
        // Unlike the join-date handler, this parses Text rather than Value.
        ZTBBirthday.Value = Convert.ToDateTime(ZTBBirthday.Text);
      }
      catch
      {
        // A failed parse falls back to zMinDate, which the check below treats as no birthday.
        ZTBBirthday.Value = ClassUtils.zMinDate;
      }

      // 入社日と同じく、1900/01/01 (未入力) なら年齢に0が入るだけ

      if (ZTBBirthday.Value == ClassUtils.zMinDate)
      {
        // Here the empty test compares against zMinDate directly rather than field by field;
        // either way the age becomes 0 years 0 months without a query.
        ZTBAgeYY.Value = 0;
        ZTBAgeMM.Value = 0;
        return;
      }

      // Same age() calculation as the join-date handler, measured from the birthday, so the age is
      // as of the user's kijyunbi date, not the current date.
      string sql = @"select extract(year from age((select kijyunbi from kijyunbi where user_id = :user_id), :birthday)) as year, extract(month from age((select kijyunbi from kijyunbi where user_id = :user_id), :birthday)) as month";
      NpgsqlCommand comm = new NpgsqlCommand(sql, FormMain.GlobalCon);

      comm.Parameters.Add(new NpgsqlParameter("birthday", DbType.DateTime));
      comm.Parameters.Add(new NpgsqlParameter("user_id", DbType.String));

      comm.Parameters["birthday"].Value = ZTBBirthday.Value;
      comm.Parameters["user_id"].Value = Program.User_id;

      NpgsqlDataReader dr = comm.ExecuteReader();
      try
      {
        while (dr.Read())
        {
          ZTBAgeYY.Value = dr["year"];
          ZTBAgeMM.Value = dr["month"];
        }
      }
      finally
      {
        dr.Close();
      }

    }

    //// 使用不可能だった時の処理

    private void NoUse()
    {
      // Only top-level controls are disabled; a disabled container also blocks its children, so
      // the tab control and all its contents become unusable.
      for (int i = 0; i < this.Controls.Count; i++)
      {
        this.Controls[i].Enabled = false;
      }
      // Re-enabled after the loop because the loop also disabled it, leaving Close as the only
      // working control.
      buttonClose.Enabled = true;
    }

    /// <summary>
    /// 個人リストを作る
    /// </summary>
    private void GetKojinList()
    {
      // Each entry is a Hashtable keyed by column name (kojin_cd, sei, mei); GetData and
      // SeekKojinList index into this list with FCurrPos.
      if (FKojinList != null)
        FKojinList.Clear();

      string sql = "";

      if (RBAll.Checked)
      {
        // In "all" mode every kmaster row is listed in kojin_cd order.
        sql = @"select kojin_cd, sei, mei from kmaster order by kojin_cd";
      }
      else
      if (RBKensaku.Checked)
      {
        // Search mode starts from this user's kensaku_kekka rows; the left outer join keeps codes
        // that have no kmaster row, and their sei and mei come back null.
        sql = @"select kensaku_kekka.kojin_cd, kmaster.sei, kmaster.mei from kensaku_kekka left outer join kmaster using (kojin_cd) where kensaku_kekka.user_id = :user_id order by kojin_cd";
      }

      NpgsqlCommand comm = new NpgsqlCommand(sql, FormMain.GlobalCon);
      // Bound in both modes, although only the search query contains :user_id.
      comm.Parameters.Add(new NpgsqlParameter("user_id", DbType.String));
      comm.Parameters["user_id"].Value = Program.User_id;

      NpgsqlDataReader dr = comm.ExecuteReader();
      try
      {
        while (dr.Read())
        {
          Hashtable ht = new Hashtable();
          for (int i = 0; i < dr.FieldCount; i++)
          {
            // Every value is stored as a string, so a null becomes "" and GetData can join sei and
            // mei without null checks.
            ht.Add(dr.GetName(i), dr[i].ToString());
          }
          FKojinList.Add(ht);
        }
      }
      finally
      {
        dr.Close();
      }

      // The total is shown as "/ N" next to textBoxCurrPos, which displays the 1-based position.
      labelTotal.Text = "/ " + FKojinList.Count.ToString();

      // Keeps FCurrPos a valid index after the list shrinks. For example, a list cut from 10 to 7
      // entries with FCurrPos 9 gives 6; an empty list gives -1, raised to 0.
      if (FCurrPos >= FKojinList.Count)
      {
        FCurrPos = FKojinList.Count - 1;
        if (FCurrPos < 0)
          FCurrPos = 0;
      }

    }

    /// <summary>
    /// zTextBox の ReadOnly を一括設定する
    /// </summary>
    /// <param name="flg"></param>
    private void ZTextBoxReadOnly(bool flg)
    {
      // Only direct children of TPKMaster are visited. DateTimePicker has no ReadOnly, so pickers
      // are disabled instead. The radio buttons inside panelSex and the two combos are not reached
      // by the loop and are switched below.
      for (int i = 0; i < TPKMaster.Controls.Count; i++)
      {
        if (TPKMaster.Controls[i] is zTextBox)
        {
          (TPKMaster.Controls[i] as zTextBox).ReadOnly = flg;
        }
        else if (TPKMaster.Controls[i] is DateTimePicker)
        {
          (TPKMaster.Controls[i] as DateTimePicker).Enabled = ! flg;
        }
      }
      panelSex.Enabled = !flg;
      ZCB_join_kubun.Enabled = ! flg;
      ZCB_syain_kubun.Enabled = !flg;
    }

    /// <summary>
    /// ボタン類の Enabled を一括設定する
    /// </summary>
    private void EnableButtons(bool flg)
    {
      // flg true is browse: navigation, Change, Delete and Close are on and OK/Cancel are off;
      // editing reverses this, so an edit must end with OK or Cancel. buttonAdd is left to
      // SetUpdateButtons.
      buttonChange.Enabled = flg;
      buttonDelete.Enabled = flg;
      buttonPrev.Enabled = flg;
      textBoxCurrPos.Enabled = flg;
      buttonNext.Enabled = flg;
      buttonKMasterOK.Enabled = ! flg;
      buttonKMasterCancel.Enabled = ! flg;
      buttonClose.Enabled = flg;
      // The face-image file box and delete check are shown only while editing, because UpdateImage
      // reads them only when OK is pressed.
      groupBox1.Visible = ! flg;
    }

    /// <summary>
    /// 表示モードを切り替える UI の制御をする
    /// </summary>
    private void CurrMode(string mode)
    {
      // A mode string other than these three changes nothing.
      if (mode == "browse")
      {
        FCurrMode = "browse";
        ZTextBoxReadOnly(true);
        textBoxShimei.ReadOnly = true;
        EnableButtons(true);
        // In browse the code box works as a search field (Enter calls SeekKojinList). While
        // editing it is read-only because UpdateData and UpdateImage use its text as the key.
        textBoxKojinCd.ReadOnly = false;
      }
      else
      if (mode == "add")
      {
        FCurrMode = "add";
        ZTextBoxReadOnly(false);
        EnableButtons(false);
        // Focus goes to ZTBSei, the field with TabIndex 0 on the master tab.
        ZTBSei.Focus();
        textBoxKojinCd.ReadOnly = true;
      }
      else
      if (mode == "change")
      {
        FCurrMode = "change";
        ZTextBoxReadOnly(false);
        EnableButtons(false);
        ZTBSei.Focus();
        textBoxKojinCd.ReadOnly = true;
      }
    }

    /// <summary>
    /// 項目名を info_field から取得する
    /// </summary>
    private void SetKoumokumei()
    {
      // The code label's caption comes from Program.KojinCdName rather than from info_field.
      labelKojin_no.Text = Program.KojinCdName;

      // 表示ラベルをinfo_fieldから取得する

      // マスタデータ用
      string sql = @"select name_j, name_e, ime_on from info_field where table_no = 1";
      NpgsqlCommand comm = new NpgsqlCommand(sql, FormMain.GlobalCon);

      NpgsqlDataReader dr = comm.ExecuteReader();
      try
      {
        while (dr.Read())
        {

          // Labels match "label_" + name_e exactly, and zTextBoxes match "ztb" + name_e ignoring
          // case. For example, name_e "ksei" renames label_ksei and may turn IME on for ZTBKSei.
          // Pickers and combos are not matched.
          for (int i = 0; i < TPKMaster.Controls.Count; i++)
          {
            if (TPKMaster.Controls[i] is Label)
            {
              if ((TPKMaster.Controls[i] as Label).Name == "label_" + dr["name_e"].ToString())
              {
                (TPKMaster.Controls[i] as Label).Text = dr["name_j"].ToString();
              }
            }
            else
              if (TPKMaster.Controls[i] is zTextBox)
              {
                if ((TPKMaster.Controls[i] as zTextBox).Name.ToLower() == ("ztb" + dr["name_e"].ToString()).ToLower())
                {
                  // ime_on can only switch IME on; false leaves the box as the designer set it.
                  if (Convert.ToBoolean(dr["ime_on"]))
                  {
                    (TPKMaster.Controls[i] as zTextBox).ImeMode = ImeMode.On;
                  }
                }
              }
          }

        }
      }
      finally
      {
        dr.Close();
      }

      // oid系サイズ
      sql = @"select name_e, width, height from info_field where data_type = 'oid'";
      comm = new NpgsqlCommand(sql, FormMain.GlobalCon);
      dr = comm.ExecuteReader();
      try
      {
        while (dr.Read())
        {
          // Of the oid fields, only image_face is used; it resizes pictureBoxFace to the width and
          // height stored in info_field.
          if (dr["name_e"].ToString() == "image_face")
          {
            pictureBoxFace.Size = new Size(Convert.ToInt32(dr["width"]), Convert.ToInt32(dr["height"]));
          }
        }
      }
      finally
      {
        dr.Close();
      }

    }

    //// 画面をクリアする

    private void ClearWindow()
    {
      //
      // zTextBoxとDateTimePickerのみをクリアする

      for (int i = 0; i < TPKMaster.Controls.Count; i++)
      {
        // Only zTextBoxes and DateTimePickers that sit directly on TPKMaster are reset. The
        // combos, the radio buttons and the face-file controls keep their state.
        if (TPKMaster.Controls[i] is zTextBox)
        {
          (TPKMaster.Controls[i] as zTextBox).Value = null;
        }
        else
          if (TPKMaster.Controls[i] is DateTimePicker)
          {
            (TPKMaster.Controls[i] as DateTimePicker).Value = ClassUtils.zMinDate;
          }
      }

      // コントロールとコントロールでないものを別個に明示的にクリア

      textBoxKojinCd.Text = "";
      textBoxShimei.Text = "";
      // The picture is cleared too, so a person without image_face shows no photo rather than the
      // previous person's.
      pictureBoxFace.Image = null;

    }

    //// 表示中のデータ取得用SQLを作る

    // table_no の定義は、ServerDB の info_table テーブルを参照
    private string MakeSQL(int table_no)
    {
      // Builds one select column per info_field row of the table, in field_no order; table_no 0 or
      // less returns an empty string.
      if (table_no > 0)
      {
        // Used as the FROM table and as the qualifier in every join condition below.
        string kobetsu_table = ClassKojinData.GetTableNameE(table_no);

        string s = "select ";
        string sql = "select name_e, sansyou_table, field_no, data_type from info_field where table_no = :table_no order by field_no";
        NpgsqlCommand comm = new NpgsqlCommand(sql, FormMain.GlobalCon);
        comm.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
        comm.Parameters["table_no"].Value = table_no;

        NpgsqlDataReader dr = comm.ExecuteReader();
        string recs = "";
        ArrayList joins = new ArrayList();

        try
        {
          while (dr.Read())
          {
            if (dr["sansyou_table"].ToString() == "meisyou_master")
            {

              // Lookup columns get their own alias san_<field_no>, so several lookups into
              // meisyou_master do not clash. For example, field_no 4 with name_e "k" adds
              // ",san_4.item_name as k,san_4.item_no as k_no" and a join matching item_no,
              // table_no and field_no 4.
              string join = " left outer join " + dr["sansyou_table"].ToString() + " san_" + dr["field_no"].ToString() + " on " +
                  "(" + kobetsu_table + "." + dr["name_e"].ToString() + " = san_" + dr["field_no"].ToString() + ".item_no and " +
                  "san_" + dr["field_no"].ToString() + ".table_no = " + table_no.ToString() + " and " +
                  "san_" + dr["field_no"].ToString() + ".field_no = " + dr["field_no"].ToString() + ") ";
              recs += ",san_" + dr["field_no"].ToString() + ".item_name as " + dr["name_e"].ToString() +
                      ",san_" + dr["field_no"].ToString() + ".item_no as " + dr["name_e"].ToString() + "_no ";

              joins.Add(join);
            }
            else
              if (dr["sansyou_table"].ToString() == "haizoku_master")
              {
                // The colon names here are plain text placeholders replaced with Replace before
                // the command is built, not Npgsql parameters; the result selects haizoku_name
                // under the field's own name.
                string join = " left outer join :sansyou_table san_:field_no on ( :table_name.:name_e = san_:field_no.haizoku_no )";
                join = join.Replace(":sansyou_table", "haizoku_master");
                join = join.Replace(":field_no", dr["field_no"].ToString());
                join = join.Replace(":table_name", kobetsu_table);
                join = join.Replace(":name_e", dr["name_e"].ToString());
                string rec = ",san_:field_no.haizoku_name as :name_e";
                rec = rec.Replace(":field_no", dr["field_no"].ToString());
                rec = rec.Replace(":name_e", dr["name_e"].ToString());
                recs += rec;
                joins.Add(join);
              }
              else
              if (dr["data_type"].ToString() == "boolean")
              {
                // Booleans are shown as ○ for true; false and null both fall to the else branch
                // and show ×.
                recs += ",case " + dr["name_e"].ToString() + " when true then '○' else '×' end as " + dr["name_e"].ToString();
              }
              else
              {
                recs += "," + dr["name_e"].ToString();
              }
          }
        }
        finally
        {
          dr.Close();
        }

        // Every branch adds a leading comma, and Substring(1) drops the first one.
        s = s + recs.Substring(1) + " from " + kobetsu_table;

        for (int i = 0; i < joins.Count; i++)
        {
          s += joins[i].ToString();
        }

        // :kojin_cd is the only real parameter left in the statement; GetData binds it.
        s += " where kojin_cd = :kojin_cd ";

        // Tables other than 1 are sorted by the field ClassKojinData names; table 1 gets no order
        // by clause.
        if (table_no != 1)
        {
          s += " order by " + ClassKojinData.GetOrderFieldNameE(table_no);
        }
        return s;
      }
      else
        return "";
    }

    //// 顔画像の切り替え

    private void GetImageFace(int oid)
    {
      //
      // 画像が入っていなかったら Image を Null にしておく

      if (oid == 0)
      {
        // oid 0 means no image; UpdateImage writes 0 when the image is deleted.
        pictureBoxFace.Image = null;
        return;
      }

      pictureBoxFace.Image = ClassKojinData.GetImageData(oid);

    }

    //// データを取得する

    private void GetData()
    {

      this.SuspendLayout();

      // Clearing first means a person with no row on this tab shows blank fields, not the previous
      // person's values.
      ClearWindow();

      // カレント位置表示

      if (FKojinList.Count > 0)
        textBoxCurrPos.Text = Convert.ToString(FCurrPos + 1);
      else
        textBoxCurrPos.Text = "0";

      // This null check comes after FKojinList.Count has already been read above, so FKojinList
      // must be created before GetData is first called. It is created with the form, because under
      // Mono adding the first tab page in Load already raises SelectedIndexChanged.
      if (FKojinList == null)
        return;
      if (FKojinList.Count == 0)
        return;

      // 個人リストから、表示する人のキーを取得

      Hashtable ht = (Hashtable)FKojinList[FCurrPos];
      // Name and code come from the in-memory list, not from the query below; sei and mei are
      // joined with a full-width space.
      textBoxKojinCd.Text = ht["kojin_cd"].ToString();
      textBoxShimei.Text = ht["sei"].ToString() + "　" + ht["mei"].ToString();

      // 該当するデータを取得

      myListView.Items.Clear();
      // myListView is shared by all list tabs, so its rows and headers are rebuilt on every call.
      myListView.Columns.Clear();

      string kojin_cd = ht["kojin_cd"].ToString();

      // The tab's Tag holds the table_no that SetHyoumei read from info_table.
      NpgsqlDataAdapter da = new NpgsqlDataAdapter(MakeSQL(Convert.ToInt32(tabControl1.SelectedTab.Tag)), FormMain.GlobalCon);
      da.SelectCommand.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
      da.SelectCommand.Parameters["kojin_cd"].Value = kojin_cd;

      DataSet ds = new DataSet();
      // On list tabs, the single myListView is then added to the selected tab; adding a control to
      // a new parent removes it from the old one, so it follows the selection.
      da.Fill(ds);


      // 一覧用のデータならListViewを置く

      if (tabControl1.SelectedTab != TPKMaster)
      {
        // 一覧用のListViewを置く
        tabControl1.SelectedTab.Controls.Add(myListView);

        // 個人番号はカラムを作らない
        foreach (DataColumn col in ds.Tables[0].Columns)
        {
          // Headers are made in the same column order the row loop uses, so each header lines up
          // with its value: eda becomes the item text and the rest become subitems.
          if (col.ColumnName != "kojin_cd")
          {
            ColumnHeader ch = new ColumnHeader();
            ch.Text = ClassKojinData.GetFieldNameJ((int)tabControl1.SelectedTab.Tag, col.ColumnName);
            myListView.Columns.Add(ch);
          }
        }
      }

      foreach (DataRow dr in ds.Tables[0].Rows)
      {
        // マスターデータならラベルやフィールドに該当データを表示する

        if (tabControl1.SelectedTab == TPKMaster)
        {
          // On the master tab each row overwrites the fields, so if several rows came back the
          // last one would be shown.
          ZTBSei.Value = dr["sei"].ToString();
          ZTBMei.Value = dr["mei"].ToString();
          ZTBKSei.Value = dr["ksei"].ToString();
          ZTBKMei.Value = dr["kmei"].ToString();
          ZTBRSei.Value = dr["rsei"].ToString();
          ZTBRMei.Value = dr["rmei"].ToString();
          ZTBBirthday.Value = ClassUtils.DateTimeVal(dr["birthday"]);
          ZTBAgeYY.Value = ClassUtils.Int32Val(dr["ageyy"]);
          ZTBAgeMM.Value = ClassUtils.Int32Val(dr["agemm"]);
          ZTBJoinDate.Value = ClassUtils.DateTimeVal(dr["joindate"]);
          ZTBKeizokuYY.Value = ClassUtils.Int32Val(dr["keizokuyy"]);
          ZTBKeizokuMM.Value = ClassUtils.Int32Val(dr["keizokumm"]);
          ZTBQuitDate.Value = ClassUtils.DateTimeVal(dr["quitdate"]);
          ZTBQuitReason.Value = dr["quitreason"].ToString();
          // The combos are selected by item name, while UpdateData saves them by Selected_item_no.
          ZCB_syain_kubun.Selected_item_name = dr["syain_kubun"].ToString();
          ZCB_join_kubun.Selected_item_name = dr["join_kubun"].ToString();
          ZTBMail.Value = dr["mail"].ToString();
          // Sex is matched by the shown names "男性" and "女性", while UpdateData writes it as the
          // number 1 or 2.
          if (dr["sex"].ToString() == "男性") RBMale.Checked = true; else if (dr["sex"].ToString() == "女性") RBFemale.Checked = true;

          //// 顔写真

          GetImageFace(ClassUtils.Int32Val(dr["image_face"]));

        }
        else
        {
          //// 一覧形式でデータを表示する

          //// 文字列の内容を数値に直したいものを作る。
          //// 社員区分と雇用形態は該当するマスター表から持ち出すけれども
          //// 給与と手当と賞与はどうしていいかわからないので、ハードコーディングする
          bool fConv = false;
          //給与台帳参照
          if (tabControl1.SelectedTab == TPKmoney) fConv = true;

          // seq is the position in the row and counts every column, including the skipped
          // kojin_cd, so dr[seq] stays aligned with col.
          ListViewItem li = null;
          bool first = false;
          int seq = 0;
          foreach (DataColumn col in ds.Tables[0].Columns)
          {
            if (col.ColumnName == "kojin_cd")
            {
              seq++;
              continue;
            }
            // eda という項目が来たら、それはリストビューアイテム
            // それ以外はサブアイテム

            if ((!first) && (col.ColumnName == "eda"))
            {
              // li is created only at the eda column, so a column other than kojin_cd must not
              // come before eda in the result.
              li = new ListViewItem(dr[seq].ToString());
              first = true;
            }
            else
            {
              // fConv is true only on TPKmoney and is passed on to ClassUtils.AutoFormat with the
              // column's type.
              li.SubItems.Add(ClassUtils.AutoFormat(dr[seq].ToString(), col.DataType, fConv));
            }

            seq += 1;

          }
          myListView.Items.Add(li);
        }

      }

      // 一覧表表示用のListViewのカラム幅を調整する

      foreach (ColumnHeader ch in myListView.Columns)
      {
        if (ch.Text == "")
        {
          // Width 0 hides a column whose header text is empty.
          ch.Width = 0;
        }
        else
        {
          // -2 sizes the column to fit the larger of its header and its contents.
          ch.Width = -2;
        }
      }

    }

    //// 編集ボタンの可否を、表とログインユーザーの組み合わせから決める

    private void SetUpdateButtons(int table_no)
    {

      // Decides Add, Change and Delete per table from the user level. It runs after every tab
      // change and at the end of Load, after CurrMode, so its result wins over EnableButtons
      // there.
      if (ClassKojinData.Writable(table_no, Program.User_level))
      {
        buttonAdd.Enabled = true;
        buttonChange.Enabled = true;
        buttonDelete.Enabled = true;
      }
      else
      {
        buttonAdd.Enabled = false;
        buttonChange.Enabled = false;
        buttonDelete.Enabled = false;
      }

    }

    //// 個人リストをあたって、個人番号を指定する

    private void SeekKojinList(string kojin_cd)
    {
      bool bFound = false;

      // Looks for an exact string match and stops at the first one.
      for (int i = 0; i < FKojinList.Count; i++)
      {
        Hashtable ht = (Hashtable)FKojinList[i];
        if (ht["kojin_cd"].ToString() == kojin_cd)
        {
          FCurrPos = i;
          GetData();
          bFound = true;
          break;
        }
      }
      if (!bFound)
      {
        MessageBox.Show("見つかりませんでした。");
        // On a miss FCurrPos is unchanged, and GetData also replaces the typed code with the
        // current person's.
        GetData();
      }
    }

    /// <summary>
    /// タブコントロールで選択されているタブが変わった時のイベントハンドラ
    /// </summary>
    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The same person is reloaded for the new tab, then the buttons are set from that tab's
      // permissions.
      GetData();
      SetUpdateButtons(Convert.ToInt32(tabControl1.SelectedTab.Tag));
    }

    private bool HasData()
    {
      // The row count is checked only when the GuideShowNext setting is "yes"; otherwise this
      // always returns true.
      if (Settings.Default.GuideShowNext == "yes")
      {
        string sql = "select count(*) from kmaster";
        NpgsqlCommand comm = new NpgsqlCommand(sql, FormMain.GlobalCon);
        int cnt = Convert.ToInt32(comm.ExecuteScalar());

        if (cnt > 0)
        {
          return true;
        }
        else
        {
          MessageBox.Show("まだ個人データが登録されていません\r\n" +
          "画面左下の「追加」ボタンをクリックして個人データを追加してください。", "ガイド",
            MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return false;
        }
      }
      else
      {
        return true;
      }
    }

    /// <summary>
    /// フォームのロードのイベントハンドラ
    /// </summary>
    private void FormKojinDataMente_Load(object sender, EventArgs e)
    {

      // Handlers are attached here rather than in the designer, so Target set before showing the
      // form does not fire them.
      tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
      RBKensaku.CheckedChanged += new EventHandler(RBAll_CheckedChanged);
      RBAll.CheckedChanged += new EventHandler(RBAll_CheckedChanged);

      // Must come before SetTabPages, which reads the Tag values set here.
      SetHyoumei();

      // 使用できる表があるか調べて、つながったタブページだけコントロールに登録する。

      if (SetTabPages() == 0)
      {
        MessageBox.Show("表示できる表がありません\r\nZebra6 の管理者に連絡して閲覧できる表を設定してください");
        // With no usable tab the list is never read and only Close stays active.
        NoUse();
        return;
      }

      // Showing the form here makes the HasData message box appear over it; Load uses HasData only
      // for that message.
      this.Visible = true;

      // 個人番号登録がひとつもなかったらメッセージを出す

      HasData();

      // 個人リストを読み込む
      FKojinList = new ArrayList();

      // 社員区分と雇用形態をコンボボックスに流し込む
      ZCB_syain_kubun.Init(1, 17);
      ZCB_join_kubun.Init(1, 18);


      // The list must be filled before GetData, which reads FKojinList[FCurrPos].
      GetKojinList();

      // Selecting the tab can raise SelectedIndexChanged and call GetData; the explicit calls
      // below make the final state independent of that.
      tabControl1.SelectedTab = TPKMaster;
      CurrMode("browse");
      SetKoumokumei();
      GetData();

      SetUpdateButtons(Convert.ToInt32(tabControl1.SelectedTab.Tag));

      // もし、個人番号が指定されていたら
      // その人のデータを表示する

      if (FKojin_cd != "")
      {
        // Runs last so the list and the master tab are ready; an unknown code shows the not-found
        // message.
        SeekKojinList(FKojin_cd);
      }

    }

    //// 表名表示

    private void SetHyoumei()
    {

      // タブページの表示名とtag値を定義書から取得し、
      // Text、Tag値にそれぞれセットする
      //
      // table_noをTag値に

      string sql = @"select table_no, name_j, name_e from info_table";
      NpgsqlCommand comm = new NpgsqlCommand(sql, FormMain.GlobalCon);

      NpgsqlDataReader dr = comm.ExecuteReader();
      try
      {
        while (dr.Read())
        {

          // タブページをひとつずつ定義書のどこに当たるかを調べる

          foreach (TabPage tp in tabs)
          {
            // Only the tab name is lowercased, so name_e must be lowercase to match; for example,
            // "kmaster" matches TPKMaster. A tab with no matching row keeps its designer text and
            // a null Tag, which Convert.ToInt32 reads as 0.
            if (tp.Name.ToLower() == ("tp" + dr["name_e"].ToString()))
            {
              tp.Text = dr["name_j"].ToString();
              tp.Tag = ClassUtils.Int32Val(dr["table_no"]);
              break;
            }
          }

        }
      }
      finally
      {
        dr.Close();
      }

    }

    /// <summary>
    /// 使用できる表があるか調べて、つながったタブページだけコントロールに登録する。
    /// </summary>
    private int SetTabPages()
    {
      // Tabs are added in the fixed order of the tabs list, whatever order info_table returns, and
      // only if their table is both in use and readable at this user level.
      foreach (TabPage tp in tabs)
      {
        if (ClassKojinData.UseTable(Convert.ToInt32(tp.Tag)))
          if (ClassKojinData.Readable(Convert.ToInt32(tp.Tag), Program.User_level))
            tabControl1.Controls.Add(tp);
      }
      // tabControl1 was emptied in MyInitializeComponent, so this is the number of tabs just
      // added.
      return tabControl1.Controls.Count;
    }

    /// <summary>
    /// 顔写真のファイル名の .. ボタン
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
      if (openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        // Only the path is stored; the file is checked when OK is pressed and read in UpdateImage.
        textBoxFace.Text = openFileDialog1.FileName;
      }
    }

    //// 追加

    private void buttonAdd_Click(object sender, EventArgs e)
    {
      // Face controls are reset so a file picked during an earlier edit is not saved with this
      // one.
      textBoxFace.Text = "";
      CBFaceDelete.Checked = false;

      CurrMode("add");

      // 個人リストの場合
      if (tabControl1.SelectedTab == TPKMaster)
      {
        // On the master tab the new code comes from FormNewKaiinCd; cancelling returns to browse
        // without changing anything.
        using (FormNewKaiinCd frm = new FormNewKaiinCd())
        {
          if (frm.ShowDialog() == DialogResult.Cancel)
          {
            CurrMode("browse");
            return;
          }
          // The fields are cleared after the dialog, and the new code is placed in the read-only
          // code box that UpdateData uses as the key for the insert.
          ClearWindow();
          textBoxKojinCd.Text = frm.Kojin_cd;
        }
      }
      else
        // 一覧表の場合
        {

          // On list tabs FormDetail does the add itself for the current person; the form returns
          // to browse whatever the dialog result and then reloads the list.
          using (FormDetail frm = new FormDetail())
          {
            frm.Table_no = (int)tabControl1.SelectedTab.Tag;
            frm.Mode = "add";
            frm.Kojin_cd = textBoxKojinCd.Text;
            frm.ShowDialog();
            CurrMode("browse");
          }

          GetData();
        }
    }

    //// データを更新する

    private void UpdateData()
    {
      // Only the master tab is written here; other tabs are written by FormDetail.
      string sql = "";

      // マスターデータ画面なら update文をたてる
      if (tabControl1.SelectedTab == TPKMaster)
      {
        if (FCurrMode == "add")
        {
          // "add" inserts a new kmaster row, and "change" updates the row whose kojin_cd is in the
          // code box.
          sql = @"insert into kmaster ( kojin_cd, sei, mei, ksei, kmei, rsei, rmei, sex, birthday, ageyy, agemm, joindate, keizokuyy, keizokumm, quitdate, quitreason, syain_kubun, join_kubun, mail ) values ( :kojin_cd, :sei, :mei, :ksei, :kmei, :rsei, :rmei, :sex, :birthday, :ageyy, :agemm, :joindate, :keizokuyy, :keizokumm, :quitdate, :quitreason, :syain_kubun, :join_kubun, :mail ) ";
        }
        else
        {
          if (FCurrMode == "change")
          {
            sql = @"update kmaster set sei = :sei, mei = :mei, ksei = :ksei, kmei = :kmei, rsei = :rsei, rmei = :rmei, sex = :sex, birthday = :birthday, ageyy = :ageyy, agemm = :agemm, joindate = :joindate, keizokuyy = :keizokuyy, keizokumm = :keizokumm, quitdate = :quitdate, quitreason = :quitreason, syain_kubun = :syain_kubun, join_kubun = :join_kubun, mail = :mail where kojin_cd = :kojin_cd ";
          }
        }

        NpgsqlCommand comm = new NpgsqlCommand(sql, FormMain.GlobalCon);

        // Parameters are bound by name, so their order here need not follow the SQL.
        comm.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
        comm.Parameters.Add(new NpgsqlParameter("sei", DbType.String));
        comm.Parameters.Add(new NpgsqlParameter("mei", DbType.String));
        comm.Parameters.Add(new NpgsqlParameter("ksei", DbType.String));
        comm.Parameters.Add(new NpgsqlParameter("kmei", DbType.String));
        comm.Parameters.Add(new NpgsqlParameter("rsei", DbType.String));
        comm.Parameters.Add(new NpgsqlParameter("rmei", DbType.String));
        comm.Parameters.Add(new NpgsqlParameter("sex", DbType.Int32));
        comm.Parameters.Add(new NpgsqlParameter("birthday", DbType.DateTime));
        comm.Parameters.Add(new NpgsqlParameter("ageyy", DbType.Int32));
        comm.Parameters.Add(new NpgsqlParameter("agemm", DbType.Int32));
        comm.Parameters.Add(new NpgsqlParameter("joindate", DbType.DateTime));
        comm.Parameters.Add(new NpgsqlParameter("keizokuyy", DbType.Int32));
        comm.Parameters.Add(new NpgsqlParameter("keizokumm", DbType.Int32));
        comm.Parameters.Add(new NpgsqlParameter("quitdate", DbType.DateTime));
        comm.Parameters.Add(new NpgsqlParameter("quitreason", DbType.String));
        comm.Parameters.Add(new NpgsqlParameter("syain_kubun", DbType.Int32));
        comm.Parameters.Add(new NpgsqlParameter("join_kubun", DbType.Int32));
        comm.Parameters.Add(new NpgsqlParameter("mail", DbType.String));

        comm.Parameters["kojin_cd"].Value = textBoxKojinCd.Text;
        comm.Parameters["sei"].Value = ZTBSei.Value;
        comm.Parameters["mei"].Value = ZTBMei.Value;
        comm.Parameters["ksei"].Value = ZTBKSei.Value;
        comm.Parameters["kmei"].Value = ZTBKMei.Value;
        comm.Parameters["rsei"].Value = ZTBRSei.Value;
        comm.Parameters["rmei"].Value = ZTBRMei.Value;
        // RBMale checked stores 1; any other state, including neither button checked, stores 2.
        if (RBMale.Checked)
          comm.Parameters["sex"].Value = 1;
        else
          comm.Parameters["sex"].Value = 2;

        comm.Parameters["birthday"].Value = ZTBBirthday.Value;
        comm.Parameters["ageyy"].Value = ZTBAgeYY.Value;
        comm.Parameters["agemm"].Value = ZTBAgeMM.Value;
        comm.Parameters["joindate"].Value = ZTBJoinDate.Value;
        comm.Parameters["keizokuyy"].Value = ZTBKeizokuYY.Value;
        comm.Parameters["keizokumm"].Value = ZTBKeizokuMM.Value;
        comm.Parameters["quitdate"].Value = ZTBQuitDate.Value;
        comm.Parameters["quitreason"].Value = ZTBQuitReason.Value;
        // The designer starts both combos at Selected_item_no -1.
        comm.Parameters["syain_kubun"].Value = ZCB_syain_kubun.Selected_item_no;
        comm.Parameters["join_kubun"].Value = ZCB_join_kubun.Selected_item_no;
        comm.Parameters["mail"].Value = ZTBMail.Value;

        comm.ExecuteNonQuery();
      }
    }

    //// 顔写真を更新する

    private void UpdateImage()
    {
      //
      // イメージファイルが記載されていないか「登録してるイメージの削除」がチェックされていなければ
      // なんもしない

      if (textBoxFace.Text == "" && ! CBFaceDelete.Checked) return;

      //
      // 既存のイメージを全削除する

      ClassKojinData.DeleteImageFace(textBoxKojinCd.Text);

      // 画像が指定されていたら、oidをとって書き込む

      int oid = 0;

      // The old image is already deleted at this point, so the new one replaces it; with the
      // delete box checked, no new object is written.
      if (! CBFaceDelete.Checked) {
        // oid データの書き込みには、トランザクションが必要
        NpgsqlTransaction trn = FormMain.GlobalCon.BeginTransaction();
        LargeObjectManager lom = new LargeObjectManager(FormMain.GlobalCon);
        oid = lom.Create(LargeObjectManager.READWRITE);
        LargeObject lo = lom.Open(oid, LargeObjectManager.READWRITE);

        // The whole file is read into memory and written to the large object in one call.
        FileStream fs = File.OpenRead(textBoxFace.Text);
        byte[] b = new byte[fs.Length];
        fs.Read(b, 0, (int)fs.Length);
        fs.Close();

        lo.Write(b);
        lo.Close();
        // The commit covers only the large-object write; the kmaster update below runs outside
        // this transaction.
        trn.Commit();
      }
      else
      {
        // 顔画像を削除するのでoidは0とする

        oid = 0;
      }

      // 個人番号に対して、書き込んだoidを記録する
      
      string sql = "update kmaster set image_face = :image_face where kojin_cd = :kojin_cd";
      NpgsqlCommand comm = new NpgsqlCommand(sql, FormMain.GlobalCon);
      comm.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
      comm.Parameters.Add(new NpgsqlParameter("image_face", DbType.Int32));
      comm.Parameters["kojin_cd"].Value = textBoxKojinCd.Text;
      // oid is 0 when the delete box is checked, and GetImageFace treats oid 0 as no image.
      comm.Parameters["image_face"].Value = oid;
      comm.ExecuteNonQuery();


    }

    //// コントロールのキャンセルボタン

    private void buttonKMasterCancel_Click(object sender, EventArgs e)
    {
      // Reloading from the database discards the edits; after a cancelled add, the current list
      // entry is shown again.
      CurrMode("browse");
      GetData();
    }

    //// コントロールのOKボタン

    private void buttonKMasterOK_Click(object sender, EventArgs e)
    {
      // 顔写真ファイルが指定されているけれど
      // そのファイルが無い時は処理を終了

      if (textBoxFace.Text != "")
      {
        // Checked before any write, so a missing file leaves the record unchanged.
        if (!File.Exists(textBoxFace.Text))
        {
          MessageBox.Show("イメージファイルが見つかりません");
          return;
        }
      }

      // 登録する個人番号を覚えておく

      string kojin_cd = textBoxKojinCd.Text;

      // それぞれの処理を実行

      UpdateData();

      // Runs after UpdateData so that, on an add, the kmaster row exists when image_face is
      // updated.
      UpdateImage();

      // 操作ログに記録

      ClassLog.Write(FormMain.GlobalCon, Program.User_id, Dns.GetHostName(),
        "KMaster : " + FCurrMode + " at " + kojin_cd);

      // 個人リストを作りなおす

      GetKojinList();
      // The list is rebuilt so a newly inserted person appears in kojin_cd order, and
      // SeekKojinList then moves to the saved code.
      CurrMode("browse");
      SeekKojinList(kojin_cd);

    }

    //// 修正

    private void buttonChange_Click(object sender, EventArgs e)
    {
      textBoxFace.Text = "";
      CBFaceDelete.Checked = false;

      // 個人リストの場合
      if (tabControl1.SelectedTab == TPKMaster)
      {
        // Master-tab changes are made in place and saved by the OK button.
        CurrMode("change");
        return;
      }

      // 一覧表の場合

      if (myListView.SelectedItems.Count > 0)
      {

        // "change" mode disables navigation and Close while the dialog is open.
        CurrMode("change");

        using (FormDetail frm = new FormDetail())
        {
          frm.Table_no = (int)tabControl1.SelectedTab.Tag;
          frm.Mode = "change";
          frm.Kojin_cd = textBoxKojinCd.Text;
          // The item text is the eda column, so it identifies the selected row for FormDetail.
          frm.Eda = Convert.ToInt32(myListView.SelectedItems[0].SubItems[0].Text);
          frm.ShowDialog();

          GetData();
          CurrMode("browse");
        }
      }
      else
      {
        MessageBox.Show("一覧から選択してください");
      }
    }

    //// 検索欄でのキー判定

    private void textBoxKojinCd_KeyDown(object sender, KeyEventArgs e)
    {
      // Enter searches the list for the typed code.
      if (e.KeyCode == Keys.Return)
        SeekKojinList(textBoxKojinCd.Text);

    }

    //// 次の人へ

    private void buttonNext_Click(object sender, EventArgs e)
    {
      // Stops at the last entry instead of wrapping; with an empty list the position stays 0.
      FCurrPos++;
      if (FCurrPos >= FKojinList.Count)
      {
        FCurrPos = FKojinList.Count - 1;
        if (FCurrPos < 0)
          FCurrPos = 0;
      }
      GetData();
    }

    //// 前の人へ

    private void buttonPrev_Click(object sender, EventArgs e)
    {
      // Stops at the first entry instead of wrapping.
      FCurrPos--;
      if (FCurrPos < 0)
        FCurrPos = 0;
      GetData();
    }

    //// カレント位置テキストボックスでのキー判定

    private void textBoxCurrPos_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // The box is 1-based. For example, typing 5 gives index 4; typing 0 gives -1, raised to 0;
        // a number past the end is lowered to the last index.
        FCurrPos = ClassUtils.Int32Val(textBoxCurrPos.Text) - 1;

        if (FCurrPos < 0) FCurrPos = 0;
        if (FCurrPos >= FKojinList.Count)
        {
          FCurrPos = FKojinList.Count - 1;
          if (FCurrPos < 0)
            FCurrPos = 0;
        }

        GetData();
      }
    }

    /// <summary>
    /// Both radio buttons share this handler, so one switch raises it once for the button being
    /// unchecked and once for the one being checked, and each call reloads.
    /// </summary>
    private void RBAll_CheckedChanged(object sender, EventArgs e)
    {
      GetKojinList();
      GetData();
    }

    //// 削除

    private void buttonDelete_Click(object sender, EventArgs e)
    {
      if (tabControl1.SelectedTab == TPKMaster)
      {
        // On the master tab, deletion removes all of the displayed person's data after
        // confirmation.
        if (MessageBox.Show("表示中の" + Program.KojinCdName+ "の人のデータを全て削除します。\r\n" +
          "いったん削除すると元には戻せません。\r\n削除しますか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
            == DialogResult.OK)
        {

          // The list is rebuilt after the log entry, and GetData clamps to the new list.
          ClassKojinData.DoDeleteAll(textBoxKojinCd.Text);

          ClassLog.Write(FormMain.GlobalCon, Program.User_id, Dns.GetHostName(),
            "KMaster : Delete" + " at " + textBoxKojinCd.Text);

          GetKojinList();
          GetData();

        }
      }
      else
        if (myListView.SelectedItems.Count > 0)
        {
          if (MessageBox.Show("選択されたデータを削除します。", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
              == DialogResult.OK)
          {
            // On list tabs only the selected row is deleted, identified by person, table_no and
            // the eda value in the item text.
            ClassKojinData.DoDelete(textBoxKojinCd.Text, Convert.ToInt32(tabControl1.SelectedTab.Tag), Convert.ToInt32(myListView.SelectedItems[0].SubItems[0].Text));
            GetData();

            ClassLog.Write(FormMain.GlobalCon, Program.User_id, Dns.GetHostName(),
              ClassKojinData.GetTableNameE(int.Parse(tabControl1.SelectedTab.Tag.ToString())) + " : Delete at " + textBoxKojinCd.Text);

          }
        }
        else
        {
          MessageBox.Show("一覧から選択してください");
        }
    }

  }
}
