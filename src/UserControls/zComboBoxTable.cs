/*
 * Lists the info_table tables marked use = true that have a non-empty Japanese name. Each
 * NoNameENameJ item shows name_j and keeps the number and English name. Fill must run before No
 * can select anything; No reads or selects by table number, and NameE reads the selected English
 * name.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using Fenroza.com.Zebra6.Utils;

namespace Fenroza.com.Zebra6.UserControls
{
    /// <summary>
    /// info_table の表を日本語の表名で選ぶコンボボックスです。項目は NoNameENameJ です。
    /// </summary>
    public class zComboBoxTable : ComboBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public zComboBoxTable()
        {
            DisplayMember = "NameJ";
        }

        /// <summary>
        /// 利用する表を読み込みます。
        /// </summary>
        public void Fill()
        {
            Items.Clear();
            // Tables with an empty name_j are left out, so they can never be chosen here even when
            // in use.
            string sql = "select table_no, name_e, name_j from info_table where use = true and name_j <> '' order by table_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            using (NpgsqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    NoNameENameJ item = new NoNameENameJ();
                    item.No = Convert.ToInt32(dr["table_no"]);
                    item.NameE = dr["name_e"].ToString();
                    item.NameJ = dr["name_j"].ToString();
                    Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 選択中の表番号 (未選択は -1)
        /// </summary>
        public int No
        {
            get { return SelectedItem is NoNameENameJ ? ((NoNameENameJ)SelectedItem).No : -1; }
            set
            {
                // Resetting first makes an unknown table number clear the selection, so No then
                // reads -1.
                SelectedIndex = -1;
                foreach (NoNameENameJ item in Items)
                {
                    if (item.No == value)
                    {
                        SelectedItem = item;
                    }
                }
            }
        }

        /// <summary>
        /// 選択中の表の英語表名
        /// </summary>
        public string NameE
        {
            // Returns "" when nothing is selected; there is no setter, so selection goes through
            // No.
            get { return SelectedItem is NoNameENameJ ? ((NoNameENameJ)SelectedItem).NameE : ""; }
        }
    }
}
