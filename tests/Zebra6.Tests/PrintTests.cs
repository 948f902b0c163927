/*
 * Exercises the free-layout print screen. Choosing a layout loads its page settings and rows;
 * starting gathers the persons in the layout's order and opens a preview, which either renders
 * pages or sends a real job. Start gives the preview document a PreviewPrintController, so pages
 * come back as images that Inked scans for dark pixels. Private fields of the forms are read with
 * Get to inspect the loaded state directly.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Fenroza.com.Zebra6;
using Fenroza.com.Zebra6.Print.FreeDesign;
using Fenroza.com.Zebra6.Print.FreePrint;

namespace Zebra6.Tests
{
    /// <summary>
    /// 帳票印刷 (FormFreePrint と FormPreviewFreePrint)
    /// </summary>
    public class PrintTests : TestBase
    {
        private FormFreePrint Choose(string layout)
        {
            FormFreePrint f = Show(new FormFreePrint());
            // Selecting the list item is what loads the layout, and DoEvents lets the selection
            // handler run.
            Find<ListView>(f, "listView1").Items.Cast<ListViewItem>().Single(i => i.Text == layout).Selected = true;
            Application.DoEvents();
            return f;
        }

        /// <summary>印刷開始を押し、開いたプレビューの印刷対象とページ (プレビュー用のコントローラで作ったもの) を返します。</summary>
        private string[] Start(FormFreePrint f, out PreviewPageInfo[] pages)
        {
            string[] persons = null;
            PreviewPageInfo[] made = null;
            Answer(p =>
            {
                // The preview's private FKojinList holds the person codes in print order.
                persons = Get<ArrayList>(p, "FKojinList").Cast<string>().ToArray();
                PrintDocument doc = Get<PrintDocument>(p, "printDocument1");
                PreviewPrintController controller = new PreviewPrintController();
                doc.PrintController = controller;
                // With the preview controller, printing renders the pages to images instead of a
                // printer.
                doc.Print();
                made = controller.GetPreviewPageInfo();
                // Closing inside the answer lets the modal preview return, so the Click on
                // buttonStart can finish.
                p.Close();
            });
            Click(f, "buttonStart");
            pages = made;
            return persons;
        }

        private static bool Inked(Image page, Rectangle area)
        {
            // Copying into a Bitmap lets GetPixel work whatever image type the preview produced;
            // the area must lie inside the image.
            Bitmap bmp = new Bitmap(page);
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    // A pixel below half brightness counts as ink.
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [Fact]
        public void ChoosingALayoutLoadsItsPageAndRowsAndDrawsThem()
        {
            FormFreePrint f = Choose("社員名簿");

            Assert.Equal("管理者", Find<ListView>(f, "listView1").Items[0].SubItems[1].Text);
            PageSettings page = Get<PageSettings>(f, "pageSettings");
            // The page is letter size with margins of 50 on every side.
            Assert.Equal(PaperKind.Letter, page.PaperSize.Kind);
            Assert.Equal(new Margins(50, 50, 50, 50), page.Margins);
            Assert.Equal(new[] { 100, 50, 350, 200 }, new[] { "HeaderHeight", "FooterHeight", "DataWidth", "DataHeight" }.Select(n => Get<int>(f, n)));
            ArrayList rows = Get<ArrayList>(f, "DataArray");
            Assert.Equal(9, rows.Count);
            // Among the nine rows there is exactly one line row.
            zDataRow line = rows.Cast<zDataRow>().Single(r => r.DataType == zDataRow.zPrintDataType.Line);
            Assert.Equal(new PointF(750, 90), line.DataPoint2);
            Assert.Single(Get<ArrayList>(f, "FOrderField"));
            Assert.True(Get<bool>(f, "CanPrint"));

            PictureBox box = Find<PictureBox>(f, "pictureBox1");
            Bitmap drawn = new Bitmap(box.Width, box.Height);
            box.DrawToBitmap(drawn, new Rectangle(0, 0, box.Width, box.Height));
            // The layout preview drawn in the picture box is not blank.
            Assert.True(Inked(drawn, new Rectangle(0, 0, box.Width, box.Height)));
            Assert.Empty(Messages);
        }

        [Fact]
        public void LayoutWithATableTheLevelMayNotReadIsRefused()
        {
            Program.Login("user3");
            // 社員名簿の見出しと線 (表 0) は断る理由にならない
            Assert.True(Get<bool>(Choose("社員名簿"), "CanPrint"));
            // Two Oks are queued: one for the refusal when the payroll layout is chosen, and one
            // when Start is pressed anyway.
            Answer(Ok, Ok);
            FormFreePrint f = Choose("給与一覧");
            Click(f, "buttonStart");

            Assert.False(Get<bool>(f, "CanPrint"));
            Assert.Equal(2, Messages.Count(m => m == "閲覧が許可されていない表が含まれているので印刷できません。"));
            // A refused layout prints nothing and logs nothing.
            Assert.Equal(0L, Count("select count(*) from user_log"));
        }

        /// <summary>
        /// The rbShitei case pads the codes with a space, a tab and a line break, which must be
        /// trimmed to give the range 1001 to 1003.
        /// </summary>
        [Theory]
        [InlineData("rbAll", "", "", "1002,1003,1004,1001", false)]
        [InlineData("rbSelect", "", "", "1002,1003", false)]
        [InlineData("rbShitei", " 1001\t", "1003\r\n", "1002,1003,1001", false)]
        [InlineData("rbAll", "", "", "1003,1004,1001,1002", true)]
        [InlineData("rbSelect", "", "", "1003,1002", true)]
        public void StartGathersThePersonsInTheLayoutsOrder(string target, string from, string to, string persons, bool shikakuDesc)
        {
            if (shikakuDesc)
            {
                // 資格 (別の表、その人の最初の行) の降順が先、姓カナが次。資格の無い人 (null) が降順の先頭
                Scalar("update print_meisai set orderby = case data_row_no when 5 then 2 else -1 end where print_design_no = 1 and data_row_no in (5, 6)");
            }
            FormFreePrint f = Choose("社員名簿");
            Find<RadioButton>(f, target).Checked = true;
            Find<TextBox>(f, "tbFrom").Text = from;
            Find<TextBox>(f, "tbTo").Text = to;

            // The codes are compared as one joined string, so their order matters.
            Assert.Equal(persons, string.Join(",", Start(f, out PreviewPageInfo[] pages)));
            Assert.Single(pages);
            // One start writes one log entry named after the layout.
            Assert.Equal(1L, Count("select count(*) from user_log where koui = '帳票印刷 : 社員名簿'"));
        }

        [Theory]
        [InlineData(false, 2)]
        [InlineData(true, 9)]
        public void PagesHoldAsManyCellsAsFitOrOnePersonAPage(bool onePerson, int count)
        {
            for (int i = 5; i <= 9; i++)
            {
                // Adds five persons, 1005 to 1009, whose kana sorts after the samples, giving nine
                // persons in all.
                Scalar("insert into kmaster (kojin_cd, sei, ksei) values (:p0, :p1, :p2)", "100" + i, "追加", "ン" + i);
            }
            FormFreePrint f = Choose("社員名簿");
            Find<CheckBox>(f, "checkBoxOnePerson").Checked = onePerson;

            Start(f, out PreviewPageInfo[] pages);

            // At eight cells a page, nine persons give two pages; at one person a page they give
            // nine.
            Assert.Equal(count, pages.Length);
            // 1 ページは 2 列 4 段。印刷領域はレターの余白 50 の内側、ヘッダ 100 の下からデータ枠 350 x 200
            Image last = pages.Last().Image;
            // 850 by 1100 is letter size in hundredths of an inch, and sx and sy map those units
            // onto the preview image's pixels.
            float sx = last.Width / 850f, sy = last.Height / 1100f;
            // Each probe starts 5 units inside its cell: x 55 is margin 50 plus 5, and y 155 is
            // margin 50 plus header 100 plus 5. Cells step 350 across and 200 down, and each probe
            // is 150 by 60.
            Rectangle Cell(int column, int row) => new Rectangle((int)((55 + 350 * column) * sx), (int)((155 + 200 * row) * sy), (int)(150 * sx), (int)(60 * sy));
            Assert.True(Inked(last, Cell(0, 0)));
            // On the shared layout, the last page holds only the ninth person in cell (0,0), so
            // the other probes are blank; with onePerson they are expected inked.
            Assert.Equal(onePerson, Inked(last, Cell(0, 1)));
            Assert.Equal(onePerson, Inked(last, Cell(1, 3)));
        }
    
        private static int PrinterJobs()
        {
            // lpstat -W all -o lists the CUPS print jobs, one per line.
            Process lpstat = Process.Start(new ProcessStartInfo("lpstat", "-W all -o") { RedirectStandardOutput = true, UseShellExecute = false });
            string jobs = lpstat.StandardOutput.ReadToEnd();
            lpstat.WaitForExit();
            // Empty lines are dropped, so an empty queue counts as zero.
            return jobs.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        [Fact]
        public void PrintButtonSendsTheLayoutToThePrinter()
        {
            int before = PrinterJobs();
            FormFreePrint f = Choose("社員名簿");
            Answer(p =>
            {
                // Pressing print in the preview sends the job, so a usable default printer is
                // needed.
                Click(p, "buttonPrint");
                p.Close();
            });

            Click(f, "buttonStart");

            // Exactly one job was added.
            Assert.Equal(before + 1, PrinterJobs());
        }
    }
}
