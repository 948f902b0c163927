/*
 * The main menu opens each screen as a modal dialog and disposes it on return, so only one screen
 * is in use at a time. It also holds the single NpgsqlConnection that Program.Main opens before
 * this form is built and closes after Application.Run ends. Other screens reach the database
 * through GlobalCon rather than opening their own connections. The constructor enables the file
 * input/output button only when Program.User_level is 1, so Login must already have run by then.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using Fenroza.com.Zebra6.EditData.KojinDataMente;
using Fenroza.com.Zebra6.EditData.KojinList;
using Fenroza.com.Zebra6.Kanrisya;
using Fenroza.com.Zebra6.Print.FreePrint;

namespace Fenroza.com.Zebra6
{
    /// <summary>
    /// メインメニューのフォーム
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// すべての画面が使うデータベース接続
        /// </summary>
        private static NpgsqlConnection FGlobalCon;

        /// <summary>
        /// Static, so every form sees the same connection; it stays null until Program.Main assigns
        /// it.
        /// </summary>
        public static NpgsqlConnection GlobalCon { get => FGlobalCon; set => FGlobalCon = value; }

        private System.ComponentModel.IContainer components = null;
        private Button buttonKojinDataMente;
        private Button buttonKojinList;
        private Button buttonFreePrint;
        private Button buttonTextIO;
        private Button buttonClose;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            // ファイル入出力はどの表も丸ごと読み書きする管理者 (権限レベル 1) の画面
            buttonTextIO.Enabled = Program.User_level == 1;
        }

        private void buttonKojinDataMente_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the screen closes, and the using block disposes the screen
            // right after.
            using (FormKojinDataMente frm = new FormKojinDataMente())
            {
                frm.ShowDialog();
            }
        }

        private void buttonKojinList_Click(object sender, EventArgs e)
        {
            using (FormKojinList frm = new FormKojinList())
            {
                frm.ShowDialog();
            }
        }

        private void buttonFreePrint_Click(object sender, EventArgs e)
        {
            using (FormFreePrint frm = new FormFreePrint())
            {
                frm.ShowDialog();
            }
        }

        private void buttonTextIO_Click(object sender, EventArgs e)
        {
            using (FormTextIO frm = new FormTextIO())
            {
                frm.ShowDialog();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing the main form ends Application.Run, after which Main closes the shared
            // connection.
            Close();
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonKojinDataMente = new System.Windows.Forms.Button();
            this.buttonKojinList = new System.Windows.Forms.Button();
            this.buttonFreePrint = new System.Windows.Forms.Button();
            this.buttonTextIO = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // buttonKojinDataMente
            //
            this.buttonKojinDataMente.Location = new System.Drawing.Point(24, 24);
            this.buttonKojinDataMente.Name = "buttonKojinDataMente";
            this.buttonKojinDataMente.Size = new System.Drawing.Size(260, 40);
            this.buttonKojinDataMente.TabIndex = 0;
            this.buttonKojinDataMente.Text = "個人データメンテナンス";
            this.buttonKojinDataMente.UseVisualStyleBackColor = true;
            this.buttonKojinDataMente.Click += new System.EventHandler(this.buttonKojinDataMente_Click);
            //
            // buttonKojinList
            //
            this.buttonKojinList.Location = new System.Drawing.Point(24, 74);
            this.buttonKojinList.Name = "buttonKojinList";
            this.buttonKojinList.Size = new System.Drawing.Size(260, 40);
            this.buttonKojinList.TabIndex = 1;
            this.buttonKojinList.Text = "個人データ一覧";
            this.buttonKojinList.UseVisualStyleBackColor = true;
            this.buttonKojinList.Click += new System.EventHandler(this.buttonKojinList_Click);
            //
            // buttonFreePrint
            //
            this.buttonFreePrint.Location = new System.Drawing.Point(24, 124);
            this.buttonFreePrint.Name = "buttonFreePrint";
            this.buttonFreePrint.Size = new System.Drawing.Size(260, 40);
            this.buttonFreePrint.TabIndex = 2;
            this.buttonFreePrint.Text = "帳票印刷";
            this.buttonFreePrint.UseVisualStyleBackColor = true;
            this.buttonFreePrint.Click += new System.EventHandler(this.buttonFreePrint_Click);
            //
            // buttonTextIO
            //
            this.buttonTextIO.Location = new System.Drawing.Point(24, 174);
            this.buttonTextIO.Name = "buttonTextIO";
            this.buttonTextIO.Size = new System.Drawing.Size(260, 40);
            this.buttonTextIO.TabIndex = 3;
            this.buttonTextIO.Text = "ファイル入出力";
            this.buttonTextIO.UseVisualStyleBackColor = true;
            this.buttonTextIO.Click += new System.EventHandler(this.buttonTextIO_Click);
            //
            // buttonClose
            //
            this.buttonClose.Location = new System.Drawing.Point(184, 234);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 31);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "終了";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            // FormMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 284);
            this.Controls.Add(this.buttonKojinDataMente);
            this.Controls.Add(this.buttonKojinList);
            this.Controls.Add(this.buttonFreePrint);
            this.Controls.Add(this.buttonTextIO);
            this.Controls.Add(this.buttonClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zebra6";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
