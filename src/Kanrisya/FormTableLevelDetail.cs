/*
 * Shows and edits one info_table row, chosen by table number, as a read-only name plus R and W
 * check boxes for levels 2 to 5. The caller sets Table_no before showing the form. On Load,
 * GetData fills the controls from the row. On OK, SetData writes all eight flags back and closes
 * the form with DialogResult.OK. Both queries run on the shared FormMain.GlobalCon connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Npgsql;

namespace Fenroza.com.Zebra6.Kanrisya
{
    public class FormTableLevelDetail : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Cancel button is the form's CancelButton and carries DialogResult.Cancel, so Esc or
        /// a click closes the form. The OK button has no DialogResult of its own, so the form stays
        /// open until SetData sets one.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_table_name = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb2r = new System.Windows.Forms.CheckBox();
            this.cb2w = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cb3w = new System.Windows.Forms.CheckBox();
            this.cb3r = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cb4w = new System.Windows.Forms.CheckBox();
            this.cb4r = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cb5w = new System.Windows.Forms.CheckBox();
            this.cb5r = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(515, 125);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 31);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(407, 125);
            this.buttonOk.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(100, 31);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "ＯＫ";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "表名";
            // 
            // textBox_table_name
            // 
            this.textBox_table_name.Location = new System.Drawing.Point(58, 9);
            this.textBox_table_name.Name = "textBox_table_name";
            this.textBox_table_name.ReadOnly = true;
            this.textBox_table_name.Size = new System.Drawing.Size(156, 23);
            this.textBox_table_name.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb2w);
            this.groupBox1.Controls.Add(this.cb2r);
            this.groupBox1.Location = new System.Drawing.Point(33, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(134, 54);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "レベル２";
            // 
            // cb2r
            // 
            this.cb2r.AutoSize = true;
            this.cb2r.Location = new System.Drawing.Point(21, 26);
            this.cb2r.Name = "cb2r";
            this.cb2r.Size = new System.Drawing.Size(43, 20);
            this.cb2r.TabIndex = 0;
            this.cb2r.Text = "Ｒ";
            this.cb2r.UseVisualStyleBackColor = true;
            // 
            // cb2w
            // 
            this.cb2w.AutoSize = true;
            this.cb2w.Location = new System.Drawing.Point(84, 26);
            this.cb2w.Name = "cb2w";
            this.cb2w.Size = new System.Drawing.Size(43, 20);
            this.cb2w.TabIndex = 0;
            this.cb2w.Text = "Ｗ";
            this.cb2w.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cb3w);
            this.groupBox2.Controls.Add(this.cb3r);
            this.groupBox2.Location = new System.Drawing.Point(173, 53);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(134, 54);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "レベル３";
            // 
            // cb3w
            // 
            this.cb3w.AutoSize = true;
            this.cb3w.Location = new System.Drawing.Point(84, 26);
            this.cb3w.Name = "cb3w";
            this.cb3w.Size = new System.Drawing.Size(43, 20);
            this.cb3w.TabIndex = 0;
            this.cb3w.Text = "Ｗ";
            this.cb3w.UseVisualStyleBackColor = true;
            // 
            // cb3r
            // 
            this.cb3r.AutoSize = true;
            this.cb3r.Location = new System.Drawing.Point(21, 26);
            this.cb3r.Name = "cb3r";
            this.cb3r.Size = new System.Drawing.Size(43, 20);
            this.cb3r.TabIndex = 0;
            this.cb3r.Text = "Ｒ";
            this.cb3r.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cb4w);
            this.groupBox3.Controls.Add(this.cb4r);
            this.groupBox3.Location = new System.Drawing.Point(313, 53);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(134, 54);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "レベル４";
            // 
            // cb4w
            // 
            this.cb4w.AutoSize = true;
            this.cb4w.Location = new System.Drawing.Point(84, 26);
            this.cb4w.Name = "cb4w";
            this.cb4w.Size = new System.Drawing.Size(43, 20);
            this.cb4w.TabIndex = 0;
            this.cb4w.Text = "Ｗ";
            this.cb4w.UseVisualStyleBackColor = true;
            // 
            // cb4r
            // 
            this.cb4r.AutoSize = true;
            this.cb4r.Location = new System.Drawing.Point(21, 26);
            this.cb4r.Name = "cb4r";
            this.cb4r.Size = new System.Drawing.Size(43, 20);
            this.cb4r.TabIndex = 0;
            this.cb4r.Text = "Ｒ";
            this.cb4r.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cb5w);
            this.groupBox4.Controls.Add(this.cb5r);
            this.groupBox4.Location = new System.Drawing.Point(453, 53);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(134, 54);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "レベル５";
            // 
            // cb5w
            // 
            this.cb5w.AutoSize = true;
            this.cb5w.Location = new System.Drawing.Point(84, 26);
            this.cb5w.Name = "cb5w";
            this.cb5w.Size = new System.Drawing.Size(43, 20);
            this.cb5w.TabIndex = 0;
            this.cb5w.Text = "Ｗ";
            this.cb5w.UseVisualStyleBackColor = true;
            // 
            // cb5r
            // 
            this.cb5r.AutoSize = true;
            this.cb5r.Location = new System.Drawing.Point(21, 26);
            this.cb5r.Name = "cb5r";
            this.cb5r.Size = new System.Drawing.Size(43, 20);
            this.cb5r.TabIndex = 0;
            this.cb5r.Text = "Ｒ";
            this.cb5r.UseVisualStyleBackColor = true;
            // 
            // FormTableLevelDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(628, 173);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox_table_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FormTableLevelDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "表レベル編集";
            this.Load += new System.EventHandler(this.FormTableLevelDetail_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_table_name;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cb2w;
        private System.Windows.Forms.CheckBox cb2r;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cb3w;
        private System.Windows.Forms.CheckBox cb3r;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cb4w;
        private System.Windows.Forms.CheckBox cb4r;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox cb5w;
        private System.Windows.Forms.CheckBox cb5r;


        /// <summary>
        /// Key used by both the select and the update; it stays 0 until Table_no is assigned.
        /// </summary>
        int FTable_no = 0;

        public FormTableLevelDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Write-only: assign it before the form loads, because the Load handler reads the row with
        /// whatever value FTable_no holds at that moment.
        /// </summary>
        public int Table_no
        {
            set
            {
                FTable_no = value;
            }
        }

        /// <summary>
        /// If no row matches, the controls keep their designer defaults: an empty name and every
        /// box unchecked. If several rows match, the last one read wins. A NULL flag column makes
        /// Convert.ToBoolean throw on DBNull.
        /// </summary>
        private void GetData()
        {
            string sql = "select * from info_table where table_no = :table_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = FTable_no;

            NpgsqlDataReader dataReader = cmd.ExecuteReader();
            while (dataReader.Read())
            {
                textBox_table_name.Text = dataReader["name_j"].ToString();
                cb2r.Checked = Convert.ToBoolean(dataReader["level_2_r"]);
                cb2w.Checked = Convert.ToBoolean(dataReader["level_2_w"]);
                cb3r.Checked = Convert.ToBoolean(dataReader["level_3_r"]);
                cb3w.Checked = Convert.ToBoolean(dataReader["level_3_w"]);
                cb4r.Checked = Convert.ToBoolean(dataReader["level_4_r"]);
                cb4w.Checked = Convert.ToBoolean(dataReader["level_4_w"]);
                cb5r.Checked = Convert.ToBoolean(dataReader["level_5_r"]);
                cb5w.Checked = Convert.ToBoolean(dataReader["level_5_w"]);
            }
            // The reader must be closed here so that the same shared connection can run SetData's
            // update later.
            dataReader.Close();

        }
        /// <summary>
        /// Writes all eight flags in one statement, taken from the boxes' current state. Every flag
        /// is overwritten, including any the user did not touch. If no row matches FTable_no, the
        /// update affects zero rows and reports nothing.
        /// </summary>
        private void SetData()
        {
            string sql = "update info_table set level_2_r = :level_2_r, level_2_w = :level_2_w, level_3_r = :level_3_r, level_3_w = :level_3_w, level_4_r = :level_4_r, level_4_w = :level_4_w, level_5_r = :level_5_r, level_5_w = :level_5_w where table_no = :table_no ";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters.Add(new NpgsqlParameter("level_2_r", DbType.Boolean));
            cmd.Parameters.Add(new NpgsqlParameter("level_2_w", DbType.Boolean));
            cmd.Parameters.Add(new NpgsqlParameter("level_3_r", DbType.Boolean));
            cmd.Parameters.Add(new NpgsqlParameter("level_3_w", DbType.Boolean));
            cmd.Parameters.Add(new NpgsqlParameter("level_4_r", DbType.Boolean));
            cmd.Parameters.Add(new NpgsqlParameter("level_4_w", DbType.Boolean));
            cmd.Parameters.Add(new NpgsqlParameter("level_5_r", DbType.Boolean));
            cmd.Parameters.Add(new NpgsqlParameter("level_5_w", DbType.Boolean));
            cmd.Parameters["table_no"].Value = FTable_no;
            cmd.Parameters["level_2_r"].Value = cb2r.Checked;
            cmd.Parameters["level_2_w"].Value = cb2w.Checked;
            cmd.Parameters["level_3_r"].Value = cb3r.Checked;
            cmd.Parameters["level_3_w"].Value = cb3w.Checked;
            cmd.Parameters["level_4_r"].Value = cb4r.Checked;
            cmd.Parameters["level_4_w"].Value = cb4w.Checked;
            cmd.Parameters["level_5_r"].Value = cb5r.Checked;
            cmd.Parameters["level_5_w"].Value = cb5w.Checked;
            cmd.ExecuteNonQuery();
            // Reached only after ExecuteNonQuery returns. Setting DialogResult closes a modal form
            // and tells the caller the save went through.
            DialogResult = DialogResult.OK;
        }

        private void FormTableLevelDetail_Load(object sender, EventArgs e)
        {
            GetData();

        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            SetData();
        }
    }
}
