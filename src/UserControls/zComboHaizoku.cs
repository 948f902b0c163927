/*
 * Lists haizoku_master departments as NoName items, either all of them or only the children of one
 * parent. Items load only when Parent_haizoku_no is set, because its setter is the one caller of
 * the private Fill, so a new box stays empty until then. Haizoku_no reads the selected number, and
 * SetNo selects by number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using Fenroza.com.Zebra6.Utils;

namespace Fenroza.com.Zebra6.UserControls
{
    /// <summary>
    /// 親配属の下の配属を選ぶコンボボックスです。項目は NoName (配属番号と配属名) です。
    /// </summary>
    public class zComboHaizoku : ComboBox
    {
        /// <summary>
        /// 親配属番号 (-1 はすべての配属)
        /// </summary>
        private int FParent_haizoku_no = -1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public zComboHaizoku()
        {
            DisplayMember = "Name";
        }

        /// <summary>
        /// 親配属番号。設定すると、その親の下の配属で項目を作りなおします。
        /// </summary>
        public int Parent_haizoku_no
        {
            get { return FParent_haizoku_no; }
            set
            {
                // The field is stored before Fill runs because Fill reads it to build the query;
                // setting the same value again still reloads the list.
                FParent_haizoku_no = value;
                Fill();
            }
        }

        /// <summary>
        /// 選択中の配属番号 (未選択は -1)
        /// </summary>
        public int Haizoku_no
        {
            get { return SelectedItem is NoName ? ((NoName)SelectedItem).No : -1; }
        }

        /// <summary>
        /// 指定の配属番号を選択します。
        /// </summary>
        public void SetNo(int no)
        {
            // The selection is not reset first, so a number that matches nothing keeps the earlier
            // selection; with duplicate numbers the last match wins.
            foreach (NoName item in Items)
            {
                if (item.No == no)
                {
                    SelectedItem = item;
                }
            }
        }

        private void Fill()
        {
            Items.Clear();
            string sql = "select haizoku_no, haizoku_name from haizoku_master";
            // -1 adds no where clause, so every department is listed; any other value keeps only
            // rows whose parent_haizoku_no equals it.
            if (FParent_haizoku_no != -1)
            {
                sql += " where parent_haizoku_no = :parent_haizoku_no";
            }
            // Rows are ordered by haizoku_no in both cases.
            sql += " order by haizoku_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("parent_haizoku_no", DbType.Int32));
            cmd.Parameters["parent_haizoku_no"].Value = FParent_haizoku_no;
            using (NpgsqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    NoName item = new NoName();
                    item.No = Convert.ToInt32(dr["haizoku_no"]);
                    item.Name = dr["haizoku_name"].ToString();
                    Items.Add(item);
                }
            }
        }
    }
}
