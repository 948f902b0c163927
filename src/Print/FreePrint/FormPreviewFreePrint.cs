/*
 * Lays out a form design for a list of personal codes, shows it in a print preview, and sends the
 * same pages to the printer. The caller sets page settings, frame sizes, layout rows, the code
 * list and OnePerson through write-only properties before showing the form. Every pass, preview or
 * print, begins with BeginPrint resetting FPos. Each PrintPage then calls DrawPage, which places
 * the header, footer and a grid of data frames and advances FPos. DrawRow draws one layout row by
 * its type, taking field values and images from ClassKojinData.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Fenroza.com.Zebra6.Print.FreeDesign;
using Fenroza.com.Zebra6.Utils;

namespace Fenroza.com.Zebra6.Print.FreePrint
{
    /// <summary>
    /// 帳票の印刷プレビューと印刷のフォーム
    /// ページは FormFreePrint.DrawLayout と同じに、余白の角からヘッダ、フッタ、データ枠の順で並べます。
    /// </summary>
    public class FormPreviewFreePrint : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Button buttonPrint;
        private Button buttonPrev;
        private Button buttonNext;
        private Button buttonClose;
        private PrintPreviewControl printPreviewControl1;
        private PrintDocument printDocument1;

        private PageSettings FPageSettings;
        /// <summary>
        /// Header and footer heights use the same units as MarginBounds, hundredths of an inch.
        /// </summary>
        private int FHeaderHeight;
        private int FFooterHeight;
        /// <summary>
        /// Size of one data frame; both must be above zero because DrawPage divides the printable
        /// area by them.
        /// </summary>
        private int FDataHeight;
        private int FDataWidth;
        /// <summary>
        /// DrawPage casts every item to zDataRow, and Draw_area decides where each one goes.
        /// </summary>
        private ArrayList FDataArray;
        /// <summary>
        /// Items are turned into codes with ToString.
        /// </summary>
        private ArrayList FKojinList;
        /// <summary>
        /// When true, every frame on a page shows the same person and each page moves on by one
        /// person.
        /// </summary>
        private bool FOnePerson;

        /// <summary>
        /// 次のページの最初の人の、個人リストでの位置
        /// </summary>
        private int FPos;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormPreviewFreePrint()
        {
            InitializeComponent();
        }

        public PageSettings PageSettings { set => FPageSettings = value; }
        public int HeaderHeight { set => FHeaderHeight = value; }
        public int FooterHeight { set => FFooterHeight = value; }
        public int DataHeight { set => FDataHeight = value; }
        public int DataWidth { set => FDataWidth = value; }

        /// <summary>
        /// レイアウトの明細 (zDataRow)
        /// </summary>
        public ArrayList DataArray { set => FDataArray = value; }

        /// <summary>
        /// 印刷する人の個人コード
        /// </summary>
        public ArrayList KojinList { set => FKojinList = value; }

        /// <summary>
        /// 1 ページを同じ人のデータで埋めるかどうか
        /// </summary>
        public bool OnePerson { set => FOnePerson = value; }

        private void FormPreviewFreePrint_Load(object sender, EventArgs e)
        {
            // The settings go onto the document before it is handed to the preview, so the preview
            // pages use the caller's paper and margins.
            printDocument1.DefaultPageSettings = FPageSettings;
            printPreviewControl1.Document = printDocument1;
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // The preview has already walked the list, so without this reset a later Print would
            // start past the last person and print only header and footer.
            FPos = 0;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // ページはいったん 1/100 インチを 2 ドットとするビットマップに描いてから用紙に写す
            // (Mono の印刷では、枠を指定した文字が枠から下にずれて切れるため)
            using (Bitmap page = new Bitmap(e.PageBounds.Width * 2, e.PageBounds.Height * 2))
            {
                // At 100 dpi with scale 2, one page unit covers 2 bitmap pixels; a page of 827 ×
                // 1169 becomes a 1654 × 2338 bitmap.
                page.SetResolution(100, 100);
                using (Graphics graphics = Graphics.FromImage(page))
                {
                    graphics.Clear(Color.White);
                    graphics.ScaleTransform(2, 2);
                    DrawPage(graphics, e);
                }
                // The bitmap is drawn into PageBounds, which scales it back down to the paper
                // size.
                e.Graphics.DrawImage(page, e.PageBounds);
            }
        }

        /// <summary>
        /// 1 ページを描き、続きのページがあるかどうかを e.HasMorePages に設定します。
        /// </summary>
        private void DrawPage(Graphics graphics, PrintPageEventArgs e)
        {
            Rectangle margin = e.MarginBounds;

            // データ枠の数 (横 × 縦)。どちらも最低 1
            int divider = Math.Max(margin.Width / FDataWidth, 1);
            // Example: margin 700 × 1000, frame 300 × 170, header 100, footer 50 gives 700 / 300 =
            // 2 columns and 850 / 170 = 5 rows, so 10 frames per page. Max keeps at least one
            // frame even when a frame is bigger than the area.
            int rows = Math.Max((margin.Height - FHeaderHeight - FFooterHeight) / FDataHeight, 1);

            // ヘッダとフッタはページの最初の人のデータで 1 回だけ描く
            string first = FPos < FKojinList.Count ? FKojinList[FPos].ToString() : null;
            // When the list is used up, first is null, so these rows draw their labels and lines
            // but no data or images.
            foreach (zDataRow row in FDataArray)
            {
                if (row.Draw_area == "header")
                {
                    DrawRow(graphics, row, new PointF(margin.Left, margin.Top), first);
                }
                else if (row.Draw_area == "footer")
                {
                    // The footer is placed so that it ends at the bottom of the margin.
                    DrawRow(graphics, row, new PointF(margin.Left, margin.Bottom - FFooterHeight), first);
                }
                else if (row.Draw_area != "data")
                {
                    // Rows of any other area use the paper's corner, not the margin's, as their
                    // origin.
                    DrawRow(graphics, row, new PointF(0, 0), first);
                }
            }

            // データ枠は列ごとに上から埋める
            int count = 0;
            // i is the column and j the row, so frames fill downward first; with 2 × 5 frames and
            // 7 codes, column 0 gets persons 0 to 4 and column 1 gets 5 and 6.
            for (int i = 0; i < divider; i++)
            {
                for (int j = 0; j < rows; j++)
                {
                    int pos = FOnePerson ? FPos : FPos + count;
                    if (pos >= FKojinList.Count)
                    {
                        // This leaves only the row loop, but pos stays past the end, so every
                        // later column breaks at once and its frames stay blank.
                        break;
                    }
                    PointF origin = new PointF(margin.Left + FDataWidth * i, margin.Top + FHeaderHeight + FDataHeight * j);
                    foreach (zDataRow row in FDataArray)
                    {
                        if (row.Draw_area == "data")
                        {
                            DrawRow(graphics, row, origin, FKojinList[pos].ToString());
                        }
                    }
                    count++;
                }
            }

            // Example: 23 codes at 10 frames per page give FPos 10, 20, 23, which makes three
            // pages, the last with 3 frames. With OnePerson, each person gets one page.
            FPos += FOnePerson ? 1 : count;
            // With an empty list FPos stays 0, so a single page with only header, footer and
            // labels is printed.
            e.HasMorePages = FPos < FKojinList.Count;
        }

        /// <summary>
        /// 明細 1 行を origin からの位置に描きます。kojin_cd が null ならデータと画像は描きません。
        /// </summary>
        private void DrawRow(Graphics graphics, zDataRow row, PointF origin, string kojin_cd)
        {
            RectangleF rect = row.DataRect;
            // RectangleF is a struct, so Offset moves only this local copy, and the layout row
            // keeps its own rectangle.
            rect.Offset(origin);
            Brush brush = new SolidBrush(row.DataColor);

            if (row.DataType == zDataRow.zPrintDataType.Label)
            {
                graphics.DrawString(row.DataString, row.DataFont, brush, rect);
            }
            else if (row.DataType == zDataRow.zPrintDataType.Data && kojin_cd != null)
            {
                // 値は 1 行に 1 つ
                ArrayList values = ClassKojinData.GetFieldData(row.Table_no, row.Field_no, kojin_cd, row.Rireki);
                string text = string.Join("\r\n", values.ToArray());

                // 伸縮可なら枠に収まるまで文字を小さくする
                Font font = row.DataFont;
                // The text is measured at the frame's width and the font shrinks one unit at a
                // time. It stops at size 1 even if the text still overflows. Example: 12-point
                // text measuring 60 high in a frame 40 high is tried at 11, then 10, and so on
                // until it fits.
                while (row.Resizable && font.Size > 1 &&
                    graphics.MeasureString(text, font, (int)rect.Width).Height > rect.Height)
                {
                    font = new Font(font.FontFamily, font.Size - 1, font.Style, font.Unit);
                }
                graphics.DrawString(text, font, brush, rect);
            }
            else if (row.DataType == zDataRow.zPrintDataType.Image && kojin_cd != null)
            {
                // A null image draws nothing.
                Image img = ClassKojinData.GetImageData(row.Table_no, row.Field_no, kojin_cd);
                if (img != null)
                {
                    graphics.DrawImage(img, rect);
                }
            }
            else if (row.DataType == zDataRow.zPrintDataType.ExtImageFile)
            {
                // DataString holds the file path, which is read again for every frame. Like labels
                // and lines, this is drawn even when kojin_cd is null.
                using (Image img = Image.FromFile(row.DataString))
                {
                    graphics.DrawImage(img, rect);
                }
            }
            else if (row.DataType == zDataRow.zPrintDataType.Line)
            {
                Pen pen = new Pen(row.DataColor, row.LineWidth);
                // LineType must be the exact name of a DashStyle member, such as Dash; Enum.Parse
                // throws for any other text.
                pen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), row.LineType);
                // Lines take their ends from DataPoint1 and DataPoint2 plus the origin; DataRect
                // is not used for them.
                graphics.DrawLine(pen,
                    row.DataPoint1.X + origin.X, row.DataPoint1.Y + origin.Y,
                    row.DataPoint2.X + origin.X, row.DataPoint2.Y + origin.Y);
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // プレビューが差し替えた PrintController を、プリンタに出すものに戻す
            printDocument1.PrintController = new StandardPrintController();
            // Print raises BeginPrint again, so the printed run starts from the first person.
            printDocument1.Print();
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            // The page index is held at 0 or above.
            printPreviewControl1.StartPage = Math.Max(printPreviewControl1.StartPage - 1, 0);
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            printPreviewControl1.StartPage = printPreviewControl1.StartPage + 1;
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.Controls.Add(this.buttonPrint);
            this.panel1.Controls.Add(this.buttonPrev);
            this.panel1.Controls.Add(this.buttonNext);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 45);
            this.panel1.TabIndex = 0;
            //
            // buttonPrint
            //
            this.buttonPrint.Location = new System.Drawing.Point(12, 7);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(100, 31);
            this.buttonPrint.TabIndex = 0;
            this.buttonPrint.Text = "印刷";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            //
            // buttonPrev
            //
            this.buttonPrev.Location = new System.Drawing.Point(130, 7);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(100, 31);
            this.buttonPrev.TabIndex = 1;
            this.buttonPrev.Text = "前ページ";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            //
            // buttonNext
            //
            this.buttonNext.Location = new System.Drawing.Point(236, 7);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(100, 31);
            this.buttonNext.TabIndex = 2;
            this.buttonNext.Text = "次ページ";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            //
            // buttonClose
            //
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(672, 7);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 31);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            //
            // printPreviewControl1
            //
            this.printPreviewControl1.AutoZoom = true;
            this.printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl1.Location = new System.Drawing.Point(0, 45);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(784, 616);
            this.printPreviewControl1.TabIndex = 1;
            //
            // printDocument1
            //
            this.printDocument1.DocumentName = "Zebra6";
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            //
            // FormPreviewFreePrint
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(784, 661);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormPreviewFreePrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "印刷プレビュー";
            this.Load += new System.EventHandler(this.FormPreviewFreePrint_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
