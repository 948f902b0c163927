namespace Fenroza.com.Zebra6.EditData.KojinList
{
    partial class FormKojinList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonClose = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonShowKlistItems = new System.Windows.Forms.Button();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.radioButtonSelect = new System.Windows.Forms.RadioButton();
            this.buttonCSVOut = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.buttonShowMente = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonHistoryAll = new System.Windows.Forms.RadioButton();
            this.radioButtonHistoryFirst = new System.Windows.Forms.RadioButton();
            this.radioButtonHistoryLast = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(672, 519);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 31);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(760, 464);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // buttonShowKlistItems
            // 
            this.buttonShowKlistItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowKlistItems.Location = new System.Drawing.Point(12, 482);
            this.buttonShowKlistItems.Name = "buttonShowKlistItems";
            this.buttonShowKlistItems.Size = new System.Drawing.Size(242, 31);
            this.buttonShowKlistItems.TabIndex = 2;
            this.buttonShowKlistItems.Text = "表示項目の編集";
            this.buttonShowKlistItems.UseVisualStyleBackColor = true;
            this.buttonShowKlistItems.Click += new System.EventHandler(this.buttonShowKlistItems_Click);
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Checked = true;
            this.radioButtonAll.Location = new System.Drawing.Point(7, 8);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(58, 20);
            this.radioButtonAll.TabIndex = 3;
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.Text = "全員";
            this.radioButtonAll.UseVisualStyleBackColor = true;
            this.radioButtonAll.CheckedChanged += new System.EventHandler(this.radioButtonAll_CheckedChanged);
            // 
            // radioButtonSelect
            // 
            this.radioButtonSelect.AutoSize = true;
            this.radioButtonSelect.Location = new System.Drawing.Point(7, 37);
            this.radioButtonSelect.Name = "radioButtonSelect";
            this.radioButtonSelect.Size = new System.Drawing.Size(122, 20);
            this.radioButtonSelect.TabIndex = 4;
            this.radioButtonSelect.Text = "検索された人";
            this.radioButtonSelect.UseVisualStyleBackColor = true;
            this.radioButtonSelect.CheckedChanged += new System.EventHandler(this.radioButtonAll_CheckedChanged);
            // 
            // buttonCSVOut
            // 
            this.buttonCSVOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCSVOut.Location = new System.Drawing.Point(12, 519);
            this.buttonCSVOut.Name = "buttonCSVOut";
            this.buttonCSVOut.Size = new System.Drawing.Size(93, 31);
            this.buttonCSVOut.TabIndex = 5;
            this.buttonCSVOut.Text = "CSV出力";
            this.buttonCSVOut.UseVisualStyleBackColor = true;
            this.buttonCSVOut.Click += new System.EventHandler(this.buttonCSVOut_Click);
            // 
            // buttonShowMente
            // 
            this.buttonShowMente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowMente.Location = new System.Drawing.Point(111, 519);
            this.buttonShowMente.Name = "buttonShowMente";
            this.buttonShowMente.Size = new System.Drawing.Size(143, 31);
            this.buttonShowMente.TabIndex = 6;
            this.buttonShowMente.Text = "個人メンテ表示";
            this.buttonShowMente.UseVisualStyleBackColor = true;
            this.buttonShowMente.Click += new System.EventHandler(this.buttonShowMente_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radioButtonSelect);
            this.panel1.Controls.Add(this.radioButtonAll);
            this.panel1.Location = new System.Drawing.Point(260, 482);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(142, 68);
            this.panel1.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.radioButtonHistoryLast);
            this.panel2.Controls.Add(this.radioButtonHistoryFirst);
            this.panel2.Controls.Add(this.radioButtonHistoryAll);
            this.panel2.Location = new System.Drawing.Point(408, 482);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(168, 68);
            this.panel2.TabIndex = 9;
            // 
            // radioButtonHistoryAll
            // 
            this.radioButtonHistoryAll.AutoSize = true;
            this.radioButtonHistoryAll.Checked = true;
            this.radioButtonHistoryAll.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonHistoryAll.Location = new System.Drawing.Point(4, 4);
            this.radioButtonHistoryAll.Name = "radioButtonHistoryAll";
            this.radioButtonHistoryAll.Size = new System.Drawing.Size(151, 17);
            this.radioButtonHistoryAll.TabIndex = 0;
            this.radioButtonHistoryAll.TabStop = true;
            this.radioButtonHistoryAll.Text = "すべての履歴を表示";
            this.radioButtonHistoryAll.UseVisualStyleBackColor = true;
            this.radioButtonHistoryAll.CheckedChanged += new System.EventHandler(this.radioButtonAll_CheckedChanged);
            // 
            // radioButtonHistoryFirst
            // 
            this.radioButtonHistoryFirst.AutoSize = true;
            this.radioButtonHistoryFirst.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonHistoryFirst.Location = new System.Drawing.Point(4, 24);
            this.radioButtonHistoryFirst.Name = "radioButtonHistoryFirst";
            this.radioButtonHistoryFirst.Size = new System.Drawing.Size(151, 17);
            this.radioButtonHistoryFirst.TabIndex = 1;
            this.radioButtonHistoryFirst.Text = "並び順の最初を表示";
            this.radioButtonHistoryFirst.UseVisualStyleBackColor = true;
            this.radioButtonHistoryFirst.CheckedChanged += new System.EventHandler(this.radioButtonAll_CheckedChanged);
            // 
            // radioButtonHistoryLast
            // 
            this.radioButtonHistoryLast.AutoSize = true;
            this.radioButtonHistoryLast.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonHistoryLast.Location = new System.Drawing.Point(4, 44);
            this.radioButtonHistoryLast.Name = "radioButtonHistoryLast";
            this.radioButtonHistoryLast.Size = new System.Drawing.Size(151, 17);
            this.radioButtonHistoryLast.TabIndex = 1;
            this.radioButtonHistoryLast.Text = "並び順の最後を表示";
            this.radioButtonHistoryLast.UseVisualStyleBackColor = true;
            this.radioButtonHistoryLast.CheckedChanged += new System.EventHandler(this.radioButtonAll_CheckedChanged);
            // 
            // FormKojinList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonShowMente);
            this.Controls.Add(this.buttonCSVOut);
            this.Controls.Add(this.buttonShowKlistItems);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.buttonClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormKojinList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "個人データ一覧";
            this.Load += new System.EventHandler(this.FormKojinList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonShowKlistItems;
        private System.Windows.Forms.RadioButton radioButtonAll;
        private System.Windows.Forms.RadioButton radioButtonSelect;
        private System.Windows.Forms.Button buttonCSVOut;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button buttonShowMente;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButtonHistoryLast;
        private System.Windows.Forms.RadioButton radioButtonHistoryFirst;
        private System.Windows.Forms.RadioButton radioButtonHistoryAll;
    }
}
