/*
 * Provides a WinForms design surface on which print layout items (data fields, labels, images,
 * external image files and lines) are placed, selected, moved, resized and aligned. Every item is
 * a zDataRow held in one ArrayList, and selection is stored on the rows themselves. Mouse
 * handlers, dialogs and alignment methods edit those rows and set a dirty flag; the Paint handler
 * redraws from the list. The write-only MouseMode decides what a left press does: Arrow selects,
 * moves, resizes or rubber-band selects, while the other modes open a dialog or start a line and
 * add a row. During a drag, MouseDown records the start point and drag mode, MouseMove draws XOR
 * previews in screen coordinates, and MouseUp writes the result into the row and resets the shared
 * drag state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using Npgsql;
using NpgsqlTypes;
using Fenroza.com.Zebra6.Utils;
using System.Runtime.CompilerServices;

namespace Fenroza.com.Zebra6.Print.FreeDesign
{
    /// <summary>
    /// Selection is kept in each row's Selected flag. DataArray hands out the list by reference, so
    /// anyone holding the list sees the same rows and selection.
    /// </summary>
    public class zPictureBox :PictureBox
    {
        /// <summary>
        /// Graphics taken from the control once, at construction. It is used only to measure text
        /// for Data and Label rows, never to draw.
        /// </summary>
        private Graphics gg;
        /// <summary>
        /// The layout items, each a zDataRow. List order is paint order, and the hit tests return
        /// the lowest matching index.
        /// </summary>
        private ArrayList FDataArray;
        /// <summary>
        /// Dirty flag. The add, delete, edit, move, resize, recolor, refont and align paths set it.
        /// It is cleared when a new list is assigned through DataArray, or by a caller through
        /// DataArrayChanged.
        /// </summary>
        private Boolean FDataArrayChanged;
        /// <summary>
        /// Area tag for this surface. New rows are stamped with it, and DrawAll paints only rows
        /// carrying the same value.
        /// </summary>
        private string FDraw_area = "";

        /// <summary>
        /// Shown on a right press over a Data row.
        /// </summary>
        private ContextMenu contextMenu1;

        /// <summary>
        /// Current tool; Arrow by default. Read only by the three mouse handlers.
        /// </summary>
        private zMouseMode FMouseMode = zMouseMode.Arrow;

        /// <summary>
        /// Color given to rows added from now on.
        /// </summary>
        private Color FCurrColor = Color.Black;
        SolidBrush sb_black = new SolidBrush(Color.Black);

        /// <summary>
        /// Drag mode chosen at each left press: "move", "resize", or empty for a rubber band or no
        /// drag. MouseMove and MouseUp branch on it.
        /// </summary>
        private String FObjectMode = "" ;
        /// <summary>
        /// Font given to new rows and used to measure their text; 12 points by default.
        /// </summary>
        private Font FCurrFont = new Font("ＭＳ ゴシック", 12);
        /// <summary>
        /// Half the side of the square resize handles, and the margin around lines for hit tests.
        /// With 3, a handle covers a 6 by 6 pixel square.
        /// </summary>
        private float anchorSize = 3;

        /// <summary>
        /// Wires handlers and state first, then turns on user painting with double buffering. Paint
        /// therefore draws everything through DrawAll into an off-screen buffer.
        /// </summary>
        public zPictureBox()
        {
            
            
            MyInitialize();

            
            this.SetStyle(ControlStyles.UserPaint
                            | ControlStyles.AllPaintingInWmPaint
                            | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Assigning a list replaces all rows and marks the surface as unchanged, so a freshly
        /// loaded layout does not count as edited.
        /// </summary>
        public ArrayList DataArray
        {
            get { return FDataArray; }
            set 
            { 
                FDataArray = value;
                FDataArrayChanged = false;
            }
        }

        /// <summary>
        /// Lets the caller read the dirty flag or reset it.
        /// </summary>
        public Boolean DataArrayChanged
        {
            get { return FDataArrayChanged; }
            set { FDataArrayChanged = value; }
        }
        /// <summary>
        /// Empties the list in place. DataArrayChanged and the display are left as they are.
        /// </summary>
        public void Clear()
        {
            FDataArray.Clear();

        }
        /// <summary>
        /// Walks from the end, so removing a row only shifts rows already visited. With A and B
        /// selected and C not, a forward walk would remove A at index 0, then look at index 1,
        /// which now holds C, and skip B. The display is not refreshed here.
        /// </summary>
        public void DeleteSelection()
        {
            for (int i = FDataArray.Count - 1; i >= 0; i--)
            {
                zDataRow row = (zDataRow)FDataArray[i];
                if (row.Selected)
                {
                    FDataArray.Remove(row);
                    FDataArrayChanged = true;
                }
            }
        }
        /// <summary>
        /// Edits one selected row: walking from the end, only the first selected row found (the
        /// highest index) is looked at. Data rows reopen the field picker and Label rows reopen the
        /// label editor; any other type ends the walk without a dialog. The row and the dirty flag
        /// change only when the dialog returns OK.
        /// </summary>
        public void EditSelection()
        {
            for (int i = FDataArray.Count - 1; i >= 0; i--)
            {
                zDataRow row = (zDataRow)FDataArray[i];
                if (row.Selected)
                {
                    if (row.DataType == zDataRow.zPrintDataType.Data)
                    {
                        using (FormSelectKoumoku frm = new FormSelectKoumoku())
                        {

                            // Preset the picker with the row's current table, field, Rireki and
                            // Resizable values.
                            frm.TableNo = row.Table_no;
                            frm.FieldNo = row.Field_no;
                            frm.Rireki = row.Rireki;
                            frm.Resizable = row.Resizable;

                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                // Shown text is the table and field names joined by a dot, the
                                // same form MouseDown builds for new Data rows.
                                row.DataString = frm.TableNameJ + "." + frm.FieldNameJ;
                                row.Table_no = frm.TableNo;
                                row.Field_no = frm.FieldNo;
                                row.Rireki = frm.Rireki;
                                row.Resizable = frm.Resizable;
                                FDataArrayChanged = true;
                            }
                        }
                        // Stops after this row, even when several rows are selected.
                        break;
                    }
                    else if(row.DataType == zDataRow.zPrintDataType.Label)
                    {
                        using (FormEditLabel frm = new FormEditLabel())
                        {

                            frm.Label = row.DataString;
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                row.DataString = frm.Label;

                                // The box keeps its top-left corner and is resized to fit the new
                                // text. Its size is measured with CurrFont, not with row.DataFont.
                                row.DataRect = new RectangleF(row.DataRect.X, row.DataRect.Y,
                                    gg.MeasureString(row.DataString,this.CurrFont).Width,
                                    gg.MeasureString(row.DataString,this.CurrFont).Height);
                                FDataArrayChanged = true;
                            }
                        }
                        // Only the Label branch repaints the parent.
                        this.Parent.Refresh();
                        return;
                    }
                    // A selected row of another type ends the walk with no change.
                    break;
                }
            }

        }

        /// <summary>
        /// Tag compared against each row's Draw_area in DrawAll and copied into every row created
        /// here.
        /// </summary>
        public String Draw_area
        {
            get { return FDraw_area; }
            set { FDraw_area = value; }
        }

        /// <summary>
        /// Runs before the constructor sets the paint styles. The list starts empty and unchanged.
        /// </summary>
        private void MyInitialize()
        {
            contextMenu1 = new ContextMenu();
            contextMenu1.Popup += new EventHandler(contextMenu1_Popup);

            this.MouseDown += new MouseEventHandler(this.zPictureBox_MouseDown);
            this.MouseMove += new MouseEventHandler(this.zPictureBox_MouseMove);
            this.MouseUp += new MouseEventHandler(this.zPictureBox_MouseUp);
            this.Paint += new PaintEventHandler(this.zPictureBox_Paint);

            // This Graphics lives as long as the control and is reused for every MeasureString
            // call.
            gg = this.CreateGraphics();

            FDataArray = new ArrayList();
            FDataArrayChanged = false;

            sb_black.Color = FCurrColor;
        }

        /// <summary>
        /// Write-only. A new mode is picked up by the next mouse event that reads FMouseMode.
        /// </summary>
        public zMouseMode MouseMode
        {
            set
            {
                FMouseMode = value;
            }
        }

        /// <summary>
        /// Affects only rows added later; existing rows are recolored through SelectedColor.
        /// </summary>
        public Color CurrColor
        {
            get { return FCurrColor; }
            set { FCurrColor = value; }
        }

        /// <summary>
        /// Both accessors work on the first selected row in list order only.
        /// </summary>
        public Color SelectedColor
        {
            get { return GetSelectedColor(); }
            set {  SetSelectedColor(value); }

        }

        /// <summary>
        /// Colors only the first selected row in list order, then stops; other selected rows keep
        /// their colors. With no selection, nothing changes and the flag is not set.
        /// </summary>
        public void SetSelectedColor(Color color)
        {
            foreach (zDataRow datarow in DataArray)
            {
                if (datarow.Selected)
                {
                    datarow.DataColor = color;
                    FDataArrayChanged = true;
                    break;
                }
            }


        }
        /// <summary>
        /// Returns the first selected row's color, or Color.Empty when no row is selected.
        /// </summary>
        public Color GetSelectedColor()
        {
            Color color = Color.Empty;
            foreach (zDataRow datarow in DataArray)
            {
                if (datarow.Selected)
                {
                    color = datarow.DataColor;
                    break;
                }
            }
            return color;

        }
        public Font CurrFont
        {
            get { return FCurrFont; }
            set { FCurrFont = value; }
        }
        /// <summary>
        /// Unlike SelectedColor, the setter gives the font to every selected row, while the getter
        /// reads only the first.
        /// </summary>
        public Font SelectedFont
        {
            get { return GetSelectedFont(); }
            set { SetSelectedFont(value); }
        }
        /// <summary>
        /// Every selected row gets the same Font object, and the flag is set once per selected row.
        /// </summary>
        private void SetSelectedFont(Font font)
        {
            foreach (zDataRow datarow in DataArray)
            {
                if (datarow.Selected)
                {
                    datarow.DataFont=font;
                    FDataArrayChanged = true;
                }
            }

        }
        /// <summary>
        /// Returns null when no row is selected.
        /// </summary>
        private Font GetSelectedFont()
        {
            Font font = null;
            foreach (zDataRow datarow in DataArray)
            {
                if (datarow.Selected)
                {
                    font = datarow.DataFont;
                    break;
                }
            }
            return font;

        }




        /// <summary>
        /// Hit test. It returns the index of the first row in list order whose shape
        /// ClassUtils.IsInclude accepts (x, y) for, or -1. Rectangle types test their DataRect's
        /// four corners in clockwise order; Line rows test a padded band around the segment; any
        /// other type is never hit. DrawAll paints later rows over earlier ones, so where rows
        /// overlap, the earlier (lower) row is returned.
        /// </summary>
        private int enterObject(float x,float y)
        {
            int index = -1;
            for (int i = 0; i < FDataArray.Count; i++)
            {
                zDataRow row = (zDataRow)FDataArray[i];
                if (row.DataType == zDataRow.zPrintDataType.Data || 
                    row.DataType == zDataRow.zPrintDataType.Label || 
                    row.DataType == zDataRow.zPrintDataType.Image || 
                    row.DataType == zDataRow.zPrintDataType.ExtImageFile)
                {
                    PointF[] rect1 = new PointF[]{
                        new PointF(row.DataRect.X,row.DataRect.Y),
                        new PointF(row.DataRect.X+row.DataRect.Width,row.DataRect.Y),
                        new PointF(row.DataRect.X+row.DataRect.Width,row.DataRect.Y+row.DataRect.Height),
                        new PointF(row.DataRect.X,row.DataRect.Y+row.DataRect.Height)
                    };

                    // A miss moves on to the next row.
                    if (!ClassUtils.IsInclude(rect1, new PointF(x, y))) continue;

                    index = i;
                    break;
                }
                else if (row.DataType == zDataRow.zPrintDataType.Line)
                {
                    // A line gets a thin rectangle around it: each end is moved 3 units out along
                    // the line, and the sides lie 3 units to either side of it. This gives a line
                    // at any angle, and a zero-length segment, some area to click.
                    float dx = row.DataPoint2.X - row.DataPoint1.X;
                    float dy = row.DataPoint2.Y - row.DataPoint1.Y;
                    float length = (float)Math.Sqrt(dx * dx + dy * dy);
                    // Worked example: a line from (0,0) to (10,0) gives length 10, ux 3 and uy 0,
                    // so the corners are (-3,3), (13,3), (13,-3) and (-3,-3), a 16 by 6 box. A
                    // zero-length line at (5,5) uses ux 3 and uy 0, giving the square from (2,2)
                    // to (8,8).
                    float ux = (length == 0) ? anchorSize : dx / length * anchorSize;
                    float uy = (length == 0) ? 0 : dy / length * anchorSize;
                    PointF[] rect1 = new PointF[]{
                        new PointF(row.DataPoint1.X -ux -uy,row.DataPoint1.Y -uy +ux ),
                        new PointF(row.DataPoint2.X +ux -uy,row.DataPoint2.Y +uy +ux ),
                        new PointF(row.DataPoint2.X +ux +uy,row.DataPoint2.Y +uy -ux ),
                        new PointF(row.DataPoint1.X -ux +uy,row.DataPoint1.Y -uy -ux )
                    };

                    if (ClassUtils.IsInclude(rect1, new PointF(x, y)) == false) continue;

                    index = i;
                    break;
                }
            }

            return index;


        }
        /// <summary>
        /// Deselects every row and repaints the parent. MarkObject is not raised.
        /// </summary>
        private void unmarkAllObject()
        {
            foreach (zDataRow row in FDataArray)
            {
                row.Selected = false;
            }
            this.Parent.Refresh();

        }
        /// <summary>
        /// Carries the row that a click has just selected. It does not derive from EventArgs.
        /// </summary>
        public class DataEventArgs
        {
            public zDataRow dataRow;

        }
        public delegate void DataEventHandler(object sender, DataEventArgs e);
        /// <summary>
        /// Raised only through markObject, that is, when a press selects a row that was not
        /// selected. Rubber-band selection and deselection do not raise it.
        /// </summary>
        public event DataEventHandler MarkObject;
        protected virtual void OnMarkObject(DataEventArgs e)
        {
            if (MarkObject != null)
                MarkObject(this, e);
        }
        /// <summary>
        /// Marks the row and repaints before raising MarkObject, so handlers see the row already
        /// selected on screen. The index comes from enterObject and must be valid.
        /// </summary>
        private void markObject(int index)
        {
            zDataRow row = (zDataRow)FDataArray[index];
            row.Selected = true;
            this.Parent.Refresh();
            DataEventArgs ea = new DataEventArgs();
            ea.dataRow = row;
            OnMarkObject(ea);
        }
        /// <summary>
        /// True when ClassUtils.IsInclude puts (x, y) inside the 2*anchorSize square centred on
        /// (x0, y0). With anchorSize 3 and a handle at (100, 50), the square runs from (97, 47) to
        /// (103, 53), the same square DrawAll outlines.
        /// </summary>
        private Boolean  inIt(float x, float y, float x0, float y0)
        {
            PointF[] rect1 = new PointF[] { new PointF(x0 - anchorSize, y0 - anchorSize), new PointF(x0 + anchorSize, y0 - anchorSize), 
                new PointF(x0 + anchorSize, y0 + anchorSize), new PointF(x0 - anchorSize, y0  + anchorSize) };

            if (ClassUtils.IsInclude(rect1,new  PointF(x, y)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Resize-handle test. It works only when exactly one row is selected; with none or several
        /// it returns -1, so a multi-selection cannot be resized. Data and Label rows have one
        /// handle at the bottom-right corner, Line rows have one at each end, and Image and
        /// ExtImageFile rows have none. The row's index is returned, not which handle was hit;
        /// MouseDown asks AnotherSide for that.
        /// </summary>
        private int onTheAnchor(float x,float y)
        {
            int trueCount = 0;
            int index = -1;
            
            // anchopointを捜す
            for(int i=0;i<DataArray.Count;i++)
            {
                if (((zDataRow)DataArray[i]).Selected)
                {
                    index=i;
                    trueCount++;
                }
            }

            // Zero or several selected rows mean no handle.
            if (trueCount != 1)
            {
                return -1;
            }

            zDataRow row =(zDataRow) DataArray[index];
            float X0=0,Y0=0;
            // Handle position is the box's bottom-right corner, X + Width and Y + Height.
            if(row.DataType== zDataRow.zPrintDataType.Data || row.DataType== zDataRow.zPrintDataType.Label)
            {
                X0 = row.DataRect.X + row.DataRect.Width;
                Y0 = row.DataRect.Y + row.DataRect.Height;

                if(inIt(x,y,X0,Y0)==true)
                {
                    return index;
                }
                return -1;
            }
            else if(row.DataType== zDataRow.zPrintDataType.Line)
            {
                X0 = row.DataPoint1.X ;
                Y0 = row.DataPoint1.Y ;

                
                if (inIt(x, y, X0, Y0) == true)
                {
                    return index;
                }

                X0 = row.DataPoint2.X ;
                Y0 = row.DataPoint2.Y ;

                if (inIt(x, y, X0, Y0) == true)
                {
               
                    return index;
                }
                return -1;
            }
            return -1;
        }
        /// <summary>
        /// Returns the line end farther from (x, y), which is the end that stays put while the
        /// other is dragged. Squared distances are compared as ints after truncating the
        /// coordinates, and a tie returns DataPoint1. Example: ends (0,0) and (100,0) with a press
        /// at (98,1) give hl1 = 9605 and hl2 = 5, so DataPoint1 is returned and DataPoint2 is the
        /// end being moved.
        /// </summary>
        private PointF AnotherSide(int index, int x, int y)
        {
            zDataRow row = (zDataRow)DataArray[index];

            int hl1,hl2;

            hl1=((int)row.DataPoint1.X-x) * ((int)row.DataPoint1.X-x)+ ((int)row.DataPoint1.Y-y)*((int)row.DataPoint1.Y-y);

            hl2 = ((int)row.DataPoint2.X - x) * ((int)row.DataPoint2.X - x) + ((int)row.DataPoint2.Y - y) * ((int)row.DataPoint2.Y - y);            

            if (hl1 < hl2)
                return row.DataPoint2;
            else
                return row.DataPoint1;


        }

        /// <summary>
        /// Largest DataRowNo in the list, or 0 when the list is empty. New rows get this value plus
        /// one, so numbers start at 1. Numbers below the maximum freed by deletion are not reused:
        /// with rows 1, 2 and 5, the next row gets 6.
        /// </summary>
        private int MaxDataRowNo()
        {
            int rowno = 0;

            foreach (zDataRow row in FDataArray)
            {
                rowno=Math.Max(row.DataRowNo,rowno);
            }
            return rowno ;

        }

        /// <summary>
        /// True only when the row enterObject finds under the point is a Data row. A Label or image
        /// under the cursor, or no row, gives false.
        /// </summary>
        private bool onDataArea(float x, float y)
        {
            int index = this.enterObject(x, y);
            if (index < 0)
            {
                return false;
            }
            zDataRow row = (zDataRow)FDataArray[index];
            if (row.DataType == zDataRow.zPrintDataType.Data)
            {
                return true;
            }
            return false;
        }

        #region Event
        /// <summary>
        /// Dispatches a press on its button and on FMouseMode. In Arrow mode, a handle hit starts a
        /// resize and a hit on an already selected row starts a move. A hit on an unselected row
        /// selects it, and a miss clears the selection; in these last two cases FObjectMode stays
        /// empty, so a following drag draws a rubber band. The placing modes open a dialog and add
        /// a row at the press point, while Line mode only arms the drag.
        /// </summary>
        private void zPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // ptOriginal is where a rubber band or new line starts. The resize branch below may
            // overwrite it with the fixed corner or end. Nothing is drawn yet, so ptLast starts at
            // -1 and the first MouseMove has no frame to erase.
            ptLast.X = -1;
            ptLast.Y = -1;

            ptOriginal.X = e.X;
            ptOriginal.Y = e.Y;

            
            // Cleared on every press, so a "move" or "resize" from the last drag is never
            // replayed.
            FObjectMode = "";

            if (e.Button == MouseButtons.Left)
            {

                #region 動かす
                if (FMouseMode == zMouseMode.Arrow)
                {
                    FMouseLeftDown = true;
                    // Handles are tested before row bodies, so a press on the handle of the single
                    // selected row resizes rather than moves.
                    int index = onTheAnchor(e.X, e.Y);

                    if (index > -1)
                    {
                        if (((DataArray[index] as zDataRow).DataType == zDataRow.zPrintDataType.Data) || 
                            ((DataArray[index] as zDataRow).DataType == zDataRow.zPrintDataType.Label)) 
                        {
                            // For Data and Label rows, the resize preview is drawn from the fixed
                            // top-left corner. ptOriginal2 keeps the bottom-right corner at press
                            // time; MouseUp measures the size change from it.
                            ptOriginal.X = (int)(DataArray[index] as zDataRow).DataRect.X;
                            ptOriginal.Y = (int)(DataArray[index] as zDataRow).DataRect.Y;

                            ptOriginal2.X = (int)((DataArray[index] as zDataRow).DataRect.X + (DataArray[index] as zDataRow).DataRect.Width);
                            ptOriginal2.Y = (int)((DataArray[index] as zDataRow).DataRect.Y + (DataArray[index] as zDataRow).DataRect.Height);
                        }
                        else if ((DataArray[index] as zDataRow).DataType == zDataRow.zPrintDataType.Line)
                        {
                            PointF point1;
                            // For a line, the fixed end is the one farther from the press.
                            point1 = AnotherSide(index, e.X, e.Y);
                            ptOriginal.X = (int)point1.X;
                            ptOriginal.Y = (int)point1.Y;
                        }
                        FObjectMode = "resize";
                        MovingIndex = index;

                    }
                    else
                    {
                        //anchorポイント検出しない場合
                        int index1 = enterObject(e.X, e.Y);
                        if (index1 > -1)
                        {
                            if ((DataArray[index1] as zDataRow).Selected)
                            {
                                // Dist is the offset from the cursor to the row's top-left, so the
                                // row does not jump to the cursor. Example: DataRect.X 100 pressed
                                // at x 130 gives Dist.X -30; a release at x 200 puts X at 170.
                                FObjectMode = "move";
                                Dist.X = (int)((DataArray[index1] as zDataRow).DataRect.X) - e.X;
                                Dist.Y = (int)((DataArray[index1] as zDataRow).DataRect.Y) - e.Y;
                            }
                            else
                            {
                                // Ctrl alone adds the row to the selection. The test is for
                                // equality, so Ctrl together with Shift or Alt counts as no Ctrl,
                                // and the old selection is cleared.
                                if (Control.ModifierKeys != Keys.Control)
                                {
                                    unmarkAllObject();
                                }
                                markObject(index1);
                            }
                            // Set in both branches, though only a "move" drag reads it later.
                            MovingIndex = index1;
                        }
                        else
                        {
                            // A miss clears the selection; a drag that follows selects by rubber
                            // band.
                            unmarkAllObject();
                        }
                    }

                }
                #endregion

                #region データ項目
                else if (FMouseMode == zMouseMode.Data)
                {
                    // A press in Data mode opens the field picker at once. The new row is placed
                    // with its top-left corner at the press point.
                    using (FormSelectKoumoku frm = new FormSelectKoumoku())
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            zDataRow datarow = new zDataRow();
                            datarow.DataType = zDataRow.zPrintDataType.Data;
                            datarow.DataString = frm.TableNameJ + "." + frm.FieldNameJ;
                            // Table and field numbers come from a lookup of the joined name, not
                            // from the dialog's TableNo and FieldNo.
                            int[] tableInfo = ClassKojinData.GetTableFieldNoJ(datarow.DataString);

                            datarow.Table_no = tableInfo[0];
                            datarow.Field_no = tableInfo[1];
                            datarow.DataFont = FCurrFont;
                            datarow.DataColor = FCurrColor;
                            datarow.DataRowNo = this.MaxDataRowNo() + 1;
                            // The box is sized to the text measured in CurrFont.
                            datarow.DataRect = new RectangleF(e.X, e.Y,
                                gg.MeasureString(datarow.DataString, FCurrFont).Width,
                                gg.MeasureString(datarow.DataString, FCurrFont).Height);
                            datarow.Draw_area = this.FDraw_area;
                            datarow.Rireki = frm.Rireki;
                            datarow.Resizable=frm.Resizable;

                            FDataArray.Add(datarow);
                            FDataArrayChanged = true;

                        }
                    }
                    this.Parent.Refresh();

                }
                #endregion
                #region ラベル
                else if (FMouseMode == zMouseMode.Label)
                {
                    // Same flow as Data mode, but the row carries only text: table and field are
                    // 0, and Format and Rireki are empty.
                    using (FormEditLabel frm = new FormEditLabel())
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            zDataRow datarow = new zDataRow();
                            datarow.DataType = zDataRow.zPrintDataType.Label;

                            datarow.DataString = frm.Label;

                            datarow.Table_no = 0;
                            datarow.Field_no = 0;
                            datarow.DataFont = FCurrFont;
                            datarow.DataColor = FCurrColor;
                            datarow.DataRowNo = this.MaxDataRowNo() + 1;
                            datarow.DataRect = new RectangleF(e.X, e.Y,
                                gg.MeasureString(datarow.DataString, FCurrFont).Width,
                                gg.MeasureString(datarow.DataString, FCurrFont).Height);
                            datarow.Format = "";
                            datarow.Rireki = "";
                            datarow.Draw_area = this.FDraw_area;

                            FDataArray.Add(datarow);
                            FDataArrayChanged = true;

                        }
                    }
                    this.Parent.Refresh();

                }
                #endregion
                #region 線
                else if (FMouseMode == zMouseMode.Line)
                {
                    // Only arms the drag and clears the selection. The Line row is created on
                    // release.
                    FMouseLeftDown = true;
                    unmarkAllObject();
                }

                #endregion
                #region イメージ
                else if (FMouseMode == zMouseMode.Image)
                {
                    // The image row's box takes its size from the chosen entry's ImageSize. Its
                    // text is the entry's name, which DrawAll shows in place of the picture.
                    using (FormSelectImage frm = new FormSelectImage())
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            zDataRow datarow = new zDataRow();
                            datarow.DataType = zDataRow.zPrintDataType.Image;

                            datarow.DataString = frm.GetSelection.Name_j;

                            datarow.Table_no = frm.GetSelection.Table_no;
                            datarow.Field_no = frm.GetSelection.Field_no;

                            datarow.DataFont = FCurrFont;
                            datarow.DataColor = FCurrColor;
                            datarow.DataRowNo = this.MaxDataRowNo() + 1;
                            datarow.DataRect = new RectangleF(e.X, e.Y,
                                frm.GetSelection.ImageSize.Width, frm.GetSelection.ImageSize.Height);
                            datarow.Format = "";

                            datarow.Rireki = "";
                            datarow.Draw_area = this.FDraw_area;

                            FDataArray.Add(datarow);
                            FDataArrayChanged = true;

                        }
                    }
                }
                #endregion
                #region 外部ファイル
                else if (FMouseMode == zMouseMode.ExtImageFile)
                {

                    // The chosen file is opened as a Bitmap to check that it is an image and to
                    // read its pixel size. Any exception in the block shows an error and returns
                    // before the closing Refresh.
                    using(OpenFileDialog frm=new OpenFileDialog()){
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            try
                            {
                                System.Drawing.Image img= new Bitmap(frm.FileName);

                                System.Drawing.Imaging.ImageCodecInfo[] decs
                                  = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();

                                foreach (System.Drawing.Imaging.ImageCodecInfo ic in decs)
                                {
                                    if (ic.FormatID == img.RawFormat.Guid)
                                    {
                                        string formatName = ic.FormatDescription;
                                        break;
                                    }
                                }

                                zDataRow datarow = new zDataRow();
                                datarow.DataType = zDataRow.zPrintDataType.ExtImageFile;

                                // Only the path is stored; DrawAll prints this path inside the
                                // box.
                                datarow.DataString = frm.FileName;

                                datarow.Table_no = 0;
                                datarow.Field_no = 0;
                                datarow.DataFont = FCurrFont;
                                datarow.DataColor = FCurrColor;
                                datarow.DataRowNo = this.MaxDataRowNo() + 1;
                                datarow.DataRect = new RectangleF(e.X, e.Y,
                                    (float)img.Width, (float)img.Height);
                                // Disposed as soon as the size is read, so the Bitmap does not
                                // keep the file open.
                                img.Dispose();

                                // Path.GetExtension keeps the dot, so a file named a.png stores
                                // ".png".
                                datarow.Format = System.IO.Path.GetExtension(frm.FileName);
                                datarow.Rireki = "";
                                datarow.Draw_area = this.FDraw_area;

                                FDataArray.Add(datarow);
                                FDataArrayChanged = true;

                            }
                            catch
                            {
                                MessageBox.Show("イメージファイルではありません");
                                return;
                            }

                        }
                    }
                }
                #endregion
            }
            else if (e.Button == MouseButtons.Right)
            {
                #region 右クリック
                // A right press ignores the mode; the menu appears only over a Data row.
                if (onDataArea(e.X, e.Y))
                {
                    contextMenu1.Show(this, new Point(e.X, e.Y));
                }
                #endregion
            }

            // Repaints this control after each press, except when an image load fails.
            this.Refresh();
        }
        
        /// <summary>
        /// True from a left press in Arrow or Line mode until the next release. MouseMove draws
        /// previews only while it is set.
        /// </summary>
        private Boolean FMouseLeftDown;
        /// <summary>
        /// Fixed point of the current drag: the press point, or the fixed corner or end when
        /// resizing. It is -1 after release.
        /// </summary>
        private Point ptOriginal=new Point();
        /// <summary>
        /// Bottom-right corner of the row being resized, as it was at the press.
        /// </summary>
        private Point ptOriginal2=new Point();
        /// <summary>
        /// Last cursor point drawn as a preview. An X of -1 means nothing is on screen to erase.
        /// </summary>
        private Point ptLast=new Point();
        /// <summary>
        /// Offset from the cursor to the moved row's top-left corner.
        /// </summary>
        private Point Dist = new Point();

        /// <summary>
        /// Index into FDataArray of the row being moved or resized.
        /// </summary>
        private int MovingIndex = -1;

        /// <summary>
        /// Draws drag feedback by XOR. ControlPaint's reversible frames and lines invert the
        /// screen, so drawing the same shape again erases it. Each move erases the shape at ptLast,
        /// when one was drawn, then draws at the cursor. ControlPaint works in screen coordinates,
        /// hence the conversions to screen points.
        /// </summary>
        private void zPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            Point ptCurrent = new Point(e.X, e.Y);

            if (FMouseMode == zMouseMode.Arrow)
            {
                if (FMouseLeftDown)
                {
                    if (FObjectMode == "move")
                    {
                        // 元あったところを消す
                        zDataRow row = (zDataRow)FDataArray[MovingIndex];

                        Rectangle newRect = new Rectangle();

                        // The old frame is rebuilt from ptLast with the same offset and size, so
                        // it lands exactly on the last frame and the XOR erases it.
                        newRect.X = ptLast.X + Dist.X;
                        newRect.Y = ptLast.Y + Dist.Y;
                        newRect.Width = (int)row.DataRect.Width;
                        newRect.Height = (int)row.DataRect.Height;

                        if (ptLast.X != -1)
                        {
                            ControlPaint.DrawReversibleFrame(this.RectangleToScreen(newRect)
                                , Color.White, FrameStyle.Dashed);
                        }
                        //新しいところを作る
                        newRect.X = ptCurrent.X + Dist.X;
                        // Example: Dist (-30, -10) with the cursor at (200, 80) draws the new
                        // frame with its top-left at (170, 70).
                        newRect.Y = ptCurrent.Y + Dist.Y;
                        newRect.Width = (int)row.DataRect.Width;
                        newRect.Height = (int)row.DataRect.Height;

                        ControlPaint.DrawReversibleFrame(this.RectangleToScreen(newRect)
                            , Color.White, FrameStyle.Dashed);

                    }
                    else if (FObjectMode == "resize")
                    {
                        // 元あった
                        zDataRow row = (zDataRow)FDataArray[MovingIndex];
                        // Data and Label resizes preview a box from the fixed top-left to the
                        // cursor; lines preview a segment from the fixed end.
                        if (row.DataType == zDataRow.zPrintDataType.Data || row.DataType == zDataRow.zPrintDataType.Label)
                        {
                            if (ptLast.X != -1)
                            {
                                MyDrawReversibleRectangle(ptOriginal, ptLast);
                            }
                            MyDrawReversibleRectangle(ptOriginal, ptCurrent);
                        }
                        else if (row.DataType == zDataRow.zPrintDataType.Line)
                        {
                            DrawReversLine(ptCurrent);
                        }
                    }
                    else
                    {
                        // Rubber band from the press point. It is also drawn after a press that
                        // only selected a row.
                        if (ptLast.X != -1)
                        {
                            MyDrawReversibleRectangle(ptOriginal, ptLast);
                        }
                        MyDrawReversibleRectangle(ptOriginal, ptCurrent);
                    }
                }
            }
            else if (FMouseMode == zMouseMode.Line)
            {
                if (FMouseLeftDown)
                {
                    DrawReversLine(ptCurrent);
                }
            }
            // Stored after drawing, because it is the point the next move erases. It is updated
            // even when no button is down.
            ptLast = ptCurrent;


        }

        /// <summary>
        /// Commits the drag chosen at MouseDown. A move sets the row's top-left to the cursor plus
        /// Dist, a resize sets a box's size or a line's ends, Line mode adds a new row, and an
        /// Arrow rubber band selects the rows inside it. The drag state is then reset for any
        /// button.
        /// </summary>
        private void zPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (FObjectMode == "move")
            {
                // Only the position follows the cursor; width and height are kept.
                zDataRow row = (zDataRow)FDataArray[MovingIndex];
                (FDataArray[MovingIndex] as zDataRow).DataRect = new RectangleF(e.X + Dist.X, e.Y + Dist.Y,
                    row.DataRect.Width, row.DataRect.Height);
                FDataArrayChanged = true;
                this.Parent.Refresh();


            }
            else if (FObjectMode == "resize")
            {
                // For a line, DataPoint1 becomes the fixed end and DataPoint2 the release point,
                // so the two ends can trade names after a resize.
                zDataRow row = (zDataRow)FDataArray[MovingIndex];
                // Top-left stays put; width and height change by the distance from the press-time
                // bottom-right to the release point. Example: X 10 with width 50 gives
                // ptOriginal2.X 60, and a release at x 80 makes the width 70.
                if (row.DataType == zDataRow.zPrintDataType.Data || row.DataType == zDataRow.zPrintDataType.Label)
                {
                    (FDataArray[MovingIndex] as zDataRow).DataRect = 
                        new RectangleF(row.DataRect.X, row.DataRect.Y,
                        row.DataRect.Width + e.X - ptOriginal2.X, row.DataRect.Height + e.Y - ptOriginal2.Y);

                }
                else if (row.DataType == zDataRow.zPrintDataType.Line)
                {
                    (FDataArray[MovingIndex] as zDataRow).DataPoint1 = ptOriginal;
                    (FDataArray[MovingIndex] as zDataRow).DataPoint2 = new PointF(e.X, e.Y);
                }
                FDataArrayChanged = true;
                this.Parent.Refresh();

            }
            else
            {
                if (FMouseLeftDown)
                {

                    // Erases the last preview, then XOR-draws the final segment once more; the
                    // closing Refresh repaints the control.
                    if (FMouseMode == zMouseMode.Line)
                    {
                        if (ptLast.X != -1)
                        {
                            ControlPaint.DrawReversibleLine(this.PointToScreen(ptOriginal), this.PointToScreen(ptLast), Color.White);
                        }
                        Point ptCurrent = new Point(e.X, e.Y);
                        ControlPaint.DrawReversibleLine(this.PointToScreen(ptOriginal), this.PointToScreen(ptCurrent), Color.White);

                        zDataRow datarow;
                        datarow = new zDataRow();
                        datarow.DataType = zDataRow.zPrintDataType.Line;

                        datarow.DataColor = FCurrColor;
                        datarow.DataRowNo = this.MaxDataRowNo() + 1;

                        datarow.Draw_area = this.FDraw_area;

                        // Stored as a DashStyle name, because DrawAll turns it back with
                        // Enum.Parse.
                        datarow.LineType = "Solid";
                        datarow.LineWidth = 1;

                        // A press and release at one spot still adds a zero-length line.
                        datarow.DataPoint1 = ptOriginal;
                        datarow.DataPoint2 = ptCurrent;
                        datarow.DataFont = null;
                        //データを追加（属性値なので、格納しておく）

                        FDataArray.Add(datarow);
                        FDataArrayChanged = true;
                    }
                    else
                    {
                        if (ptLast.X != -1)
                        {
                            MyDrawReversibleRectangle(ptOriginal, ptLast);
                        }
                        // The band is taken from the last drawn point, not the release point.
                        // SelectInsideObject adds to the current selection without clearing it.
                        SelectInsideObject(ptOriginal, ptLast);
                    }
                }
            }
            // Reset for every button and mode. FObjectMode is cleared at the next press instead.
            FMouseLeftDown=false;
            ptLast.X = -1;
            ptLast.Y = -1;
            ptOriginal.X = -1;
            ptOriginal.Y = -1;
            this.Refresh();
        }

        /// <summary>
        /// Selects each Line row whose two ends both pass ClassUtils.IsInclude for the band's four
        /// corners. Any other row is selected when the top-left and bottom-right corners of its
        /// DataRect both pass. It returns at once when the field ptLast has X -1, meaning the mouse
        /// did not move between press and release, so a plain click selects nothing here.
        /// MarkObject is not raised.
        /// </summary>
        private void SelectInsideObject(Point pt0,Point pt1)
        {
            if (ptLast.X == -1) return;

            PointF[] rect1 = new PointF[] { new PointF(pt0.X, pt0.Y), new PointF(pt1.X, pt0.Y), 
                new PointF(pt1.X, pt1.Y), new PointF(pt0.X, pt1.Y) };


            foreach (zDataRow row in FDataArray)
            {
                if (row.DataType == zDataRow.zPrintDataType.Line)
                {
                    if (ClassUtils.IsInclude(rect1, new PointF(row.DataPoint1.X, row.DataPoint1.Y)) )
                    {
                        if (ClassUtils.IsInclude(rect1, new PointF(row.DataPoint2.X, row.DataPoint2.Y)) )
                        {
                            row.Selected = true;
                        }
                    }
                }
                else
                {
                    if (ClassUtils.IsInclude(rect1, new PointF(row.DataRect.X, row.DataRect.Y)))
                    {
                        if (ClassUtils.IsInclude(rect1, 
                            new PointF(row.DataRect.X+row.DataRect.Width, row.DataRect.Y+row.DataRect.Height)))
                        {
                            row.Selected = true;
                        }
                    }
                }
            }

            this.Parent.Refresh();

        }

        /// <summary>
        /// Erases the segment from ptOriginal to ptLast, when one was drawn, and draws the segment
        /// to ptCurrent. The caller must store ptCurrent into ptLast afterwards for the next erase
        /// to line up.
        /// </summary>
        private void DrawReversLine(Point ptCurrent)
        {
            if (ptLast.X != -1)
            {
                ControlPaint.DrawReversibleLine(this.PointToScreen(ptOriginal), this.PointToScreen(ptLast), Color.White);
            }
            ControlPaint.DrawReversibleLine(this.PointToScreen(ptOriginal), this.PointToScreen(ptCurrent), Color.White);

        }


        /// <summary>
        /// Turns two corners given in any order into a rectangle with non-negative width and height
        /// in screen coordinates, then XOR-draws it as a dashed frame. Calling it again with the
        /// same points erases it. Example in screen terms: (50, 40) and (20, 70) give X 20, Y 40,
        /// width 30 and height 30.
        /// </summary>
        private void MyDrawReversibleRectangle(Point p1, Point p2)
        {
            Rectangle rect = new Rectangle();

            p1 = this.PointToScreen(p1);
            p2 = this.PointToScreen(p2);
            if (p1.X < p2.X)
            {
                rect.X = p1.X;
                rect.Width = p2.X - p1.X;
            }
            else
            {
                rect.X = p2.X;
                rect.Width = p1.X - p2.X;
            }
            if (p1.Y < p2.Y)
            {
                rect.Y = p1.Y;
                rect.Height = p2.Y - p1.Y;
            }
            else
            {
                rect.Y = p2.Y;
                rect.Height = p1.Y - p2.Y;
            }

            ControlPaint.DrawReversibleFrame(rect, Color.White, FrameStyle.Dashed);

        }

        /// <summary>
        /// Paints the layout on any Graphics it is given. The surface is cleared to white, and each
        /// row of this Draw_area is drawn in list order. Image rows show only their name or path
        /// inside a dash-dot box, not the picture. Selection shows as a dashed outline with a
        /// corner handle, a thicker box, or squares at both line ends. These match the hit areas
        /// onTheAnchor uses.
        /// </summary>
        public void DrawAll(Graphics graphics)
        {
            graphics.Clear(Color.White);


            foreach (zDataRow row in FDataArray)
            {

                if (row.Draw_area == this.FDraw_area)
                {
                    if (row.DataType == zDataRow.zPrintDataType.Data || row.DataType == zDataRow.zPrintDataType.Label)
                    {
                        // DrawString with a RectangleF lays the text out inside DataRect, wrapping
                        // and clipping it to the box.
                        graphics.DrawString(row.DataString, row.DataFont, new SolidBrush(row.DataColor), row.DataRect);
                        if (row.Selected)
                        {
                            Rectangle rect = new Rectangle((int)row.DataRect.X, (int)row.DataRect.Y,
                                    (int)row.DataRect.Width, (int)row.DataRect.Height);


                            Pen pen = new Pen(Color.Black);
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            graphics.DrawRectangle(pen, rect);

                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                            float x = row.DataRect.X+ row.DataRect.Width;
                            float y = row.DataRect.Y+ row.DataRect.Height;

                            // Handle square of side 2*anchorSize at the bottom-right corner, the
                            // same square onTheAnchor tests.
                            graphics.DrawRectangle(pen, x - anchorSize, y - anchorSize, anchorSize * 2, anchorSize * 2);
                            
                        }
                    }
                    else if (row.DataType == zDataRow.zPrintDataType.Image)
                    {
                        graphics.DrawString(row.DataString, row.DataFont, new SolidBrush(row.DataColor), row.DataRect);

                        Rectangle rect = new Rectangle((int)row.DataRect.X, (int)row.DataRect.Y,
                         (int)row.DataRect.Width, (int)row.DataRect.Height);

                        Pen pen = new Pen(Color.Black);
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;

                        if (row.Selected)
                        {
                            pen.Width = 2;
                        }                        
                        graphics.DrawRectangle(pen, rect);

                    }
                    else if (row.DataType == zDataRow.zPrintDataType.ExtImageFile)
                    {
                        graphics.DrawString(row.DataString, row.DataFont, new SolidBrush(row.DataColor), row.DataRect);

                        Rectangle rect = new Rectangle((int)row.DataRect.X, (int)row.DataRect.Y,
                         (int)row.DataRect.Width, (int)row.DataRect.Height);

                        Pen pen = new Pen(Color.Black);
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;

                        if (row.Selected)
                        {
                            pen.Width = 2;
                        }
                        graphics.DrawRectangle(pen, rect);

                    }

                    else if (row.DataType == zDataRow.zPrintDataType.Line)
                    {
                        Pen m_Pen = new Pen(row.DataColor);
                        m_Pen.Width = row.LineWidth;
                        // LineType must name a DashStyle member such as "Solid" or "Dash";
                        // Enum.Parse throws on any other text.
                        m_Pen.DashStyle =
                        (System.Drawing.Drawing2D.DashStyle)
                        Enum.Parse(typeof(
                        System.Drawing.Drawing2D.DashStyle),
                        row.LineType.ToString());
                        graphics.DrawLine(m_Pen, row.DataPoint1, row.DataPoint2);

                        if (row.Selected)
                        {
                            
                            // End squares use the line's own color and width but a solid stroke.
                            m_Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                            float x = row.DataPoint1.X;
                            float y = row.DataPoint1.Y;

                            graphics.DrawRectangle(m_Pen, x - anchorSize, y - anchorSize, anchorSize * 2, anchorSize * 2);

                            x = row.DataPoint2.X;
                            y = row.DataPoint2.Y;
                            graphics.DrawRectangle(m_Pen, x - anchorSize, y - anchorSize, anchorSize * 2, anchorSize * 2);
                            
                        }




                    }
                }
            }

        }

        private void zPictureBox_Paint(object sender, PaintEventArgs e)
        {
            DrawAll(e.Graphics);
        }
        #endregion
        #region 左右上下ぞろえ
        /// <summary>
        /// Aligns every selected row to the leftmost left edge among them, in two passes: the first
        /// finds the edge, the second shifts each row. Lines keep their length and slope because
        /// both ends move by the same amount. Example: boxes at X 40 and 25 and a line from x 60 to
        /// 30 give a left edge of 25. The box at 40 moves to 25, and the line's ends move to 55 and
        /// 25. With no selection nothing moves, but the parent is still repainted.
        /// </summary>
        public void LineLeft()
        {
            // Starts at MaxValue so the first selected row sets the edge.
            float left = float.MaxValue;
            float diff;

            foreach (zDataRow datarow in DataArray)
            {
                if (datarow.Selected)
                {
                    if (datarow.DataType == zDataRow.zPrintDataType.Line)
                    {
                        left = Math.Min(Math.Min(datarow.DataPoint1.X, datarow.DataPoint2.X), left);
                    }
                    else
                    {
                        left = Math.Min(datarow.DataRect.X, left);
                    }
                }
            }
            foreach (zDataRow datarow in DataArray)
            {
                if (datarow.Selected)
                {
                    FDataArrayChanged = true;
                    if (datarow.DataType == zDataRow.zPrintDataType.Line)
                    {
                        // diff is how far the line's left end lies right of the shared edge.
                        diff = Math.Min(datarow.DataPoint1.X, datarow.DataPoint2.X) - left;
                        datarow.DataPoint1 = new PointF(datarow.DataPoint1.X - diff, datarow.DataPoint1.Y);
                        datarow.DataPoint2 = new PointF(datarow.DataPoint2.X - diff, datarow.DataPoint2.Y);
                    }
                    else
                    {
                        datarow.DataRect =
                            new RectangleF(left, datarow.DataRect.Y, datarow.DataRect.Width, datarow.DataRect.Height);
                    }
                }

            }
            this.Parent.Refresh();

        }
        /// <summary>
        /// Same two passes using the rightmost right edge, which is X + Width for boxes. Example: a
        /// box at X 10 with width 50 and one at X 30 with width 20 give 60, so the second box moves
        /// to X 40.
        /// </summary>
        public void LineRight()
        {
            float right = float.MinValue;
            float diff;

            foreach (zDataRow datarow in DataArray)
            {
                if (datarow.Selected)
                {
                    if (datarow.DataType == zDataRow.zPrintDataType.Line)
                    {
                        right = Math.Max(Math.Max(datarow.DataPoint1.X, datarow.DataPoint2.X), right);
                    }
                    else
                    {
                        right = Math.Max(datarow.DataRect.X + datarow.DataRect.Width, right);
                    }
                }
            }
            foreach (zDataRow datarow in DataArray)
            {
                if (datarow.Selected)
                {
                    FDataArrayChanged = true;
                    if (datarow.DataType == zDataRow.zPrintDataType.Line)
                    {
                        diff = right - Math.Max(datarow.DataPoint1.X, datarow.DataPoint2.X);
                        datarow.DataPoint1 = new PointF(datarow.DataPoint1.X + diff, datarow.DataPoint1.Y);
                        datarow.DataPoint2 = new PointF(datarow.DataPoint2.X + diff, datarow.DataPoint2.Y);
                    }
                    else
                    {
                        datarow.DataRect =
                            new RectangleF(right - datarow.DataRect.Width, datarow.DataRect.Y,
                            datarow.DataRect.Width, datarow.DataRect.Height);
                    }
                }
            }
            this.Parent.Refresh();

        }

        /// <summary>
        /// Same two passes using the smallest top. A line is raised by the distance from its upper
        /// end to that top.
        /// </summary>
        public void LineTop()
        {
            float top = float.MaxValue;
            float diff;

            foreach (zDataRow datarow in DataArray)
            {
                if (datarow.Selected)
                {
                    if (datarow.DataType == zDataRow.zPrintDataType.Line)
                    {
                        top = Math.Min(Math.Min(datarow.DataPoint1.Y, datarow.DataPoint2.Y), top);
                    }
                    else
                    {
                        top = Math.Min(datarow.DataRect.Y, top);
                    }
                }
            }
            foreach (zDataRow datarow in DataArray)
            {
                if (datarow.Selected)
                {
                    FDataArrayChanged = true;
                    if (datarow.DataType == zDataRow.zPrintDataType.Line)
                    {
                        diff = Math.Min(datarow.DataPoint1.Y, datarow.DataPoint2.Y) - top;
                        datarow.DataPoint1 = new PointF(datarow.DataPoint1.X, datarow.DataPoint1.Y - diff);
                        datarow.DataPoint2 = new PointF(datarow.DataPoint2.X, datarow.DataPoint2.Y - diff);
                    }
                    else
                    {
                        datarow.DataRect =
                            new RectangleF(datarow.DataRect.X, top, datarow.DataRect.Width, datarow.DataRect.Height);
                    }
                }
            }
            this.Parent.Refresh();

        }

        /// <summary>
        /// Same two passes using the largest bottom, Y + Height for boxes. Each box is placed with
        /// its bottom on that edge and keeps its height. Example: bottoms 80 and 95 give 95, so a
        /// box at Y 50 with height 30 moves to Y 65.
        /// </summary>
        public void LineBottom()
        {
            float bottom = float.MinValue;
            float diff;

            foreach (zDataRow datarow in DataArray)
            {
                if (datarow.Selected)
                {
                    if (datarow.DataType == zDataRow.zPrintDataType.Line)
                    {
                        bottom = Math.Max(Math.Max(datarow.DataPoint1.Y, datarow.DataPoint2.Y), bottom);
                    }
                    else
                    {
                        bottom = Math.Max(datarow.DataRect.Y + datarow.DataRect.Height, bottom);
                    }
                }
            }
            foreach (zDataRow datarow in DataArray)
            {
                if (datarow.Selected)
                {
                    FDataArrayChanged = true;
                    if (datarow.DataType == zDataRow.zPrintDataType.Line)
                    {
                        diff = bottom - Math.Max(datarow.DataPoint1.Y, datarow.DataPoint2.Y);
                        datarow.DataPoint1 = new PointF(datarow.DataPoint1.X, datarow.DataPoint1.Y + diff);
                        datarow.DataPoint2 = new PointF(datarow.DataPoint2.X, datarow.DataPoint2.Y + diff);
                    }
                    else
                    {
                        datarow.DataRect =
                            new RectangleF(datarow.DataRect.X, bottom - datarow.DataRect.Height,
                            datarow.DataRect.Width, datarow.DataRect.Height);
                    }
                }
            }
            this.Parent.Refresh();

        }





        #endregion

        /// <summary>
        /// Writes an exact position into the first selected row in list order only. Rectangle types
        /// take DataRect, Line rows take P1 and P2, and the argument that does not fit the type is
        /// ignored. The display is not refreshed here.
        /// </summary>
        public void ChangeSelectedLocation(RectangleF DataRect, PointF P1, PointF P2)
        {
            foreach (zDataRow datarow in DataArray)
            {
                if (datarow.Selected)
                {
                    FDataArrayChanged = true;
                    if (datarow.DataType == zDataRow.zPrintDataType.Data ||
                        datarow.DataType == zDataRow.zPrintDataType.Label ||
                        datarow.DataType == zDataRow.zPrintDataType.Image ||
                        datarow.DataType == zDataRow.zPrintDataType.ExtImageFile)
                    {
                        datarow.DataRect = DataRect;
                    }
                    else if (datarow.DataType == zDataRow.zPrintDataType.Line)
                    {
                        datarow.DataPoint1 = P1;
                        datarow.DataPoint2 = P2;
                    }
                    break;
                }
            }
        }

        private void contextMenu1_Popup(object sender, EventArgs e)
        {

        }

    }
}
