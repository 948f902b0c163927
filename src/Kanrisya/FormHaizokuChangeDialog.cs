/*
 * A dialog that edits one haizoku_master row, chosen by FHaizokuNo. On Load it copies that row's
 * name, address, tel and naisen into the text boxes. OK checks that the trimmed name is not empty,
 * writes the trimmed values back with an UPDATE and closes with DialogResult.OK. Callers set
 * HaizokuNo (and optionally ParentHaizokumei for label1) before showing it. Both queries run on
 * FormMain.GlobalCon.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace Fenroza.com.Zebra6.Kanrisya
{
    /// <summary>配属情報の修正ダイアログ</summary>
    public class FormHaizokuChangeDialog : Form
    {
        /// <summary>配属№プロパティ</summary>
        public int HaizokuNo { set => FHaizokuNo = value; }

        /// <summary>親配属名プロパティ</summary>
        public string ParentHaizokumei { set => label1.Text = "「" + value + "」"; }


        /// <summary>配属№</summary>
        int FHaizokuNo;



        /// <summary>コンストラクタ</summary>
        public FormHaizokuChangeDialog()
        {
            //
            // Windows フォーム デザイナー サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>破棄するリソースがある場合、true。それ以外の場合は、false。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components is not null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナーサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        void InitializeComponent()
        {
            buttonCancel = new System.Windows.Forms.Button();
            buttonOk = new System.Windows.Forms.Button();
            textBoxName = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            textBoxNaisen = new System.Windows.Forms.TextBox();
            textBoxTel = new System.Windows.Forms.TextBox();
            textBoxAddr = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(451, 149);
            buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(120, 31);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            buttonOk.Location = new System.Drawing.Point(343, 149);
            buttonOk.Margin = new System.Windows.Forms.Padding(4);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(100, 31);
            buttonOk.TabIndex = 4;
            buttonOk.Text = "ＯＫ";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += new System.EventHandler(buttonOk_Click);
            // 
            // textBoxName
            // 
            textBoxName.Location = new System.Drawing.Point(71, 48);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new System.Drawing.Size(283, 23);
            textBoxName.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 20);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(56, 16);
            label1.TabIndex = 3;
            label1.Text = "label1";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(35, 138);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(40, 16);
            label4.TabIndex = 10;
            label4.Text = "内線";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(19, 109);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(56, 16);
            label3.TabIndex = 11;
            label3.Text = "ＴＥＬ";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(19, 80);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(56, 16);
            label2.TabIndex = 12;
            label2.Text = "所在地";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(19, 51);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(56, 16);
            label5.TabIndex = 13;
            label5.Text = "配属名";
            // 
            // textBoxNaisen
            // 
            textBoxNaisen.ImeMode = System.Windows.Forms.ImeMode.Off;
            textBoxNaisen.Location = new System.Drawing.Point(71, 135);
            textBoxNaisen.Name = "textBoxNaisen";
            textBoxNaisen.Size = new System.Drawing.Size(138, 23);
            textBoxNaisen.TabIndex = 3;
            // 
            // textBoxTel
            // 
            textBoxTel.ImeMode = System.Windows.Forms.ImeMode.Off;
            textBoxTel.Location = new System.Drawing.Point(71, 106);
            textBoxTel.Name = "textBoxTel";
            textBoxTel.Size = new System.Drawing.Size(138, 23);
            textBoxTel.TabIndex = 2;
            // 
            // textBoxAddr
            // 
            textBoxAddr.ImeMode = System.Windows.Forms.ImeMode.On;
            textBoxAddr.Location = new System.Drawing.Point(71, 77);
            textBoxAddr.Name = "textBoxAddr";
            textBoxAddr.Size = new System.Drawing.Size(494, 23);
            textBoxAddr.TabIndex = 1;
            // 
            // FormHaizokuChangeDialog
            // 
            AcceptButton = buttonOk;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(584, 194);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label5);
            Controls.Add(textBoxNaisen);
            Controls.Add(textBoxTel);
            Controls.Add(textBoxAddr);
            Controls.Add(label1);
            Controls.Add(textBoxName);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "FormHaizokuChangeDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "修正";
            Load += new System.EventHandler(FormHaizokuChangeDialog_Load);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        System.ComponentModel.IContainer components = null;
        System.Windows.Forms.Button buttonCancel;
        System.Windows.Forms.Button buttonOk;
        System.Windows.Forms.TextBox textBoxName;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label5;
        System.Windows.Forms.TextBox textBoxNaisen;
        System.Windows.Forms.TextBox textBoxTel;
        System.Windows.Forms.TextBox textBoxAddr;



        /// <summary>データを取得する。</summary>
        void GetData()
        {
            string sqlstr = "select * from haizoku_master where haizoku_no = :haizoku_no";
            NpgsqlCommand cmd = new(sqlstr, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("haizoku_no", DbType.Int32));
            // FHaizokuNo stays 0 if HaizokuNo was never set before Load.
            cmd.Parameters["haizoku_no"].Value = FHaizokuNo;

            using NpgsqlDataReader reader = cmd.ExecuteReader();
            // If no row matches, the loop body never runs and the boxes keep their designer text;
            // if several rows match, each overwrites the boxes and the last one read wins.
            while (reader.Read())
            {
                textBoxName.Text = reader["haizoku_name"].ToString();
                textBoxAddr.Text = reader["haizoku_addr"].ToString();
                textBoxTel.Text = reader["haizoku_tel"].ToString();
                textBoxNaisen.Text = reader["haizoku_naisen"].ToString();
            }
        }


        private void FormHaizokuChangeDialog_Load(object sender, EventArgs e)
        {
            // Runs at Load rather than in the constructor, so a HaizokuNo set between construction
            // and ShowDialog is the one read.
            GetData();
        }


        /// <summary>ＯＫボタンの入力チェック。</summary>
        bool OkInput()
        {
            // Whitespace-only input counts as empty: "  " trims to length 0, so the message is
            // shown, false is returned and the dialog stays open.
            if (textBoxName.Text.Trim().Length > 0) { return true; }

            MessageBox.Show("名称を設定してください");

            return false;
        }


        /// <summary>データを修正する。</summary>
        void ChangeData()
        {
            // The WHERE uses the same FHaizokuNo that GetData read, and every stored text is
            // trimmed, e.g. " 本社 " is saved as "本社".
            string sqlstr = "update haizoku_master set haizoku_name = :haizoku_name, haizoku_addr = :haizoku_addr, haizoku_tel = :haizoku_tel, haizoku_naisen = :haizoku_naisen where haizoku_no = :haizoku_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sqlstr, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("haizoku_no", DbType.Int32));
            cmd.Parameters.Add(new NpgsqlParameter("haizoku_name", DbType.String));
            cmd.Parameters.Add(new NpgsqlParameter("haizoku_addr", DbType.String));
            cmd.Parameters.Add(new NpgsqlParameter("haizoku_tel", DbType.String));
            cmd.Parameters.Add(new NpgsqlParameter("haizoku_naisen", DbType.String));
            cmd.Parameters["haizoku_no"].Value = FHaizokuNo;
            cmd.Parameters["haizoku_name"].Value = textBoxName.Text.Trim();
            cmd.Parameters["haizoku_addr"].Value = textBoxAddr.Text.Trim();
            cmd.Parameters["haizoku_tel"].Value = textBoxTel.Text.Trim();
            cmd.Parameters["haizoku_naisen"].Value = textBoxNaisen.Text.Trim();

            // The affected row count is ignored, so if the row no longer exists nothing is updated
            // yet the dialog still closes with OK.
            cmd.ExecuteNonQuery();
        }


        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (OkInput())
            {
                ChangeData();

                // buttonOk has no DialogResult in the designer, so OK is set here only after
                // ChangeData returns; if it throws, the dialog stays open. Cancel and Esc close
                // with Cancel without writing.
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
