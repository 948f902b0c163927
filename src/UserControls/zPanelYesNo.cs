/*
 * A panel with two radio buttons, はい and いいえ, read and set through CheckYes. いいえ starts checked,
 * so CheckYes reads false until it is changed.
 */
using System;
using System.Windows.Forms;

namespace Fenroza.com.Zebra6.UserControls
{
    /// <summary>
    /// はい・いいえを選ぶパネルです。
    /// </summary>
    public class zPanelYesNo : Panel
    {
        private RadioButton radioButtonYes;
        private RadioButton radioButtonNo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public zPanelYesNo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 「はい」が選ばれているかどうか
        /// </summary>
        public bool CheckYes
        {
            get { return radioButtonYes.Checked; }
            set
            {
                radioButtonYes.Checked = value;
                // Setting both buttons keeps exactly one of them checked, whichever value is
                // given.
                radioButtonNo.Checked = !value;
            }
        }

        private void InitializeComponent()
        {
            this.radioButtonYes = new System.Windows.Forms.RadioButton();
            this.radioButtonNo = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            //
            // radioButtonYes
            //
            this.radioButtonYes.Location = new System.Drawing.Point(3, 5);
            this.radioButtonYes.Name = "radioButtonYes";
            this.radioButtonYes.Size = new System.Drawing.Size(70, 20);
            this.radioButtonYes.TabIndex = 0;
            this.radioButtonYes.Text = "はい";
            this.radioButtonYes.UseVisualStyleBackColor = true;
            //
            // radioButtonNo
            //
            this.radioButtonNo.Checked = true;
            this.radioButtonNo.Location = new System.Drawing.Point(83, 5);
            this.radioButtonNo.Name = "radioButtonNo";
            this.radioButtonNo.Size = new System.Drawing.Size(80, 20);
            this.radioButtonNo.TabIndex = 1;
            this.radioButtonNo.TabStop = true;
            this.radioButtonNo.Text = "いいえ";
            this.radioButtonNo.UseVisualStyleBackColor = true;
            //
            // zPanelYesNo
            //
            this.Controls.Add(this.radioButtonYes);
            this.Controls.Add(this.radioButtonNo);
            this.Size = new System.Drawing.Size(200, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
