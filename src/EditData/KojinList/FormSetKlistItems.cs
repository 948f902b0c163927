/*
 * A Windows Forms dialog that edits the current user's list of display items. On load, the left
 * list box shows every table and field that may be chosen, and the right list box shows the user's
 * saved items from klist_items in their stored order. The arrow buttons add, remove and reorder
 * rows only in the in-memory DataSet. The database is touched only when OK is pressed: personal
 * number, family name and given name are forced to the head of the list, every klist_items row for
 * the user is deleted, and the list is rewritten with positions 1..n.
 */
namespace Fenroza.com.Zebra6.EditData.KojinList
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Npgsql;
    using Fenroza.com.Zebra6.Utils;

    /// <summary>
    /// OK sets DialogResult.OK after saving. The Cancel button's own DialogResult closes the dialog
    /// without any database write, so any edits made in the list boxes are discarded.
    /// </summary>
    public class FormSetKlistItems : Form
    {
        /// <summary>
        /// Holds the working list in Tables[0], which listBoxRight is bound to. Every button
        /// handler and InsertNoSeiMei edit that same table, so row order in it is the display order
        /// and the order that gets saved.
        /// </summary>
        private DataSet klistItemsDS;
        private NpgsqlDataAdapter klistItemsDA;

        private System.ComponentModel.IContainer components = null;
        private Button buttonCancel;
        private Button buttonOk;
        private ListBox listBoxLeft;
        private Label label1;
        private ListBox listBoxRight;
        private Label label2;
        private Button buttonAdd;
        private Button buttonRemove;
        private Button buttonUp;
        private Button buttonDown;
        private Label label3;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FormSetKlistItems()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// list load.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSetKlistItems_Load(object sender, EventArgs e)
        {
            // Both lists are loaded from the database each time the form loads. The right list is
            // loaded second and becomes the editable state.
            this.GetTableField();
            this.GetKlistItems();
        }

        /// <summary>
        /// 表示項目の取得。
        /// </summary>
        private void GetKlistItems()
        {
            // データセットの生成
            this.klistItemsDS = new DataSet();

            // Each row's tfname is built as "table name．field name" from the two info tables, and
            // rows come back sorted by pos. A klist_items row whose table or field has no match in
            // the info tables is dropped by the inner joins.
            string sqlCmdSelectKlistItems =
                "select " +
                "  klist_items.*, " +
                "  info_table.name_j || '．' || info_field.name_j as tfname " +
                "from " +
                "  klist_items " +
                "  join info_table on (klist_items.table_no = info_table.table_no) " +
                "  join info_field on (klist_items.table_no = info_field.table_no and klist_items.field_no = info_field.field_no) " +
                "where " +
                "  klist_items.user_id = :user_id " +
                "order by " +
                "  klist_items.pos";
            this.klistItemsDA = new NpgsqlDataAdapter(sqlCmdSelectKlistItems, FormMain.GlobalCon);
            this.klistItemsDA.SelectCommand.Parameters.Add(new NpgsqlParameter("user_id", NpgsqlTypes.NpgsqlDbType.Text));
            this.klistItemsDA.SelectCommand.Parameters["user_id"].Value = Program.User_id;
            // Fill creates Tables[0] with the klist_items columns plus tfname. The other handlers
            // rely on that table existing, so they must not run before Load.
            this.klistItemsDA.Fill(this.klistItemsDS);

            string sqlCmdInsertKlistItems =
                "insert into klist_items (user_id, pos, table_no, field_no) " +
                "values (:user_id, :pos, :table_no, :field_no)";
            NpgsqlCommand insertCommand = new NpgsqlCommand(sqlCmdInsertKlistItems, FormMain.GlobalCon);

            this.klistItemsDA.InsertCommand = insertCommand;
            this.klistItemsDA.InsertCommand.Parameters.Add(new NpgsqlParameter("user_id", NpgsqlTypes.NpgsqlDbType.Text));
            this.klistItemsDA.InsertCommand.Parameters.Add(new NpgsqlParameter("pos", NpgsqlTypes.NpgsqlDbType.Integer));
            this.klistItemsDA.InsertCommand.Parameters.Add(new NpgsqlParameter("table_no", NpgsqlTypes.NpgsqlDbType.Integer));
            this.klistItemsDA.InsertCommand.Parameters.Add(new NpgsqlParameter("field_no", NpgsqlTypes.NpgsqlDbType.Integer));
            this.klistItemsDA.InsertCommand.Parameters["user_id"].Direction = ParameterDirection.Input;
            this.klistItemsDA.InsertCommand.Parameters["pos"].Direction = ParameterDirection.Input;
            this.klistItemsDA.InsertCommand.Parameters["table_no"].Direction = ParameterDirection.Input;
            this.klistItemsDA.InsertCommand.Parameters["field_no"].Direction = ParameterDirection.Input;

            // 右側のリストボックスにデータソースをセットする。
            this.listBoxRight.DataSource = this.klistItemsDS.Tables[0];
            this.listBoxRight.DisplayMember = "tfname";
        }

        /// <summary>
        /// 先頭に個人番号、姓、名を挿入する。
        /// </summary>
        private void InsertNoSeiMei()
        {
            // 「個人番号、姓、名」の行を削除
            for (int i = this.klistItemsDS.Tables[0].Rows.Count - 1; i > -1; i--)
            {
                // The loop runs backwards because Delete on a row added in this session removes it
                // from Rows at once, which would make forward indexes skip a row.
                if (Convert.ToInt32(this.klistItemsDS.Tables[0].Rows[i]["table_no"]) == 1)
                {
                    if (Convert.ToInt32(this.klistItemsDS.Tables[0].Rows[i]["field_no"]) == 1 ||
                        Convert.ToInt32(this.klistItemsDS.Tables[0].Rows[i]["field_no"]) == 2 ||
                        Convert.ToInt32(this.klistItemsDS.Tables[0].Rows[i]["field_no"]) == 3)
                    {
                        // Rows loaded from the database are only marked Deleted here and stay in
                        // Rows until AcceptChanges.
                        this.klistItemsDS.Tables[0].Rows[i].Delete();
                    }
                }
            }

            // 個人番号
            DataRow dr1 = this.klistItemsDS.Tables[0].NewRow();
            // The three fixed rows are built with table_no 1 and field_no 1, 2 and 3, and their
            // labels are built the same way as the query's tfname.
            dr1["table_no"] = 1;
            dr1["field_no"] = 1;
            dr1["tfname"] = ClassKojinData.GetTableNameJ(1) + "．" + ClassKojinData.GetFieldNameJ2(1, 1);
            // Inserting at 0, 1 and 2 puts the fixed rows in front of every other row, including
            // rows still marked Deleted. For example, [1.2, 3.4] becomes [1.1, 1.2, 1.3, 3.4].
            this.klistItemsDS.Tables[0].Rows.InsertAt(dr1, 0);

            // 姓
            DataRow dr2 = this.klistItemsDS.Tables[0].NewRow();
            dr2["table_no"] = 1;
            dr2["field_no"] = 2;
            dr2["tfname"] = ClassKojinData.GetTableNameJ(1) + "．" + ClassKojinData.GetFieldNameJ2(1, 2);
            this.klistItemsDS.Tables[0].Rows.InsertAt(dr2, 1);

            // 名
            DataRow dr3 = this.klistItemsDS.Tables[0].NewRow();
            dr3["table_no"] = 1;
            dr3["field_no"] = 3;
            dr3["tfname"] = ClassKojinData.GetTableNameJ(1) + "．" + ClassKojinData.GetFieldNameJ2(1, 3);
            this.klistItemsDS.Tables[0].Rows.InsertAt(dr3, 2);

            // This drops the rows marked Deleted from the collection. Without it, the foreach in
            // the OK handler would read a deleted row's columns, which throws in ADO.NET.
            this.klistItemsDS.Tables[0].AcceptChanges();
        }

        /// <summary>
        /// 表の項目リストボックスの取得。
        /// </summary>
        private void GetTableField()
        {
            DataTable tableFieldInfo = new DataTable();

            // Only tables with use = true and a non-empty name are offered. Table 1 offers all of
            // its named fields, while every other table offers named fields with field_no above 1.
            NpgsqlDataAdapter da = new NpgsqlDataAdapter(
                "select " +
                "  info_table.name_j || '．' || info_field.name_j as tfname, " +
                "  info_table.*, " +
                "  info_field.* " +
                "from " +
                "  info_table " +
                "  join info_field on ( " +
                "    info_table.table_no = info_field.table_no " +
                "     and info_field.name_j <> '' " +
                "     and (info_field.table_no = 1 " +
                "         or (info_field.table_no > 1 and info_field.field_no > 1) " +
                "       ) " +
                "  ) " +
                "where " +
                "  info_table.use = true " +
                "  and info_table.name_j <> '' " +
                "order by " +
                "  info_table.table_no, " +
                "  info_field.field_no",
                FormMain.GlobalCon);
            da.Fill(tableFieldInfo);

            // 左側のリストボックスにデータソースをセットする。
            this.listBoxLeft.DataSource = tableFieldInfo;
            // The bound rows carry table_no, field_no and tfname, which buttonAdd_Click copies
            // into the right-hand table.
            this.listBoxLeft.DisplayMember = "tfname";
        }

        /// <summary>
        /// →ボタン。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Exactly one item must be selected in the left list.
            if (this.listBoxLeft.SelectedItems.Count != 1)
            {
                MessageBox.Show("「表・項目名一覧」から選択して下さい");
                return;
            }

            DataRow dr = this.klistItemsDS.Tables[0].NewRow();
            dr["user_id"] = Program.User_id;
            // pos is one past the current item count, so with 5 items the new row gets 6. The OK
            // handler renumbers every row anyway.
            dr["pos"] = this.listBoxRight.Items.Count + 1;
            // There is no check for duplicates, so the same field can be added more than once.
            // Only the three fixed fields are deduplicated, by InsertNoSeiMei.
            dr["table_no"] = (this.listBoxLeft.SelectedItem as DataRowView)["table_no"];
            dr["field_no"] = (this.listBoxLeft.SelectedItem as DataRowView)["field_no"];
            dr["tfname"] = (this.listBoxLeft.SelectedItem as DataRowView)["tfname"];
            this.klistItemsDS.Tables[0].Rows.Add(dr);

            // Forces a repaint and processes pending messages so that the new row shows at once.
            this.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // 先頭に個人番号、姓、名を挿入する。
            this.InsertNoSeiMei();

            // いったん削除。
            string sqlCmdDelete = "delete from klist_items where user_id = :user_id";
            NpgsqlCommand deleteCommand = new NpgsqlCommand(sqlCmdDelete, FormMain.GlobalCon);
            deleteCommand.Parameters.Add(new NpgsqlParameter("user_id", NpgsqlTypes.NpgsqlDbType.Text));
            deleteCommand.Parameters["user_id"].Value = Program.User_id;
            // All of the user's saved items are removed first, so that the loop below can rewrite
            // the whole list from the in-memory order.
            deleteCommand.ExecuteNonQuery();

            // 本体表の追加。
            string sqlCmdInsert =
                "insert into klist_items (user_id, pos, table_no, field_no) " +
                "values (:user_id, :pos, :table_no, :field_no)";
            NpgsqlCommand insertCommand = new NpgsqlCommand(sqlCmdInsert, FormMain.GlobalCon);
            insertCommand.Parameters.Add(new NpgsqlParameter("user_id", NpgsqlTypes.NpgsqlDbType.Text));
            insertCommand.Parameters.Add(new NpgsqlParameter("pos", NpgsqlTypes.NpgsqlDbType.Integer));
            insertCommand.Parameters.Add(new NpgsqlParameter("table_no", NpgsqlTypes.NpgsqlDbType.Integer));
            insertCommand.Parameters.Add(new NpgsqlParameter("field_no", NpgsqlTypes.NpgsqlDbType.Integer));

            // Positions come from row order, not from the pos column. Three fixed rows plus two
            // chosen rows are saved with pos 1 to 5.
            int pos = 1;
            foreach (DataRow dr in this.klistItemsDS.Tables[0].Rows)
            {
                insertCommand.Parameters["user_id"].Value = Program.User_id;
                insertCommand.Parameters["pos"].Value = pos++;
                insertCommand.Parameters["table_no"].Value = Convert.ToInt32(dr["table_no"]);
                insertCommand.Parameters["field_no"].Value = Convert.ToInt32(dr["field_no"]);
                insertCommand.ExecuteNonQuery();
            }

            // Closing with OK tells the caller that klist_items was rewritten.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// ←ボタン。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Exactly one item must be selected in the right list.
            if (this.listBoxRight.SelectedItems.Count != 1)
            {
                MessageBox.Show("「表示項目」から削除したい項目をひとつ指定してください");
                return;
            }

            DataRowView drvSelectedItem = this.listBoxRight.SelectedItem as DataRowView;
            if (drvSelectedItem == null)
            {
                return;
            }

            // Removing the row takes it out of the table entirely, and the bound list box drops
            // it. The database row goes only when OK rewrites the list.
            this.klistItemsDS.Tables[0].Rows.Remove(drvSelectedItem.Row);
        }

        /// <summary>
        /// ↑ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            if (this.listBoxRight.SelectedItems.Count != 1)
            {
                MessageBox.Show("「表示項目」から入れ替えたい項目をひとつ指定してください");
                return;
            }

            // -1 moves the selected item one place toward the top, and MoveItem ignores the move
            // at index 0.
            this.MoveItem(this.listBoxRight, -1);
        }

        /// <summary>
        /// リストボックの移動。
        /// </summary>
        /// <param name="listbox"></param>
        /// <param name="direction"></param>
        private void MoveItem(ListBox listbox, int direction)
        {
            // Checking selected item
            if (listbox.SelectedItem == null || listbox.SelectedIndex < 0)
            {
                // No selected item - nothing to do
                return;
            }

            // Calculate new index using move direction
            int newIndex = listbox.SelectedIndex + direction;

            // Checking bounds of the range
            if (newIndex < 0 || newIndex >= listbox.Items.Count)
            {
                // Index out of range - nothing to do
                return;
            }

            DataRowView item;

            // The right list box is bound to a DataTable, so its items are DataRowViews over the
            // rows of Tables[0].
            item = listbox.SelectedItem as DataRowView;
            DataRow row = this.klistItemsDS.Tables[0].NewRow();
            // The values are copied into a fresh row first, because the next line takes the
            // original row out of the table.
            row.ItemArray = item.Row.ItemArray;
            this.klistItemsDS.Tables[0].Rows.Remove(item.Row);
            // The row is placed directly at its new index. For example, with 4 items and index 2
            // selected, +1 moves it to 3, while +1 at index 3 gives 4, which fails the bounds
            // check above and does nothing.
            this.klistItemsDS.Tables[0].Rows.InsertAt(row, newIndex);

            // Reselecting the moved row lets repeated clicks keep moving the same item.
            listbox.SetSelected(newIndex, true);
        }

        /// <summary>
        /// ↓ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            if (this.listBoxRight.SelectedItems.Count != 1)
            {
                MessageBox.Show("「表示項目」から入れ替えたい項目をひとつ指定してください");
                return;
            }

            // +1 moves the selected item one place toward the bottom, and MoveItem ignores the
            // move at the last index.
            this.MoveItem(this.listBoxRight, 1);
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. AcceptButton ties Enter to OK, CancelButton ties Esc to Cancel, and the
        /// Load handler is hooked up here, which is what triggers both list queries.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.listBoxLeft = new ListBox();
            this.label1 = new Label();
            this.listBoxRight = new ListBox();
            this.label2 = new Label();
            this.buttonAdd = new Button();
            this.buttonRemove = new Button();
            this.buttonUp = new Button();
            this.buttonDown = new Button();
            this.label3 = new Label();
            this.SuspendLayout();
            //
            // buttonCancel
            //
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(502, 399);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(110, 31);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            //
            // buttonOk
            //
            this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOk.Location = new Point(421, 399);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 31);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "ＯＫ";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            //
            // listBoxLeft
            //
            this.listBoxLeft.FormattingEnabled = true;
            this.listBoxLeft.ItemHeight = 16;
            this.listBoxLeft.Location = new Point(16, 41);
            this.listBoxLeft.Name = "listBoxLeft";
            this.listBoxLeft.Size = new Size(255, 340);
            this.listBoxLeft.TabIndex = 2;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "表・項目名一覧";
            //
            // listBoxRight
            //
            this.listBoxRight.FormattingEnabled = true;
            this.listBoxRight.ItemHeight = 16;
            this.listBoxRight.Location = new Point(314, 41);
            this.listBoxRight.Name = "listBoxRight";
            this.listBoxRight.Size = new Size(255, 340);
            this.listBoxRight.TabIndex = 4;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(311, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(72, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "表示項目";
            //
            // buttonAdd
            //
            this.buttonAdd.Location = new Point(277, 144);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(31, 31);
            this.buttonAdd.TabIndex = 6;
            this.buttonAdd.Text = "→";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            //
            // buttonRemove
            //
            this.buttonRemove.Location = new Point(277, 204);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new Size(31, 31);
            this.buttonRemove.TabIndex = 7;
            this.buttonRemove.Text = "←";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            //
            // buttonUp
            //
            this.buttonUp.Location = new Point(577, 144);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new Size(31, 31);
            this.buttonUp.TabIndex = 8;
            this.buttonUp.Text = "↑";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new EventHandler(this.buttonUp_Click);
            //
            // buttonDown
            //
            this.buttonDown.Location = new Point(577, 204);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new Size(31, 31);
            this.buttonDown.TabIndex = 9;
            this.buttonDown.Text = "↓";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new EventHandler(this.buttonDown_Click);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new Font("ＭＳ ゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new Point(15, 410);
            this.label3.Name = "label3";
            this.label3.Size = new Size(377, 11);
            this.label3.TabIndex = 10;
            this.label3.Text = "「表示項目」の先頭には強制的に個人番号、姓、名が追加されます。";
            //
            // FormSetKlistItems
            //
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(624, 442);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBoxRight);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxLeft);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new Padding(4);
            this.Name = "FormSetKlistItems";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "表示項目の編集";
            this.Load += new EventHandler(this.FormSetKlistItems_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
