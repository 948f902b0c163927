namespace Fenroza.com.Zebra6.Kanrisya
{
    partial class FormTextIO
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxWriteFile = new System.Windows.Forms.TextBox();
            this.buttonOpenSave = new System.Windows.Forms.Button();
            this.buttonStartWrite = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonStartRead = new System.Windows.Forms.Button();
            this.buttonOpenRead = new System.Windows.Forms.Button();
            this.textBoxReadFile = new System.Windows.Forms.TextBox();
            this.radioButtonNew = new System.Windows.Forms.RadioButton();
            this.radioButtonAdd = new System.Windows.Forms.RadioButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.zComboBoxTable1 = new UserControls.zComboBoxTable();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(795, 446);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 31);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(648, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "表単位で外部ファイルのデータを読み込んだり、外部ファイルに書き出したりできます。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(56, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(376, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "外部ファイルは表単位で準備しておいてください。";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(56, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(448, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "外部ファイルの各項目はタブ ( TAB ) で区切られています。";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(56, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(336, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "外部ファイルの文字コードは UNICODE です。";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(56, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(568, 16);
            this.label5.TabIndex = 5;
            this.label5.Text = "外部ファイルの１行目は項目見出しになります。読み込みのときは必須です。";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(26, 189);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 16);
            this.label6.TabIndex = 7;
            this.label6.Text = "表名";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonStartWrite);
            this.groupBox1.Controls.Add(this.buttonOpenSave);
            this.groupBox1.Controls.Add(this.textBoxWriteFile);
            this.groupBox1.Location = new System.Drawing.Point(59, 229);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(825, 67);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "書き出し先ファイル名";
            // 
            // textBoxWriteFile
            // 
            this.textBoxWriteFile.Location = new System.Drawing.Point(13, 22);
            this.textBoxWriteFile.Name = "textBoxWriteFile";
            this.textBoxWriteFile.Size = new System.Drawing.Size(566, 23);
            this.textBoxWriteFile.TabIndex = 0;
            // 
            // buttonOpenSave
            // 
            this.buttonOpenSave.Location = new System.Drawing.Point(585, 18);
            this.buttonOpenSave.Name = "buttonOpenSave";
            this.buttonOpenSave.Size = new System.Drawing.Size(45, 31);
            this.buttonOpenSave.TabIndex = 1;
            this.buttonOpenSave.Text = "...";
            this.buttonOpenSave.UseVisualStyleBackColor = true;
            this.buttonOpenSave.Click += new System.EventHandler(this.buttonOpenSave_Click);
            // 
            // buttonStartWrite
            // 
            this.buttonStartWrite.Location = new System.Drawing.Point(636, 18);
            this.buttonStartWrite.Name = "buttonStartWrite";
            this.buttonStartWrite.Size = new System.Drawing.Size(170, 31);
            this.buttonStartWrite.TabIndex = 2;
            this.buttonStartWrite.Text = "書き出し開始";
            this.buttonStartWrite.UseVisualStyleBackColor = true;
            this.buttonStartWrite.Click += new System.EventHandler(this.buttonStartWrite_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonAdd);
            this.groupBox2.Controls.Add(this.radioButtonNew);
            this.groupBox2.Controls.Add(this.buttonStartRead);
            this.groupBox2.Controls.Add(this.buttonOpenRead);
            this.groupBox2.Controls.Add(this.textBoxReadFile);
            this.groupBox2.Location = new System.Drawing.Point(59, 314);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(825, 111);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "読み込みファイル名";
            // 
            // buttonStartRead
            // 
            this.buttonStartRead.Location = new System.Drawing.Point(636, 18);
            this.buttonStartRead.Name = "buttonStartRead";
            this.buttonStartRead.Size = new System.Drawing.Size(170, 31);
            this.buttonStartRead.TabIndex = 2;
            this.buttonStartRead.Text = "読み込み開始";
            this.buttonStartRead.UseVisualStyleBackColor = true;
            this.buttonStartRead.Click += new System.EventHandler(this.buttonStartRead_Click);
            // 
            // buttonOpenRead
            // 
            this.buttonOpenRead.Location = new System.Drawing.Point(585, 18);
            this.buttonOpenRead.Name = "buttonOpenRead";
            this.buttonOpenRead.Size = new System.Drawing.Size(45, 31);
            this.buttonOpenRead.TabIndex = 1;
            this.buttonOpenRead.Text = "...";
            this.buttonOpenRead.UseVisualStyleBackColor = true;
            this.buttonOpenRead.Click += new System.EventHandler(this.buttonOpenRead_Click);
            // 
            // textBoxReadFile
            // 
            this.textBoxReadFile.Location = new System.Drawing.Point(13, 22);
            this.textBoxReadFile.Name = "textBoxReadFile";
            this.textBoxReadFile.Size = new System.Drawing.Size(566, 23);
            this.textBoxReadFile.TabIndex = 0;
            // 
            // radioButtonNew
            // 
            this.radioButtonNew.AutoSize = true;
            this.radioButtonNew.Checked = true;
            this.radioButtonNew.Location = new System.Drawing.Point(155, 52);
            this.radioButtonNew.Name = "radioButtonNew";
            this.radioButtonNew.Size = new System.Drawing.Size(346, 20);
            this.radioButtonNew.TabIndex = 3;
            this.radioButtonNew.TabStop = true;
            this.radioButtonNew.Text = "既存データは全て削除して新規に登録する。";
            this.radioButtonNew.UseVisualStyleBackColor = true;
            // 
            // radioButtonAdd
            // 
            this.radioButtonAdd.AutoSize = true;
            this.radioButtonAdd.Location = new System.Drawing.Point(155, 78);
            this.radioButtonAdd.Name = "radioButtonAdd";
            this.radioButtonAdd.Size = new System.Drawing.Size(570, 20);
            this.radioButtonAdd.TabIndex = 4;
            this.radioButtonAdd.Text = "既存データはそのままで追加登録をする。（重複登録に注意してください）";
            this.radioButtonAdd.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // zComboBoxTable1
            // 
            this.zComboBoxTable1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zComboBoxTable1.FormattingEnabled = true;
            this.zComboBoxTable1.Location = new System.Drawing.Point(72, 186);
            this.zComboBoxTable1.Name = "zComboBoxTable1";
            this.zComboBoxTable1.No = -1;
            this.zComboBoxTable1.Size = new System.Drawing.Size(121, 24);
            this.zComboBoxTable1.TabIndex = 6;
            // 
            // FormTextIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(908, 490);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.zComboBoxTable1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormTextIO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ファイル入出力";
            this.Load += new System.EventHandler(this.FormTextIO_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private UserControls.zComboBoxTable zComboBoxTable1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonStartWrite;
        private System.Windows.Forms.Button buttonOpenSave;
        private System.Windows.Forms.TextBox textBoxWriteFile;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonStartRead;
        private System.Windows.Forms.Button buttonOpenRead;
        private System.Windows.Forms.TextBox textBoxReadFile;
        private System.Windows.Forms.RadioButton radioButtonAdd;
        private System.Windows.Forms.RadioButton radioButtonNew;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
