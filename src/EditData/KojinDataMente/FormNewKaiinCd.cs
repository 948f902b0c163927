/*
 * A modal dialog that asks for the code of a person to be newly registered. It trims the entry,
 * rejects an empty value, and counts matching rows in kmaster through the connection that FormMain
 * shares. Only when both checks pass does it store the code and set DialogResult to OK, which
 * closes the dialog. The caller should read Kojin_cd only after ShowDialog returns OK; Cancel or
 * Esc closes with Cancel and leaves Kojin_cd as the empty string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace Fenroza.com.Zebra6.EditData.KojinDataMente
{
    /// <summary>
    /// 新しく登録する人の個人コードを入力するフォーム
    /// </summary>
    public class FormNewKaiinCd : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textBoxKojinCd;
        private Button buttonOk;
        private Button buttonCancel;

        /// <summary>
        /// 個人コード
        /// </summary>
        private string FKojin_cd = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormNewKaiinCd()
        {
            InitializeComponent();
            // This replaces the designer's fixed label text with the display name that Login set,
            // so it has to come after InitializeComponent.
            label1.Text = Program.KojinCdName;
        }

        /// <summary>
        /// 入力された個人コード
        /// </summary>
        public string Kojin_cd
        {
            get { return FKojin_cd; }
        }

        /// <summary>
        /// 空でなく、まだ kmaster に無い個人コードなら閉じる
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            string kojin_cd = textBoxKojinCd.Text.Trim();
            if (kojin_cd.Length == 0)
            {
                MessageBox.Show(Program.KojinCdName + "を入力してください");
                return;
            }

            string sql = "select count(*) from kmaster where kojin_cd = :kojin_cd";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
            cmd.Parameters["kojin_cd"].Value = kojin_cd;
            // count(*) comes back from PostgreSQL as a 64-bit integer, so Convert.ToInt32 is used
            // rather than a cast; any count above zero means the code is taken.
            if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
            {
                MessageBox.Show("その" + Program.KojinCdName + "はすでに登録されています");
                return;
            }

            FKojin_cd = kojin_cd;
            // buttonOk has no DialogResult of its own, so the dialog stays open after a failed
            // check and closes only here.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxKojinCd = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "個人コード";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // textBoxKojinCd
            //
            this.textBoxKojinCd.Location = new System.Drawing.Point(138, 18);
            this.textBoxKojinCd.Name = "textBoxKojinCd";
            this.textBoxKojinCd.Size = new System.Drawing.Size(160, 23);
            this.textBoxKojinCd.TabIndex = 1;
            //
            // buttonOk
            //
            this.buttonOk.Location = new System.Drawing.Point(116, 60);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 31);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "ＯＫ";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(198, 60);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 31);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            //
            // FormNewKaiinCd
            //
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(318, 106);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxKojinCd);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewKaiinCd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新規登録";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
