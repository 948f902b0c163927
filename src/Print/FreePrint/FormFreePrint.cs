/*
 * Lists the saved print layouts, previews the selected one and opens the print preview for a
 * chosen set of people. Loading the form fills the list from print_design and creates the print
 * objects. Selecting a layout loads its page setup, area sizes, items and sort keys into fields,
 * draws it and checks table permissions. Each repaint draws the page frame first, since that sets
 * the area origins the items are placed by. The print button turns the radio choice into an
 * ordered list of kojin_cd values and hands it, with the loaded layout, to FormPreviewFreePrint.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Npgsql;
using Fenroza.com.Zebra6.Print.FreeDesign;
using Fenroza.com.Zebra6.Utils;

namespace Fenroza.com.Zebra6.Print.FreePrint
{
    public partial class FormFreePrint : Form
    {
        /// <summary>
        /// Created on load; its printer settings supply the list of paper sizes that GetDesignData
        /// searches.
        /// </summary>
        PrintDocument printDocument;
        /// <summary>
        /// GetDesignData writes the layout's paper size, margins and orientation into this object,
        /// and it is passed as is to the preview form.
        /// </summary>
        PageSettings pageSettings;

        //印刷範囲
        private int HeaderHeight;
        private int FooterHeight;
        /// <summary>
        /// DataWidth and DataHeight are the size of one data cell, which DrawLayout repeats across
        /// and down the area between header and footer; all sizes are in the same units as the page
        /// margins.
        /// </summary>
        private int DataHeight;
        private int DataWidth;

        /// <summary>
        /// Holds one zDataRow per print_meisai row of the chosen layout, in data_row_no order; it
        /// is cleared and refilled on each selection, and the same list object is given to the
        /// preview form.
        /// </summary>
        private ArrayList DataArray;

        /// <summary>
        /// myOrder entries for the layout's items that have a nonzero orderby, put into priority
        /// order by SortSortList.
        /// </summary>
        private ArrayList FOrderField;

        //起点
        private PointF OriginHeader;
        /// <summary>
        /// Top-left points of the header area, the first data cell and the footer area, in unscaled
        /// page units; DrawLayout sets them and DrawData offsets each item by them.
        /// </summary>
        private PointF OriginData;
        private PointF OriginFooter;

        public FormFreePrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by CheckReadable for the selected layout and read before printing; it stays true
        /// until a layout with an unreadable table is chosen.
        /// </summary>
        private bool CanPrint = true;

        /// <summary>
        /// Fills the layout list with each print_design row and its owner's name, sorted by layout
        /// name; the inner join leaves out designs whose user_id has no user_main row.
        /// </summary>
        private void GetData()
        {
            listView1.Items.Clear();
            string sql =
                "select print_design.print_design_no, print_design.print_design_name, user_main.shimei from print_design " +
                "join user_main using (user_id) order by print_design_name ";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            NpgsqlDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                ListViewItem item = new ListViewItem(rd["print_design_name"].ToString());
                item.SubItems.Add(rd["shimei"].ToString());
                // The design number kept in Tag is what the selection handler passes to
                // GetDesignData.
                item.Tag = Convert.ToInt32(rd["print_design_no"]);
                listView1.Items.Add(item);
            }
            rd.Close();

            foreach (ColumnHeader header in listView1.Columns)
            {
                // A width of -2 asks the list view to size each column to fit both its header text
                // and its items.
                header.Width = -2;
            }
        }

        /// <summary>
        /// Loads one layout: first its page setup and area sizes from print_design, then its items
        /// and sort keys from print_meisai. It needs FormFreePrint_Load to have created
        /// printDocument, pageSettings, DataArray and FOrderField.
        /// </summary>
        private void GetDesignData(int print_design_no)
        {
            string sql = "select * from print_design where print_design_no = :print_design_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("print_design_no", DbType.Int32));
            cmd.Parameters["print_design_no"].Value = print_design_no;
            NpgsqlDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                PaperSize ps = null;
                // Looks for the printer paper size whose kind matches the stored paper_kind name;
                // if none matches, ps is left at the last size in the list, or null if the printer
                // lists none.
                for (int i = 0; i < printDocument.PrinterSettings.PaperSizes.Count; i++)
                {
                    ps = printDocument.PrinterSettings.PaperSizes[i];
                    if (ps.Kind == (PaperKind)Enum.Parse(typeof(PaperKind), rd["paper_kind"].ToString()))
                    {
                        break;
                    }
                }

                pageSettings.PaperSize = ps;
                pageSettings.Margins.Top = Convert.ToInt32(rd["margin_top"]);
                pageSettings.Margins.Bottom = Convert.ToInt32(rd["margin_bottom"]);
                pageSettings.Margins.Left = Convert.ToInt32(rd["margin_left"]);
                pageSettings.Margins.Right = Convert.ToInt32(rd["margin_right"]);
                // Only the stored flag is set here; DrawLayout swaps the paper's width and height
                // itself when Landscape is true.
                pageSettings.Landscape = Convert.ToBoolean(rd["landscape"]);
                HeaderHeight = Convert.ToInt32(rd["header_height"]);
                FooterHeight = Convert.ToInt32(rd["footer_height"]);
                DataWidth = Convert.ToInt32(rd["data_width"]);
                DataHeight = Convert.ToInt32(rd["data_height"]);
            }
            rd.Close();

            // Both lists are cleared even when the design query returned no row, so no item or
            // sort key of an earlier layout remains.
            DataArray.Clear();
            FOrderField.Clear();
            sql = "select * from print_meisai where print_design_no = :print_design_no order by data_row_no";
            cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("print_design_no", DbType.Int32));
            cmd.Parameters["print_design_no"].Value = print_design_no;
            rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                zDataRow row = new zDataRow();
                row.DataRowNo = Convert.ToInt32(rd["data_row_no"]);
                row.DataType = (zDataRow.zPrintDataType)Enum.Parse(typeof(zDataRow.zPrintDataType), rd["data_type"].ToString());
                row.Table_no = Convert.ToInt32(rd["table_no"]);
                row.Field_no = Convert.ToInt32(rd["field_no"]);
                row.Format = rd["format"].ToString();
                row.DataString = rd["data_string"].ToString();
                row.DataRect = new RectangleF(
                    float.Parse(rd["data_rect_x"].ToString()),
                    float.Parse(rd["data_rect_y"].ToString()),
                    float.Parse(rd["data_rect_width"].ToString()),
                    float.Parse(rd["data_rect_height"].ToString()));
                // An empty font name leaves DataFont null; otherwise the font is built with
                // data_font_size as its size.
                if (rd["data_font_name"].ToString() != "")
                {
                    row.DataFont = new Font(
                        rd["data_font_name"].ToString(),
                        Convert.ToInt32(rd["data_font_size"]));
                }
                else
                {
                    row.DataFont = null;
                }

                // The color is stored by name, such as Red, and rebuilt with Color.FromName.
                row.DataColor = Color.FromName(rd["data_color"].ToString());
                row.LineWidth = Convert.ToInt32(rd["data_line_width"]);
                row.LineType = rd["data_line_type"].ToString();
                row.DataPoint1 = new PointF(
                    float.Parse(rd["data_point_x1"].ToString()),
                    float.Parse(rd["data_point_y1"].ToString()));
                row.DataPoint2 = new PointF(
                    float.Parse(rd["data_point_x2"].ToString()),
                    float.Parse(rd["data_point_y2"].ToString()));

                row.Selected = Convert.ToBoolean(rd["selected"]);
                row.Rireki = rd["rireki"].ToString();
                row.Draw_area = rd["draw_area"].ToString();
                row.OrderBy = ClassUtils.Int32Val(rd["orderby"]);
                row.Resizable = Convert.ToBoolean(rd["resizable"]);

                DataArray.Add(row);

                // A nonzero orderby marks the item's field as a sort key: its sign gives the
                // direction and its size the priority, so -2 sorts descending as the second key.
                if (ClassUtils.Int32Val(rd["orderby"]) != 0)
                {
                    myOrder order = new myOrder();
                    order.Table_no = Convert.ToInt32(rd["table_no"]);
                    order.Field_no = Convert.ToInt32(rd["field_no"]);
                    order.Order = Convert.ToInt32(rd["orderby"]);
                    if (order.Order > 0)
                    {
                        order.Asc = true;
                    }
                    else
                    {
                        order.Asc = false;
                    }
                    FOrderField.Add(order);
                }
            }
            rd.Close();

            //FOrderFieldの順番を入れ替える
            SortSortList();
        }

        /// <summary>
        /// Bubble sort of FOrderField by the absolute value of Order, repeated until a pass makes
        /// no swap. Equal priorities are not swapped, so they keep their data_row_no order; e.g.
        /// orders 3, -1, 2 end as -1, 2, 3.
        /// </summary>
        private void SortSortList()
        {

            bool exchange = false;
            if (FOrderField.Count > 1)
                do
                {
                    exchange = false;
                    for (int i = 1; i < FOrderField.Count; i++)
                    {
                        myOrder temp = FOrderField[i - 1] as myOrder;
                        myOrder temp2 = FOrderField[i] as myOrder;
                        if (Math.Abs(temp.Order) > Math.Abs(temp2.Order))
                        {
                            FOrderField[i - 1] = temp2;
                            FOrderField[i] = temp;
                            exchange = true;
                        }
                    }
                } while (exchange);
        }

        /// <summary>
        /// One sort key: the table and field numbers of an item, its signed orderby value, and the
        /// direction taken from that sign.
        /// </summary>
        private class myOrder
        {
            public int Table_no
            {
                get { return FTable_no; }
                set { FTable_no = value; }
            }

            public int Field_no
            {
                get { return FField_no; }
                set { FField_no = value; }
            }

            public int Order
            {
                get { return FOrder; }
                set { FOrder = value; }
            }

            public bool Asc
            {
                set { FAsc = value; }
                get { return FAsc; }
            }

            int FTable_no;
            int FField_no;
            int FOrder;
            bool FAsc = true;
        }

        /// <summary>
        /// Draws the paper outline, the dashed print area, the header and footer lines and the grid
        /// of data cells, storing OriginHeader, OriginFooter and OriginData on the way for
        /// DrawData.
        /// </summary>
        private void DrawLayout(Graphics graphics)
        {
            // DataWidth is 0 until a layout has been loaded, and it is also a divisor below, so
            // nothing is drawn before that.
            if (DataWidth == 0) return;

            // 白色で塗りつぶす
            graphics.Clear(Color.White);

            // Scaling is set first, so every coordinate below, including the 100 offset of the
            // paper, is in page units and shrinks together to fit the picture box.
            graphics.ScaleTransform(DrawScale(), DrawScale());

            // 用紙サイズを取得
            int PaperW = 0;
            int PaperH = 0;
            // In landscape the paper's stored width and height are swapped, so the outline is
            // drawn wider than tall.
            if (pageSettings.Landscape)
            {
                PaperH = pageSettings.PaperSize.Width;
                PaperW = pageSettings.PaperSize.Height;
            }
            else
            {
                PaperW = pageSettings.PaperSize.Width;
                PaperH = pageSettings.PaperSize.Height;
            }

            int OriginPaperX = 100;
            int OriginPaperY = 100;

            // 用紙の枠
            graphics.DrawRectangle(
                Pens.Black,
                new Rectangle(
                    OriginPaperX,
                    OriginPaperY,
                    PaperW,
                    PaperH));

            // 印刷領域の枠
            Pen pen = new Pen(Color.Black);
            pen.DashStyle = DashStyle.Dash;
            // The print area is the paper less its margins; e.g. an 827 wide page with 50 left and
            // 50 right margins leaves 727.
            int SizeMarginW = PaperW - pageSettings.Margins.Left - pageSettings.Margins.Right;
            int SizeMarginH = PaperH - pageSettings.Margins.Top - pageSettings.Margins.Bottom;
            int OriginMarginX = OriginPaperX + pageSettings.Margins.Left;
            int OriginMarginY = OriginPaperY + pageSettings.Margins.Top;
            graphics.DrawRectangle(
                pen,
                new Rectangle(
                    OriginMarginX,
                    OriginMarginY,
                    SizeMarginW,
                    SizeMarginH));

            OriginHeader = new PointF(OriginMarginX, OriginMarginY);
            // ヘッダ
            graphics.DrawLine(pen, OriginMarginX, OriginMarginY + HeaderHeight, OriginMarginX + SizeMarginW, OriginMarginY + HeaderHeight);

            // フッタ

            graphics.DrawLine(pen, OriginMarginX, OriginMarginY + SizeMarginH - FooterHeight, OriginMarginX + SizeMarginW, OriginMarginY + SizeMarginH - FooterHeight);
            // The footer area starts FooterHeight above the bottom of the print area.
            OriginFooter = new PointF(OriginMarginX, OriginMarginY + SizeMarginH - FooterHeight);

            // データ領域
            // Number of data cells that fit across, e.g. 727 / 300 = 2. It is kept at least 1 so a
            // cell wider than the print area still shows.
            int Divider = SizeMarginW / DataWidth;
            if (Divider < 1) Divider = 1;
            // Rows of cells that fit between header and footer, e.g. (1069 - 100 - 50) / 200 = 4,
            // also kept at least 1.
            int ROW = (SizeMarginH - HeaderHeight - FooterHeight) / DataHeight;
            if (ROW < 1) ROW = 1;

            int count = 0;

            // Cells are drawn top to bottom in each column before moving right; only the first,
            // top-left cell sets OriginData, so items of the data area are drawn in that cell
            // alone.
            for (int i = 0; i < Divider; i++)
            {
                for (int j = 0; j < ROW; j++)
                {
                    int p1X = OriginMarginX + DataWidth * i;
                    int p1Y = OriginMarginY + HeaderHeight + DataHeight * j;
                    if (count == 0)
                    {
                        OriginData = new PointF(p1X, p1Y);
                    }
                    graphics.DrawRectangle(pen, new Rectangle(p1X, p1Y, DataWidth, DataHeight));

                    count++;
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Returns the zoom that fits the paper's longer side into 80% of the picture box's shorter
        /// side; e.g. a 536 by 617 box and an 827 by 1169 page give 536 / 1169 * 0.8, about 0.37.
        /// </summary>
        private float DrawScale()
        {
            float ratio = 0.8F;

            // 表示領域
            float pictureW = Math.Min(pictureBox1.Width, pictureBox1.Height);

            float paperSide = Math.Max(pageSettings.PaperSize.Width, pageSettings.PaperSize.Height);

            // A zero paper size would divide by zero, so the drawing is then left unscaled.
            if (paperSide == 0) return 1.0f;

            // 紙サイズに対する比を求めて拡大・縮小
            float result = (pictureW / paperSide) * ratio;
            return result;
        }

        /// <summary>
        /// Clears CanPrint if any item of the loaded layout reads a table the current user level
        /// may not read, showing the message once and stopping at the first such table.
        /// </summary>
        private void CheckReadable()
        {
            CanPrint = true;
            foreach (zDataRow row in DataArray)
            {
                // 見出しや線の行 (表 0) は表のデータを表示しないので調べない
                if (row.Table_no != 0 && !ClassKojinData.Readable(row.Table_no, Program.User_level))
                {
                    MessageBox.Show("閲覧が許可されていない表が含まれているので印刷できません。");
                    CanPrint = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Draws each loaded item over the layout, offset by the origin of its area; it relies on
        /// DrawLayout having just set those origins for the current layout.
        /// </summary>
        private void DrawData(Graphics graphics)
        {
            // データの描画
            foreach (zDataRow row in DataArray)
            {
                // 区画使用
                PointF origin = new PointF(0, 0);
                // An item whose draw_area is none of header, data or footer keeps the origin (0,
                // 0).
                if (row.Draw_area == "header")
                {
                    origin = OriginHeader;
                }
                else if (row.Draw_area == "data")
                {
                    origin = OriginData;
                }
                else if (row.Draw_area == "footer")
                {
                    origin = OriginFooter;
                }

                // Text items, including data type 0, and image items draw their DataString inside
                // DataRect with their own font and color.
                if ((int)row.DataType == 0 ||
                    row.DataType == zDataRow.zPrintDataType.Label ||
                    row.DataType == zDataRow.zPrintDataType.Image ||
                    row.DataType == zDataRow.zPrintDataType.ExtImageFile)
                {
                    RectangleF layout = row.DataRect;
                    layout.X += origin.X;
                    layout.Y += origin.Y;
                    using (SolidBrush brush = new SolidBrush(row.DataColor))
                    {
                        graphics.DrawString(row.DataString, row.DataFont, brush, layout);
                    }
                    // Image files are not loaded for this preview; a dash-dot box marks the place
                    // of the image instead.
                    if (row.DataType == zDataRow.zPrintDataType.Image ||
                        row.DataType == zDataRow.zPrintDataType.ExtImageFile)
                    {
                        Rectangle rect = new Rectangle(0, 0, 0, 0);
                        rect.X = (int)layout.X;
                        rect.Y = (int)layout.Y;
                        rect.Width = (int)layout.Width;
                        rect.Height = (int)layout.Height;
                        Pen pen = new Pen(Color.Black);
                        pen.DashStyle = DashStyle.DashDot;
                        graphics.DrawRectangle(pen, rect);
                        pen.Dispose();
                    }
                }
                else if (row.DataType == zDataRow.zPrintDataType.Line)
                {
                    PointF pFrom = row.DataPoint1;
                    PointF pTo = row.DataPoint2;

                    pFrom.X += origin.X;
                    pFrom.Y += origin.Y;
                    pTo.X += origin.X;
                    pTo.Y += origin.Y;

                    Pen pen = new Pen(row.DataColor);
                    pen.Width = row.LineWidth;
                    // LineType holds a DashStyle name such as Dash or Solid and is parsed back to
                    // that value.
                    pen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), row.LineType);

                    graphics.DrawLine(pen, pFrom, pTo);
                    pen.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds the ORDER BY text for GetTarget from FOrderField in priority order. Each key is
        /// added with a leading comma that is cut off at the end, so it must only be called when
        /// FOrderField has an entry, which GetTarget checks.
        /// </summary>
        private string ToStringOrderBy()
        {
            string result = "";
            for (int i = 0; i < FOrderField.Count; i++)
            {
                string table_name = ClassKojinData.GetTableNameE((FOrderField[i] as myOrder).Table_no);
                string table_field = table_name
                                     + "." +
                                     ClassKojinData.GetFieldNameE((FOrderField[i] as myOrder).Table_no, (FOrderField[i] as myOrder).Field_no);

                // 個人以外の表は結合していないので、その人の最初の行 (枝番の順) の値で並べる
                if ((FOrderField[i] as myOrder).Table_no != 1)
                {
                    table_field = "(select " + table_field + " from " + table_name + " where " + table_name + ".kojin_cd = kmaster.kojin_cd order by eda limit 1)";
                }

                // Each table.field is added once, with its direction, even if several cells sort
                // on it. The whole key is matched, so one name that begins another is not taken
                // for it.
                if ((result + ",").IndexOf("," + table_field + " asc,") == -1 && (result + ",").IndexOf("," + table_field + " desc,") == -1)
                {
                    // With keys x ascending and y descending, result grows to ,x asc then ,x asc,y
                    // desc, and is returned as x asc,y desc.
                    result = result + "," + table_field + ((FOrderField[i] as myOrder).Asc ? " asc" : " desc");
                }
            }

            return result.Substring(1);
        }

        /// <summary>
        /// Lists kmaster and kensaku_kekka plus the table of each sort key, adding a name only when
        /// the list text does not already contain it.
        /// </summary>
        private string ToStringTable()
        {
            string result = "kmaster,kensaku_kekka";
            for (int i = 0; i < FOrderField.Count; i++)
            {
                string table_value = ClassKojinData.GetTableNameE((FOrderField[i] as myOrder).Table_no);

                if (result.IndexOf(table_value) == -1)
                {
                    result = result + "," + table_value;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the kojin_cd values to print, as strings, in the layout's sort order, or by
        /// kojin_cd when it has no sort keys. The radio buttons are read when it is called.
        /// </summary>
        private ArrayList GetTarget()
        {
            ArrayList AL = new ArrayList();
            string order_by = "kmaster.kojin_cd";
            if (FOrderField.Count > 0)
            {
                // The ORDER BY text becomes part of the SQL string; only the user id and the range
                // bounds are sent as parameters.
                order_by = ToStringOrderBy();
            }

            NpgsqlCommand cmd = new NpgsqlCommand();
            cmd.Connection = FormMain.GlobalCon;
            string sql = "";
            if (rbAll.Checked)
            {
                sql = "select kmaster.kojin_cd from kmaster " +
                      "order by " + order_by;
            }
            else if (rbSelect.Checked)
            {
                // Uses the search results saved for the current user, joined to kmaster so that
                // sort keys referring to kmaster can be resolved.
                sql = "select kensaku_kekka.kojin_cd from kensaku_kekka " +
                      "join kmaster using (kojin_cd) " +
                      "where user_id = :user_id " +
                      "order by " + order_by;
                cmd.Parameters.Add(new NpgsqlParameter("user_id", DbType.String));
                cmd.Parameters["user_id"].Value = Program.User_id;
            }
            else if (rbShitei.Checked)
            {
                // BETWEEN includes both bounds; the two text box values pass through
                // ClassUtils.Sanitize and are sent as strings.
                sql = "select kmaster.kojin_cd from kmaster " +
                      "where kmaster.kojin_cd between :from and :to " +
                      "order by " + order_by;
                cmd.Parameters.Add(new NpgsqlParameter("from", DbType.String));
                cmd.Parameters.Add(new NpgsqlParameter("to", DbType.String));
                cmd.Parameters["from"].Value = ClassUtils.Sanitize(tbFrom.Text);
                cmd.Parameters["to"].Value = ClassUtils.Sanitize(tbTo.Text);
            }

            cmd.CommandText = sql;
            NpgsqlDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                AL.Add(rd["kojin_cd"].ToString());
            }
            rd.Close();

            return AL;
        }

        private void ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Loads the layout list, then creates the print objects and the two lists that
        /// GetDesignData fills; these must exist before a layout can be selected.
        /// </summary>
        private void FormFreePrint_Load(object sender, EventArgs e)
        {
            GetData();
            printDocument = new PrintDocument();
            pageSettings = printDocument.PrinterSettings.DefaultPageSettings;
            DataArray = new ArrayList();
            rbShitei.Text = Program.KojinCdName + "を指定";
            FOrderField = new ArrayList();


            toolTip1.SetToolTip(
                this.checkBoxOnePerson,
                "名刺印刷など１ページを同じ人のデータで埋める場合チェックします。");
        }

        /// <summary>
        /// This also runs when the selection is cleared; Count is then 0, nothing is reloaded and
        /// the last loaded layout stays in the fields.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                Cursor MyCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    GetDesignData((int)listView1.SelectedItems[0].Tag);
                    // Drawn once at once while the wait cursor shows. Refreshing the picture box
                    // then repaints through pictureBox1_Paint, which draws both the layout and the
                    // data (under Mono the form's Refresh does not repaint it).
                    using (Graphics graphics = pictureBox1.CreateGraphics())
                    {
                        DrawLayout(graphics);
                    }
                    // The permission check runs after loading because it walks the new DataArray;
                    // its message shows while the wait cursor is still set.
                    CheckReadable();
                    pictureBox1.Refresh();
                }
                finally
                {
                    // The finally block restores the earlier cursor even when loading or drawing
                    // throws.
                    Cursor.Current = MyCursor;
                }
            }
        }

        /// <summary>
        /// The order matters: DrawLayout clears the box and sets the area origins that DrawData
        /// then uses.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            DrawLayout(e.Graphics);
            DrawData(e.Graphics);
        }

        /// <summary>
        /// Opens the preview only when the loaded layout passed CheckReadable and a layout is
        /// selected, logging the user id, host name and layout name before the preview is shown.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (CanPrint)
            {
                if (listView1.SelectedItems.Count <= 0)
                {
                    MessageBox.Show("レイアウトを選択してください");
                    return;
                }

                using (FormPreviewFreePrint F = new FormPreviewFreePrint())
                {
                    ClassLog.Write(
                        FormMain.GlobalCon,
                        Program.User_id,
                        System.Net.Dns.GetHostName(),
                        "帳票印刷 : " + listView1.SelectedItems[0].SubItems[0].Text);
                    // The preview gets the same page settings and item list objects this form
                    // holds, its area sizes, and the target list that GetTarget builds at this
                    // moment.
                    F.PageSettings = pageSettings;
                    F.HeaderHeight = HeaderHeight;
                    F.FooterHeight = FooterHeight;
                    F.DataHeight = DataHeight;
                    F.DataWidth = DataWidth;
                    F.DataArray = DataArray;
                    F.KojinList = GetTarget();
                    // The check box state goes to the preview as OnePerson, which the tool tip set
                    // on load describes as filling a page with one person's data.
                    F.OnePerson = checkBoxOnePerson.Checked;
                    F.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("閲覧が許可されていない表が含まれているので印刷できません。");
            }
        }
    }
}
