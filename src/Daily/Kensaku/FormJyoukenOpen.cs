/*
 * Lets the user pick a saved condition from kensaku_master and hands its kensaku_no back to the
 * caller. On Load, GetData fills the list; OK parses the number from the selected row and closes
 * the dialog with DialogResult.OK. Setting Mode to "delete" before showing the form only relabels
 * it and adds a confirmation step, because the form runs no delete itself.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Fenroza.com.Zebra6.Daily.Kensaku
{
    public partial class FormJyoukenOpen : Form
    {
        /// <summary>
        /// Stays 0 until OK succeeds, so callers should read Kensaku_no only after DialogResult.OK.
        /// </summary>
        private int FKensaku_no;
        private string FMode = "";

        public FormJyoukenOpen()
        {
            InitializeComponent();
        }

        public int Kensaku_no
        {
            get { return FKensaku_no; }
        }

        public string Mode
        {
            set { FMode = value; }
        }

        private void GetData()
        {
            if (FMode == "delete")
            {
                Text = "条件式の削除";
                buttonOk.Text = "削除";
            }

            // One bound :user_id serves both comparisons, so the list holds the user's own rows
            // plus other users' rows where share is true.
            String sql = "select * from kensaku_master where user_id = :user_id or (user_id != :user_id and share = true)";

            Npgsql.NpgsqlCommand query = new Npgsql.NpgsqlCommand(sql, FormMain.GlobalCon);
            query.Parameters.Add(new Npgsql.NpgsqlParameter("user_id", DbType.String));
            query.Parameters["user_id"].Value = Program.User_id;

            Npgsql.NpgsqlDataReader reader = query.ExecuteReader();
            while (reader.Read())
            {
                // The item text is kensaku_no, shown in the zero-width "No." column, and
                // buttonOk_Click converts it back with Convert.ToInt32.
                ListViewItem item = new ListViewItem(reader["kensaku_no"].ToString());
                item.SubItems.Add(reader["kensaku_mei"].ToString());

                listView1.Items.Add(item);
            }
            reader.Close();
        }

        private void FormJyoukenOpen_Load(object sender, EventArgs e)
        {
            GetData();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                if (FMode == "delete")
                {
                    if (MessageBox.Show("指定された条件式を削除します", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        FKensaku_no = Convert.ToInt32(listView1.SelectedItems[0].SubItems[0].Text);

                        DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    FKensaku_no = Convert.ToInt32(listView1.SelectedItems[0].SubItems[0].Text);

                    DialogResult = DialogResult.OK;
                }

            }
            else
            {
                MessageBox.Show("リストから選択してください");
            }
        }
    }
}
