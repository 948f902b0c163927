/*
 * A dialog that shows a line that failed to read, set through the write-only ErrorLine, in a
 * read-only, unwrapped, scrollable box. Its buttons carry DialogResult values, so ShowDialog
 * returns OK to skip the line and go on, or Cancel to stop. Enter and Esc give the same two
 * results.
 */
using System;
using System.Windows.Forms;

namespace Fenroza.com.Zebra6.Kanrisya
{
    /// <summary>
    /// 読み込めなかった行を示し、飛ばして続けるか中止するかを選ぶフォーム
    /// </summary>
    public class FormTextIOError : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textBoxErrorLine;
        private Button buttonOk;
        private Button buttonCancel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormTextIOError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 読み込めなかった行
        /// </summary>
        public string ErrorLine
        {
            // Set this before ShowDialog; nothing can read the value back.
            set { textBoxErrorLine.Text = value; }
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
            this.textBoxErrorLine = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "次の行は読み込めませんでした。この行を飛ばして続けるときは ＯＫ を押してください。";
            //
            // textBoxErrorLine
            //
            this.textBoxErrorLine.Location = new System.Drawing.Point(15, 40);
            this.textBoxErrorLine.Multiline = true;
            this.textBoxErrorLine.Name = "textBoxErrorLine";
            this.textBoxErrorLine.ReadOnly = true;
            this.textBoxErrorLine.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxErrorLine.Size = new System.Drawing.Size(690, 100);
            this.textBoxErrorLine.TabIndex = 1;
            this.textBoxErrorLine.WordWrap = false;
            //
            // buttonOk
            //
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(524, 152);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 31);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "ＯＫ";
            this.buttonOk.UseVisualStyleBackColor = true;
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(605, 152);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 31);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "中止";
            this.buttonCancel.UseVisualStyleBackColor = true;
            //
            // FormTextIOError
            //
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(720, 198);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxErrorLine);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTextIOError";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "読み込みエラー";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
