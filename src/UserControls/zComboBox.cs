/*
 * A combo box filled from the meisyou_master rows of one table_no/field_no pair, with each row
 * held as a NoName item and shown by its Name. Init must run first, over the open shared
 * FormMain.GlobalCon connection, before the two selection properties have any items to work on.
 * Both properties read the selected NoName and fall back to -1 or "" when nothing is selected.
 * Their setters select an item by number or by name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using Fenroza.com.Zebra6.Utils;

namespace Fenroza.com.Zebra6.UserControls
{
    /// <summary>
    /// meisyou_master の項目を選ぶコンボボックスです。
    /// </summary>
    public class zComboBox : ComboBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public zComboBox()
        {
            DisplayMember = "Name";
        }

        /// <summary>
        /// 指定の表・項目の名称を meisyou_master から読み込みます。
        /// </summary>
        public void Init(int table_no, int field_no)
        {
            // Clearing first lets Init be called again for another pair without keeping the old
            // items.
            Items.Clear();
            // Rows come in item_no order, so the list follows the item numbers; a pair with no
            // rows leaves the box empty.
            string sql = "select item_no, item_name from meisyou_master where table_no = :table_no and field_no = :field_no order by item_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters.Add(new NpgsqlParameter("field_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = table_no;
            cmd.Parameters["field_no"].Value = field_no;
            using (NpgsqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    NoName item = new NoName();
                    item.No = Convert.ToInt32(dr["item_no"]);
                    item.Name = dr["item_name"].ToString();
                    Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 選択中の項目番号 (未選択は -1)
        /// </summary>
        public int Selected_item_no
        {
            get { return SelectedItem is NoName ? ((NoName)SelectedItem).No : -1; }
            set
            {
                // Clearing the selection first means a number not in the list leaves nothing
                // selected, so the getter then gives -1. The loop has no break, so with duplicate
                // numbers the last match is the one selected.
                SelectedIndex = -1;
                foreach (NoName item in Items)
                {
                    if (item.No == value)
                    {
                        SelectedItem = item;
                    }
                }
            }
        }

        /// <summary>
        /// 選択中の項目名 (未選択は "")
        /// </summary>
        public string Selected_item_name
        {
            get { return SelectedItem is NoName ? ((NoName)SelectedItem).Name : ""; }
            set
            {
                // Works like the number setter: names are compared exactly and case-sensitively,
                // an unknown name leaves nothing selected, and the last of duplicate names wins.
                SelectedIndex = -1;
                foreach (NoName item in Items)
                {
                    if (item.Name == value)
                    {
                        SelectedItem = item;
                    }
                }
            }
        }
    }
}
