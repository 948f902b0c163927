/*
 * Shows a read-only grid of per-person data whose columns each user picks, built as one SQL query
 * at run time. GetData resets listTables and stops when the user has no chosen items. GetTables
 * then fills listTables with "kmaster" followed by one left join per chosen table, and GetFields
 * builds the select list while appending the lookup joins it needs to that same list. The radio
 * buttons switch between all people and search results, and between every history row and one row
 * per person, and any change reloads the grid. Users can export the grid to CSV or open the
 * maintenance form for the selected person.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Fenroza.com.Zebra6.Utils;


namespace Fenroza.com.Zebra6.EditData.KojinList
{
    public partial class FormKojinList : Form
    {
        /// <summary>
        /// "selected" checks radioButtonSelect and any other value unchecks it; a change fires
        /// radioButtonAll_CheckedChanged, which reloads the grid.
        /// </summary>
        public string Target { 
            set {
                if(value == "selected") {
                    radioButtonSelect.Checked = true;
                } else {
                    radioButtonSelect.Checked = false;
                }
            } 
        }

        /// <summary>
        /// Pieces of the FROM clause, joined with spaces in GetData: index 0 is "kmaster" and the
        /// rest are joins. It is recreated by each GetData call, and both GetTables and GetFields
        /// append to it.
        /// </summary>
        List<string> listTables;

        public FormKojinList()
        {
            InitializeComponent();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormKojinList_Load(object sender, EventArgs e)
        {
            GetData(true);
        }

        /// <summary>
        /// Adds one left join per distinct table among the user's klist_items, except kmaster. Each
        /// table is aliased as its name plus "_", which GetFields relies on. For example, table_no
        /// 5 named khaizoku in first-row mode yields "left outer join (select distinct on
        /// (kojin_cd) &lt;&lt;5&gt;&gt; from khaizoku order by kojin_cd, user_order) as khaizoku_
        /// on (...)", and &lt;&lt;5&gt;&gt; is later replaced by that table's columns.
        /// </summary>
        private void GetTables()
        {
            String strSQL = "select distinct info_table.table_no, info_table.name_e from klist_items";
            strSQL += " join info_table on (klist_items.table_no = info_table.table_no)";
            strSQL += " where user_id = :user_id";
            NpgsqlCommand cmd = new NpgsqlCommand(strSQL, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("user_id", NpgsqlTypes.NpgsqlDbType.Text));
            cmd.Parameters["user_id"].Value = Program.User_id;
            using (NpgsqlDataReader rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    if(rdr["name_e"].ToString() != "kmaster")
                    {
                        // "distinct on" keeps one row per kojin_cd: the lowest user_order here and
                        // the highest in the desc branch. The all-history branch joins the whole
                        // table, so a person with three rows appears on three grid rows.
                        if(radioButtonHistoryFirst.Checked)
                        {
                            listTables.Add("left outer join (select distinct on (kojin_cd) <<" + rdr["table_no"].ToString() + ">> from " + rdr["name_e"].ToString() + " order by kojin_cd, user_order) as " + rdr["name_e"].ToString() + "_ on (kmaster.kojin_cd = " + rdr["name_e"].ToString() + "_.kojin_cd)");
                        } else if(radioButtonHistoryLast.Checked) {
                            listTables.Add("left outer join (select distinct on (kojin_cd) <<" + rdr["table_no"].ToString() + ">> from " + rdr["name_e"].ToString() + " order by kojin_cd, user_order desc) as " + rdr["name_e"].ToString() + "_ on (kmaster.kojin_cd = " + rdr["name_e"].ToString() + "_.kojin_cd)");
                        } else {
                            listTables.Add("left outer join " + rdr["name_e"].ToString() + " as " + rdr["name_e"].ToString() + "_ on (kmaster.kojin_cd = " + rdr["name_e"].ToString() + "_.kojin_cd ) ");
                        }
                    }

                }
            }
            // Inserted after the loop so that the FROM clause reads "kmaster left outer join ...".
            listTables.Insert(0, "kmaster");

            List<string> lst = new List<string>();
            // Only the subquery joins carry a <<number>> placeholder; plain joins and "kmaster"
            // pass through unchanged.
            Regex rg = new Regex("<<[0-9]*>>");
            foreach(String one in listTables)
            {
                string sqlOne = "";
                Match m = rg.Match(one);
                if (m.Success)
                {
                    System.Console.WriteLine(m.Value);
                    // "<<12>>" becomes 12, which selects the column list of table 12.
                    int table_no = Convert.ToInt32(m.Value.Replace("<<", "").Replace(">>", ""));
                    string strFields = GetFieldsOfTable(table_no);
                    sqlOne = Regex.Replace(one, "<<[0-9]*>>", strFields);
                }
                else
                {
                    sqlOne = one;
                }
                lst.Add(sqlOne);
            }
            listTables = lst;
        }

        /// <summary>
        /// Returns the table's column names, comma-joined in field_no order. On an exception it
        /// writes the message to the console and returns the names read so far, which may be none,
        /// giving an empty string.
        /// </summary>
        private string GetFieldsOfTable(int table_no)
        {
            List<string> lstFields = new List<string>();
            try
            {
                string strSQL = "select name_e from info_field where table_no = :table_no order by field_no ";
                NpgsqlCommand cmd = new NpgsqlCommand(strSQL, FormMain.GlobalCon);
                cmd.Parameters.Add(new NpgsqlParameter("table_no", NpgsqlTypes.NpgsqlDbType.Integer));
                cmd.Parameters["table_no"].Value = table_no;

                using (NpgsqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        lstFields.Add(rdr["name_e"].ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return string.Join(",", lstFields);
        }

        /// <summary>
        /// Builds the select expressions in klist_items.pos order, each aliased "table name．field
        /// name" with a full-width dot; that alias becomes the grid column name and header. It
        /// appends lookup joins to listTables, so it must run after GetTables has added the table
        /// joins they reference.
        /// </summary>
        private List<string> GetFields()
        {
            List<string> lstFields = new List<string>();

            bool b_kojin_cd = false;

            string strSQL = "select distinct info_table.name_e as tname_e, info_table.name_j as tname_j,";
            strSQL += " info_field.name_e as fname_e, info_field.name_j as fname_j, info_field.sansyou_table,";
            strSQL += " klist_items.table_no, klist_items.field_no, klist_items.pos from klist_items";
            strSQL += " join info_table on (klist_items.table_no = info_table.table_no)";
            strSQL += " join info_field on (klist_items.table_no = info_field.table_no and klist_items.field_no = info_field.field_no)";
            strSQL += " where user_id = :user_id order by klist_items.pos ";
            NpgsqlCommand cmd = new NpgsqlCommand(strSQL, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("user_id", NpgsqlTypes.NpgsqlDbType.Text));
            cmd.Parameters["user_id"].Value = Program.User_id;
            using (NpgsqlDataReader rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    // haizoku1 to haizoku3 are shown as names from haizoku_master through the
                    // fixed aliases hm1 to hm3. These joins reference khaizoku_, which GetTables
                    // already added.
                    if (rdr["tname_e"].ToString() == "khaizoku")
                    {
                        switch (rdr["fname_e"].ToString()) {
                            case "haizoku1":
                                lstFields.Add("hm1.haizoku_name as " + rdr["tname_j"].ToString() + "．" + rdr["fname_j"].ToString());
                                listTables.Add("left outer join haizoku_master as hm1 on (khaizoku_.haizoku1 = hm1.haizoku_no)");
                                break;
                            case "haizoku2":
                                lstFields.Add("hm2.haizoku_name as " + rdr["tname_j"].ToString() + "．" + rdr["fname_j"].ToString());
                                listTables.Add("left outer join haizoku_master as hm2 on (khaizoku_.haizoku2 = hm2.haizoku_no)");
                                break;
                            case "haizoku3":
                                lstFields.Add("hm3.haizoku_name as " + rdr["tname_j"].ToString() + "．" + rdr["fname_j"].ToString());
                                listTables.Add("left outer join haizoku_master as hm3 on (khaizoku_.haizoku3 = hm3.haizoku_no)");
                                break;
                            default:
                                lstFields.Add(rdr["tname_e"].ToString() + "_." + rdr["fname_e"].ToString() + " as " + rdr["tname_j"].ToString() + "．" + rdr["fname_j"].ToString());
                                break;
                        }
                    }
                    else
                    {
                        if(rdr["sansyou_table"].ToString() == "meisyou_master")
                        {
                            // The alias is unique per field: table 3, field 7 gives mm_3_7. The
                            // join also matches table_no and field_no, so each field looks up only
                            // its own entries. kmaster columns take "." because kmaster has no "_"
                            // alias.
                            string aliase = "mm_" + rdr["table_no"].ToString() + "_" + rdr["field_no"].ToString();
                            lstFields.Add(aliase + ".item_name as " + rdr["tname_j"].ToString() + "．" + rdr["fname_j"].ToString());
                            listTables.Add("left outer join " + rdr["sansyou_table"].ToString() + " as " + aliase + " on (" + rdr["tname_e"].ToString() + (rdr["tname_e"].ToString() == "kmaster" ? "." : "_.") + rdr["fname_e"].ToString() + " = " + aliase + ".item_no and " + aliase + ".table_no = " + rdr["table_no"].ToString() + " and " + aliase + ".field_no = " + rdr["field_no"].ToString() + ")");
                        }
                        else
                        {
                            string postfix = ".";
                            if(rdr["tname_e"].ToString() != "kmaster")
                            {
                                 postfix = "_.";
                            }
                            lstFields.Add(rdr["tname_e"].ToString() + postfix + rdr["fname_e"].ToString() + " as " + rdr["tname_j"].ToString() + "．" + rdr["fname_j"].ToString());
                        }
                    }
                    if(rdr["tname_e"].ToString() == "kmaster" && rdr["fname_e"].ToString() == "kojin_cd")
                    {
                        b_kojin_cd = true;
                    }
                }
            }

            // ShowKojinDataMnt finds the person code by this alias, so it is added as the first
            // column when the user did not choose it.
            if(!b_kojin_cd)
            {
                lstFields.Insert(0, "kmaster.kojin_cd as " + ClassKojinData.GetTableNameJ(1) + "．" + ClassKojinData.GetFieldNameJ2(1, 1));
            }

            return lstFields;
        }

        /// <summary>
        /// Counts the user's klist_items rows. Zero means no columns are configured.
        /// </summary>
        private int GetCount()
        {
            //Show出来る項目が一件も無いか、件数は０になる 
            string strSQL = "select count(*) from klist_items where user_id = :user_id";
            NpgsqlCommand cmd = new NpgsqlCommand(strSQL, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("user_id", NpgsqlTypes.NpgsqlDbType.Text));
            cmd.Parameters["user_id"].Value = Program.User_id;
            return Convert.ToInt32(cmd.ExecuteScalar());

        }

        /// <summary>
        /// The grid is cleared first, so when nothing is configured it simply stays empty.
        /// </summary>
        private void GetData(bool sort_by_kojin_cd = false)
        {
            dataGridView1.DataSource = null;

            listTables = new List<string>();

            if (GetCount() <= 0)
            {
                return;
            }
            DataSet ds = new DataSet();
            GetTables();

            // Operands are evaluated left to right, so GetFields runs, and appends its lookup
            // joins, before listTables is joined into the FROM clause.
            string strSQL = "select " + string.Join(",", GetFields().ToArray()) + " from " + string.Join(" ", listTables.ToArray());
            if (radioButtonSelect.Checked)
            {
                // Restricts the rows to people listed in kensaku_kekka for this user. The :user_id
                // parameter is added only in this mode because only this text contains it.
                strSQL += " where kmaster.kojin_cd in (select kojin_cd from kensaku_kekka where user_id = :user_id) ";
            }
            NpgsqlDataAdapter da = new NpgsqlDataAdapter(strSQL, FormMain.GlobalCon);
            if(radioButtonSelect.Checked)
            {
                da.SelectCommand.Parameters.Add(new NpgsqlParameter("user_id", NpgsqlTypes.NpgsqlDbType.Text));
                da.SelectCommand.Parameters["user_id"].Value = Program.User_id;
            }
            da.Fill(ds);

            dataGridView1.DataSource = ds.Tables[0];
            NewlineHeader();
            // Mono では AutoSize の指定が結び付けた後に効かないので、見出しを2行の高さに、列を値の幅にする
            // (Mono は見出しの文字を枠の 2 px を除いた高さに描く)
            dataGridView1.ColumnHeadersHeight = TextRenderer.MeasureText("個\r\n個", dataGridView1.ColumnHeadersDefaultCellStyle.Font).Height
                + dataGridView1.ColumnHeadersDefaultCellStyle.Padding.Vertical + 2;
            dataGridView1.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

            // Freezing column 2 also freezes the columns to its left, so the first three columns
            // stay visible during horizontal scrolling.
            if(dataGridView1.Columns.Count > 2)
            {
                dataGridView1.Columns[2].Frozen = true;
            }

            // Load and radio changes sort by column 0. Reloads after the maintenance form keep the
            // query's row order.
            if(sort_by_kojin_cd)
            {
                dataGridView1.Sort(dataGridView1.Columns[0], ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Turns "table．field" into two header lines; GetData sizes the header height for two
        /// lines.
        /// </summary>
        private void NewlineHeader()
        {
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                string hc = this.dataGridView1.Columns[i].HeaderCell.Value.ToString();
                this.dataGridView1.Columns[i].HeaderCell.Value = hc.Replace("．", "\r\n");
            }
        }

        /// <summary>
        /// Restores the single-line form so each CSV header stays on one line.
        /// </summary>
        private void RemoveNewlineHeader()
        {
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                string hc = this.dataGridView1.Columns[i].HeaderCell.Value.ToString();
                this.dataGridView1.Columns[i].HeaderCell.Value = hc.Replace("\r\n", "．");
            }
        }

        private void buttonShowKlistItems_Click(object sender, EventArgs e)
        {
            using (FormSetKlistItems frmsetKlistItems = new FormSetKlistItems())
            {
                if (frmsetKlistItems.ShowDialog() == DialogResult.OK)
                {
                    GetData();
                }
            }

        }

        private void radioButtonAll_CheckedChanged(object sender, EventArgs e)
        {
            GetData(true);
        }

        private void buttonCSVOut_Click(object sender, EventArgs e)
        {
            if(dataGridView1.Rows.Count == 0)
            {
                MessageBox.Show("出力できるデータがありません");
                return;
            }

            if(saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveDataGridViewToCSV(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// The CSV text comes from the clipboard: every cell is selected and copied with headers,
        /// then read back in comma-separated format and written in the system default encoding. The
        /// earlier clipboard contents are put back only if there were any. Row 0 exists because
        /// buttonCSVOut_Click returns early on an empty grid.
        /// </summary>
        private void SaveDataGridViewToCSV(string filename)
        {
            RemoveNewlineHeader();

            // クリップボードへのコピー処理前の状態を退避
            IDataObject _saveIData = Clipboard.GetDataObject();

            dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridView1.SelectAll();
            Clipboard.SetDataObject(this.dataGridView1.GetClipboardContent());
            File.WriteAllText(filename, Clipboard.GetText(TextDataFormat.CommaSeparatedValue), Encoding.Default); //Shift_JISで出力する場合

            // クリップボードに Excel 形式で残ってしまうため、退避しておいた状態で上書きする
            if (_saveIData != null)
            {
                Clipboard.SetDataObject(_saveIData);
            }

            dataGridView1.Rows[0].Selected = true;

            NewlineHeader();
        }

        private void buttonShowMente_Click(object sender, EventArgs e)
        {
            // The grid uses full-row selection, so the maintenance form opens only when exactly
            // one whole row is selected.
            if(dataGridView1.Rows.Count > 0)
            {
                if(dataGridView1.SelectedRows.Count == 1)
                {
                    ShowKojinDataMnt();
                    GetData(false);
                }
                else
                {
                    MessageBox.Show("表示したいデータを１件指定してください");
                }
            }
            else
            {
                MessageBox.Show("表示できるデータがありません");
            }
        }

        private void ShowKojinDataMnt()
        {
            using (EditData.KojinDataMente.FormKojinDataMente _fkdm = new EditData.KojinDataMente.FormKojinDataMente())
            {
                DataGridViewRow selectedRow = dataGridView1.SelectedRows[0];
                // Cells[...] matches the column name, which keeps the full-width dot from the SQL
                // alias. Only the header text was changed by NewlineHeader.
                _fkdm.Kojin_cd = selectedRow.Cells[ClassKojinData.GetTableNameJ(1) + "．" + ClassKojinData.GetFieldNameJ2(1, 1)].Value.ToString();
                if(radioButtonSelect.Checked)
                {
                    _fkdm.Target = "selected";
                }

                _fkdm.ShowDialog();
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is a header double-click, which neither opens the maintenance form
            // nor reloads the grid.
            if(e.RowIndex > -1)
            {
                ShowKojinDataMnt();
                GetData();
            }
        }

    }
}
