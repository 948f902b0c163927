/*
 * Builds an edit dialog at run time for one row of a per-person information table, chosen by
 * Table_no and keyed by Kojin_cd and Eda. On Load, GetKoumokumei reads the info_field definitions
 * and creates a label and one input control per named field. Each control is tagged with its
 * column name, and the insert and update SQL fragments are built in the same pass. Then "add" mode
 * prefills surname fields from kmaster, and "change" mode loads the stored row into the controls
 * by matching Tag to column name. OK turns every input control into a named parameter, runs an
 * insert with the next eda or an update of the current one, logs it and closes. Callers set
 * Table_no, Mode, Kojin_cd and Eda before the form loads, because every query reads them.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using Fenroza.com.Zebra6.UserControls;
using Fenroza.com.Zebra6.Utils;

namespace Fenroza.com.Zebra6.EditData.KojinDataMente
{
    /// <summary>
    /// 個人情報の情報部分の詳細
    /// </summary>
    public class FormDetail : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// Comma-prefixed column list and matching placeholder list for the insert statement.
        /// GetKoumokumei grows them by one entry per saved field, and nothing in the class resets
        /// them.
        /// </summary>
        private string sql_fld = "";
        private string sql_val = "";

        /// <summary>
        /// 更新のsql文
        /// </summary>
        private string sql_update = "";

        /// <summary>
        /// mode 新規・更新
        /// </summary>
        private string FMode = "";

        /// <summary>
        /// 個人コード
        /// </summary>
        private string FKojin_cd = "";

        /// <summary>
        /// テーブル番号
        /// </summary>
        private int FTable_no;

        /// <summary>
        /// 枝番号
        /// </summary>
        private int FEda;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormDetail()
        {
            // Only the two buttons come from the designer. The field controls are added in Load,
            // because they depend on Table_no, which is set after construction.
            this.InitializeComponent();
        }

        /// <summary>
        /// テーブル番号
        /// </summary>
        public int Table_no { get => FTable_no; set => FTable_no = value; }

        /// <summary>
        /// モード設定
        /// </summary>
        public string Mode { get => FMode; set => FMode = value; }

        /// <summary>
        /// 個人コード
        /// </summary>
        public string Kojin_cd { get => FKojin_cd; set => FKojin_cd = value; }

        /// <summary>
        /// 枝番号設定
        /// </summary>
        public int Eda { set => FEda = value; }

        /// <summary>
        /// 名称マスタをコードに設定するので、設定フィールドをオブジェクトで戻す。
        /// </summary>
        private ArrayList CheckMeisyouMaster()
        {
            ArrayList alField = new ArrayList();

            // Collects the field numbers that have entries in meisyou_master for this table, so
            // GetKoumokumei can tell which lookup fields can get a combo box.
            string sql = "select distinct field_no from meisyou_master where table_no = :table_no";
            NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, FormMain.GlobalCon);
            da.SelectCommand.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            da.SelectCommand.Parameters["table_no"].Value = FTable_no;
            DataSet ds = new DataSet();
            da.Fill(ds);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // field_no is parsed from its text form, and values of zero or below are dropped.
                // The kept values are boxed Int32, which GetKoumokumei looks up with
                // ArrayList.IndexOf, that is, by Equals.
                if (int.Parse(row["field_no"].ToString()) > 0)
                {
                    alField.Add(int.Parse(row["field_no"].ToString()));
                }
            }
            return alField;
        }

        /// <summary>
        /// Chains the haizoku combos, which are named "0", "1", … in creation order. A change in
        /// combo n passes its Haizoku_no to combo n+1 as that combo's parent. Example: changing
        /// combo "0" sets the parent of combo "1" only. The last combo has no successor, so the
        /// loop ends without effect.
        /// </summary>
        private void Zch_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                // Convert.ToInt32 on Name works because GetKoumokumei names every zComboHaizoku
                // with its counter. The return stops the scan at the first match.
                if (Controls[i] is zComboHaizoku &&
                    Convert.ToInt32(((zComboHaizoku)Controls[i]).Name) ==
                    Convert.ToInt32(((zComboHaizoku)sender).Name) + 1)
                {
                    ((zComboHaizoku)Controls[i]).Parent_haizoku_no =
                        ((zComboHaizoku)sender).Haizoku_no;
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the form from this table's non-key info_field rows in field_no order. The control
        /// kind is chosen by sansyou_table first and only then by data_type. So a column
        /// referencing haizoku_master gets a chained combo whatever its data_type.
        /// </summary>
        private void GetKoumokumei()
        {
            // YOKO is the number of rows per column of fields, so after 15 fields the layout moves
            // 300 pixels to the right. Example: the 17th field has tate_cnt 1 and yoko_cnt 1, so
            // its label sits at (350, 80) and its control at (550, 80).
            const int YOKO = 15;
            // tate keeps the tallest column height reached so far, which sets the form height at
            // the end.
            int tate = 0;
            int tate_cnt = 0;
            int yoko_cnt = 0;
            int tabIndex = 0;
            // Counts the haizoku combos created so far. The count becomes each combo's Name, so
            // Zch_SelectedIndexChanged can find the next one.
            int zcbHaizokuCount = 0;
            ArrayList alMeisyouField = CheckMeisyouMaster();
            string sql = "select * from info_field where table_no = :table_no and is_keyfield = false order by field_no";
            NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, FormMain.GlobalCon);
            da.SelectCommand.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            da.SelectCommand.Parameters["table_no"].Value = FTable_no;
            DataSet ds = new DataSet();
            da.Fill(ds);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // A row with an empty name_j gets no label, no control, no SQL entry and no tab
                // index, so that column is neither shown nor written.
                if (row["name_j"].ToString() != "")
                {
                    Label label = new Label();
                    label.Text = row["name_j"].ToString();
                    label.Location = new Point(50 + 300 * yoko_cnt, 50 + 30 * tate_cnt);
                    label.Size = new Size(200, 20);
                    label.TextAlign = ContentAlignment.MiddleRight;
                    label.Font = Font;
                    Controls.Add(label);
                    // A meisyou_master field whose field_no is missing from alMeisyouField still
                    // gets its label, but no input control.
                    if (row["sansyou_table"].ToString() == "meisyou_master")
                    {
                        if (alMeisyouField.IndexOf(row["field_no"]) >-1)
                        {
                            zComboBox zcb = new zComboBox();
                            // Init receives the table and field number. The Tag set below keeps
                            // the column name, for matching in GetData and for the parameter name
                            // in Button2_Click.
                            zcb.Init(FTable_no, int.Parse(row["field_no"].ToString()));
                            zcb.Name = "zcb" + row["name_e"].ToString();
                            zcb.Location = new Point(250 + 300 * yoko_cnt, 50 + 30 * tate_cnt);
                            zcb.DropDownStyle = ComboBoxStyle.DropDownList;
                            zcb.Tag = row["name_e"].ToString();
                            zcb.TabIndex = tabIndex;
                            Controls.Add(zcb);
                        }
                    }
                    else if (row["sansyou_table"].ToString() == "haizoku_master")
                    {
                        zComboHaizoku zcb = new zComboHaizoku();
                        zcb.Location = new Point(250 + 300 * yoko_cnt, 50 + 30 * tate_cnt);
                        zcb.DropDownStyle = ComboBoxStyle.DropDownList;
                        zcb.Tag = row["name_e"].ToString();
                        // Unlike the other controls, this Name is the combo's chain position, not
                        // the column name.
                        zcb.Name = zcbHaizokuCount.ToString();
                        zcb.TabIndex = tabIndex;
                        zcb.Size = new Size(200, 24);
                        if (zcbHaizokuCount == 0)
                        {
                            zcb.Parent_haizoku_no = 0;
                        }
                        else
                        {
                            //こうすることで全部を取る
                            zcb.Parent_haizoku_no = -1;
                        }
                        // The handler is attached here, so each selection change in this combo
                        // reaches the next combo in the chain.
                        zcb.SelectedIndexChanged += new EventHandler(Zch_SelectedIndexChanged);
                        Controls.Add(zcb);
                        zcbHaizokuCount++;
                    }
                    else if (row["data_type"].ToString() == "boolean")
                    {
                        zPanelYesNo panel = new zPanelYesNo();
                        // The yes/no panel sits 5 pixels higher than the other controls on the
                        // same row.
                        panel.Location = new Point(250 + 300 * yoko_cnt , 45 + 30 * tate_cnt);
                        panel.Name = "zpl" + row["name_e"].ToString();
                        panel.Tag = row["name_e"].ToString();
                        panel.TabIndex = tabIndex;
                        Controls.Add(panel);
                    }
                    else if (row["data_type"].ToString() == "date")
                    {
                        DateTimePicker dtp = new DateTimePicker();
                        dtp.Location = new Point(250 + 300 * yoko_cnt, 50 + 30 * tate_cnt);
                        dtp.Name = "dtp" + row["name_e"].ToString();
                        dtp.Tag = row["name_e"].ToString();
                        dtp.TabIndex = tabIndex;
                        // Date fields start at zMinDate (1900/1/1) until GetData loads a stored value.
                        dtp.Value = ClassUtils.zMinDate;
                        // Only date pickers get this handler. Dtp_Validated acts on the names
                        // dtpbirthday and dtpdeathday, which are formed here from the "dtp" prefix
                        // plus name_e.
                        dtp.Validated += new System.EventHandler(this.Dtp_Validated);
                        Controls.Add(dtp);
                    }
                    else
                    {
                        zTextBox ztb = new zTextBox();
                        ztb.Name = "ztb" + row["name_e"].ToString();
                        ztb.Location = new Point(250 + 300 * yoko_cnt, 50 + 30 * tate_cnt);
                        // ime_on is compared with the text "True", the form a boolean column value
                        // takes after ToString.
                        if (row["ime_on"].ToString() == "True")
                        {
                            ztb.ImeMode = ImeMode.On;
                        }
                        // Width grows with data_size at 8 pixels per character plus 8, so a size
                        // of 10 gives an 88-pixel box. A size of 0 falls back to 200 pixels.
                        if (ClassUtils.Int32Val(row["data_size"]) != 0)
                        {
                            int width = (ClassUtils.Int32Val(row["data_size"]) * 8) + 8;
                            ztb.Size = new Size(width, 23);
                        }
                        else
                        {
                            ztb.Size = new Size(200, 23);
                        }
                        ztb.Tag = row["name_e"].ToString();
                        ztb.TabIndex = tabIndex;
                        // DBType decides the parameter created for this box in Button2_Click. Any
                        // data_type other than integer or numeric is sent as a string.
                        if (row["data_type"].ToString() == "integer")
                        {
                            ztb.DBType = DbType.Int32;
                        }
                        else if (row["data_type"].ToString() == "numeric")
                        {
                            ztb.DBType = DbType.Decimal;
                            // IsMoney is set only for numeric fields of table 13.
                            if (FTable_no == 13)
                            {
                                ztb.IsMoney = true;
                            }
                        }
                        else
                        {
                            ztb.DBType = DbType.String;
                        }
                        Controls.Add(ztb);
                    }
                    // The field list, value list and update list are built in the same order as
                    // the controls and all start with a comma. Button2_Click strips that comma
                    // with Substring(1), so GetKoumokumei must have added at least one field
                    // before saving. A meisyou_master field without a combo box has no value to
                    // save, so it is left out of the lists.
                    if (row["sansyou_table"].ToString() != "meisyou_master" || alMeisyouField.IndexOf(row["field_no"]) > -1)
                    {
                        // Each placeholder uses the same name_e as the control's Tag, which is how
                        // the parameters added in Button2_Click bind to it.
                        sql_fld += "," + row["name_e"].ToString();
                        sql_val += ",:" + row["name_e"].ToString();
                        sql_update += "," + row["name_e"].ToString() + " = :" + row["name_e"].ToString();
                    }
                    // The counters advance only for named fields, so skipped rows leave no gap in
                    // the layout or the tab order.
                    tate_cnt++;

                    tate = Math.Max(tate_cnt, tate);

                    if (tate_cnt >= YOKO)
                    {
                        tate_cnt = 0;
                        yoko_cnt++;
                    }
                    tabIndex++;
                }
            }
            // Width is 400 pixels per column plus 100, and height is 30 per row of the tallest
            // column plus 150; the buttons are anchored bottom right, so they follow the resize.
            // Example: 20 fields end with yoko_cnt 1 and tate 15, giving 900 by 600. Exactly 15
            // fields also end with yoko_cnt 1, because the counter advances after the 15th.
            Size = new Size(400 * (yoko_cnt + 1) + 100, 150 + 30 * tate);
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Runs only in add mode and only for table 6. It copies sei and ksei from the person's
        /// kmaster row into the text boxes tagged with those names, so the new entry starts with
        /// them filled in.
        /// </summary>
        private void GetKmasterSei()
        {
            if (FTable_no == 6)
            {
                string sql = "select sei, ksei from kmaster where kojin_cd = :kojin_cd";
                NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, FormMain.GlobalCon);
                da.SelectCommand.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
                da.SelectCommand.Parameters["kojin_cd"].Value = FKojin_cd;
                DataSet ds = new DataSet();
                da.Fill(ds);
                // Rows[0] expects a kmaster row for this code; with none, this line throws.
                DataRow row = ds.Tables[0].Rows[0];
                for (int i = 0; i < Controls.Count; i++)
                {
                    if (Controls[i] is zTextBox)
                    {
                        // Every zTextBox gets a Tag in GetKoumokumei, so Tag is set when this
                        // comparison runs.
                        if (((zTextBox)Controls[i]).Tag.ToString() == "sei")
                        {
                            ((zTextBox)Controls[i]).Value = row["sei"].ToString();
                        }
                        else if (((zTextBox)Controls[i]).Tag.ToString() == "ksei")
                        {
                            ((zTextBox)Controls[i]).Value = row["ksei"].ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 情報をセットする。
        /// </summary>
        private void GetData()
        {
            // Loads the row for kojin_cd and eda and pushes each column value into the control
            // whose Tag equals the column name. A DataColumn's Caption defaults to its ColumnName,
            // so the two match. Columns without a matching control are skipped.
            string sql = "select * from " + ClassKojinData.GetTableNameE(FTable_no) + " where kojin_cd = :kojin_cd and eda = :eda";
            NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, FormMain.GlobalCon);
            da.SelectCommand.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
            da.SelectCommand.Parameters.Add(new NpgsqlParameter("eda", DbType.Int32));
            da.SelectCommand.Parameters["kojin_cd"].Value = FKojin_cd;
            da.SelectCommand.Parameters["eda"].Value = FEda;
            DataSet ds = new DataSet();
            da.Fill(ds);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                for (int ic = 0; ic < ds.Tables[0].Columns.Count; ic++)
                {
                    for (int ic2 = 0; ic2 < Controls.Count; ic2++)
                    {
                        // Labels and the two buttons have no Tag, and the null check passes over
                        // them.
                        if (Controls[ic2].Tag != null && Controls[ic2].Tag.ToString() == ds.Tables[0].Columns[ic].Caption)
                        {
                            if (Controls[ic2] is zTextBox)
                            {
                                ((zTextBox)Controls[ic2]).Value = row[ic];
                                // Each break ends the control scan once the matching control has
                                // been written.
                                break;
                            }
                            else if (Controls[ic2] is zComboBox)
                            {
                                ((zComboBox)Controls[ic2]).Selected_item_no = Convert.ToInt32(row[ic]);
                                break;
                            }
                            else if (Controls[ic2] is zPanelYesNo)
                            {
                                // The column value goes through Convert.ToBoolean, and the panel's
                                // Yes state follows the result.
                                if (Convert.ToBoolean(row[ic]) == true)
                                {
                                    ((zPanelYesNo)Controls[ic2]).CheckYes = true;
                                    break;
                                }
                                else if (Convert.ToBoolean(row[ic]) == false)
                                {
                                    ((zPanelYesNo)Controls[ic2]).CheckYes = false;
                                    break;
                                }
                            }
                            else if (Controls[ic2] is zComboHaizoku)
                            {
                                // -1 is the value Button2_Click stores when no haizoku is
                                // selected, so the combo keeps its initial state.
                                if (Convert.ToInt32(row[ic]) == -1)
                                {
                                    break;
                                }
                                // The parent number is derived from the stored haizoku number and
                                // assigned before SetNo is called with the stored number.
                                int pare_no = ClassKojinData.GetParentNo(Convert.ToInt32(row[ic]));
                                ((zComboHaizoku)Controls[ic2]).Parent_haizoku_no = pare_no;
                                ((zComboHaizoku)Controls[ic2]).SetNo(Convert.ToInt32(row[ic]));
                                break;
                            }
                            else if (Controls[ic2] is DateTimePicker)
                            {
                                ((DateTimePicker)Controls[ic2]).Value = Convert.ToDateTime(row[ic]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Controls must exist before either fill step runs, since both find their targets by Tag.
        /// A Mode other than "add" or "change" shows the form with its initial values.
        /// </summary>
        private void FormDetail_Load(object sender, EventArgs e)
        {
            GetKoumokumei();
            if (FMode == "add")
            {
                GetKmasterSei();
            }
            else if (FMode == "change")
            {
                GetData();
            }
        }

        /// <summary>
        /// For table 6, recomputes the age fields when a birthday or death-date picker is validated
        /// with a value other than zMinDate. PostgreSQL age() measures from the date to the user's
        /// kijyunbi date, and the query extracts whole years and leftover months. Example: a date
        /// 30 years and 5 months before kijyunbi yields 30 and 5.
        /// </summary>
        private void Dtp_Validated(object sender, EventArgs e)
        {
            if (FTable_no == 6)
            {
                if (sender is DateTimePicker)
                {
                    if (((DateTimePicker)sender).Name == "dtpbirthday")
                    {
                        if (((DateTimePicker)sender).Value != ClassUtils.zMinDate)
                        {
                            // The :user_id placeholder appears twice in the statement but is bound
                            // by a single parameter. If the user has no kijyunbi row, the subquery
                            // gives null and the one result row holds nulls.
                            string sql = "select extract(year from age((select kijyunbi from kijyunbi where user_id = :user_id), :birthday)) as year, ";
                            sql += "extract(month from age((select kijyunbi from kijyunbi where user_id = :user_id), :birthday)) as month";
                            NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, FormMain.GlobalCon);
                            da.SelectCommand.Parameters.Add(new NpgsqlParameter("birthday", DbType.DateTime));
                            da.SelectCommand.Parameters.Add(new NpgsqlParameter("user_id", DbType.String));
                            da.SelectCommand.Parameters["birthday"].Value = ((DateTimePicker)sender).Value;
                            da.SelectCommand.Parameters["user_id"].Value = Program.User_id;
                            DataSet ds = new DataSet();
                            da.Fill(ds);
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                for (int i = 0; i < Controls.Count; i++)
                                {
                                    if (Controls[i] is zTextBox)
                                    {
                                        // Results go to the text boxes tagged ageyy and agemm. If
                                        // the table defines neither field, nothing is written.
                                        if (((zTextBox)Controls[i]).Tag.ToString() == "ageyy")
                                        {
                                            ((zTextBox)Controls[i]).Value = row["year"];
                                        }
                                        else if (((zTextBox)Controls[i]).Tag.ToString() == "agemm")
                                        {
                                            ((zTextBox)Controls[i]).Value = row["month"];
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (((DateTimePicker)sender).Name == "dtpdeathday")
                    {
                        // Same calculation as for the birthday, written to the boxes tagged
                        // deathyy and deathmm.
                        if (((DateTimePicker)sender).Value != ClassUtils.zMinDate)
                        {
                            string sql = "select extract(year from age((select kijyunbi from kijyunbi where user_id = :user_id), :deathday)) as year, ";
                            sql += "extract(month from age((select kijyunbi from kijyunbi where user_id = :user_id), :deathday)) as month";
                            NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, FormMain.GlobalCon);
                            da.SelectCommand.Parameters.Add(new NpgsqlParameter("deathday", DbType.DateTime));
                            da.SelectCommand.Parameters.Add(new NpgsqlParameter("user_id", DbType.String));
                            da.SelectCommand.Parameters["deathday"].Value = ((DateTimePicker)sender).Value;
                            da.SelectCommand.Parameters["user_id"].Value = Program.User_id;
                            DataSet ds = new DataSet();
                            da.Fill(ds);
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                for (int i = 0; i < Controls.Count; i++)
                                {
                                    if (Controls[i] is zTextBox)
                                    {
                                        if (((zTextBox)Controls[i]).Tag.ToString() == "deathyy")
                                        {
                                            ((zTextBox)Controls[i]).Value = row["year"];
                                        }
                                        else if (((zTextBox)Controls[i]).Tag.ToString() == "deathmm")
                                        {
                                            ((zTextBox)Controls[i]).Value = row["month"];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 情報の連番を返す
        /// </summary>
        private int NextEda()
        {
            // Returns one more than the highest eda stored for this person, so deleted numbers are
            // not reused. Example: with edas 1, 2 and 4, the next is 5.
            string sql = "select max(eda) from " + ClassKojinData.GetTableNameE(FTable_no) + " where kojin_cd = :kojin_cd";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
            cmd.Parameters["kojin_cd"].Value = FKojin_cd;
            return ClassUtils.Int32Val(cmd.ExecuteScalar()) + 1;
        }

        /// <summary>
        /// In add mode, inserts a row numbered by NextEda; in change mode, updates the row at FEda,
        /// both keyed by kojin_cd. Every input control then becomes a parameter named by its Tag,
        /// which matches the :name_e placeholders built in GetKoumokumei.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            string sql = "";
            int eda = 0;
            if (FMode == "add")
            {
                sql = "insert into " + ClassKojinData.GetTableNameE(FTable_no) + 
                    " ( kojin_cd, eda, " + sql_fld.Substring(1) + 
                    " ) values ( :kojin_cd, :eda, " + sql_val.Substring(1) + " ) ";
                eda = NextEda();
            }
            else if (FMode == "change")
            {
                sql = "update " + ClassKojinData.GetTableNameE(FTable_no) + " set " + sql_update.Substring(1) +
                    " where kojin_cd = :kojin_cd and eda = :eda";
                eda = FEda;
            }

            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
            cmd.Parameters.Add(new NpgsqlParameter("eda", DbType.Int32));
            cmd.Parameters["kojin_cd"].Value = FKojin_cd;
            cmd.Parameters["eda"].Value = eda;
            // Only the five input control types get parameters; the type checks pass over labels
            // and buttons.
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] is zTextBox)
                {
                    cmd.Parameters.Add(new NpgsqlParameter(((zTextBox)Controls[i]).Tag.ToString(), 
                        ((zTextBox)Controls[i]).DBType.ToString()));
                    cmd.Parameters[((zTextBox)Controls[i]).Tag.ToString()].Value = 
                        ((zTextBox)Controls[i]).Value;
                }
                else if (Controls[i] is zComboBox)
                {
                    cmd.Parameters.Add(new NpgsqlParameter(((zComboBox)Controls[i]).Tag.ToString(), DbType.Int32));
                    cmd.Parameters[((zComboBox)Controls[i]).Tag.ToString()].Value =
                        ((zComboBox)Controls[i]).Selected_item_no;
                }
                else if (Controls[i] is DateTimePicker)
                {
                    // Picker values are bound with DbType.Date.
                    cmd.Parameters.Add(new NpgsqlParameter(((DateTimePicker)Controls[i]).Tag.ToString(), DbType.Date));
                    cmd.Parameters[((DateTimePicker)Controls[i]).Tag.ToString()].Value =
                        ((DateTimePicker)Controls[i]).Value;
                }
                else if (Controls[i] is zPanelYesNo)
                {
                    cmd.Parameters.Add(new NpgsqlParameter(((zPanelYesNo)Controls[i]).Tag.ToString(), DbType.Boolean));
                    cmd.Parameters[((zPanelYesNo)Controls[i]).Tag.ToString()].Value =
                        ((zPanelYesNo)Controls[i]).CheckYes;
                }
                else if (Controls[i] is zComboHaizoku)
                {
                    cmd.Parameters.Add(new NpgsqlParameter(((zComboHaizoku)Controls[i]).Tag.ToString(), DbType.Int32));
                    // Starts at -1, the value GetData treats as no selection. If reading
                    // SelectedItem as NoName fails, for example with nothing selected, the empty
                    // catch keeps -1.
                    int haizoku_cd = -1;
                    try
                    {
                        haizoku_cd = ((NoName)(((zComboHaizoku)Controls[i]).SelectedItem)).No;
                    }
                    catch
                    {
                    }
                    cmd.Parameters[((zComboHaizoku)Controls[i]).Tag.ToString()].Value =
                        haizoku_cd;
                }
            }
            // The statement runs directly on the shared FormMain connection. After it succeeds, a
            // log line with table name, mode and person code is written and the form closes.
            cmd.ExecuteNonQuery();
            ClassLog.Write(FormMain.GlobalCon, Program.User_id, System.Net.Dns.GetHostName(),
                ClassKojinData.GetTableNameE(FTable_no) + " : " + FMode + " at " + FKojin_cd);
            Close();
        }

        /// <summary>
        /// Disposes the designer container. The controls added at run time sit in the Controls
        /// collection, which base.Dispose releases along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // button2
            //
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.Location = new System.Drawing.Point(159, 404);
            this.button2.Margin = new System.Windows.Forms.Padding(5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(91, 31);
            this.button2.TabIndex = 99;
            this.button2.Text = "ＯＫ";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.Button2_Click);
            //
            // button1
            //
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(261, 404);
            this.button1.Margin = new System.Windows.Forms.Padding(5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(133, 31);
            this.button1.TabIndex = 100;
            this.button1.Text = "キャンセル";
            this.button1.UseVisualStyleBackColor = true;
            //
            // FormDetail
            //
            this.AcceptButton = this.button2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(408, 449);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "詳細";
            this.Load += new System.EventHandler(this.FormDetail_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
