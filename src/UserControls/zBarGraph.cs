/*
 * Draws a bar graph inside a PictureBox from an ArrayList of float values. Assigning DataArray
 * stores the list and computes pixel-per-unit step sizes and an origin point from the control's
 * current Width, Height and the two axis codes. The Paint handler then clears to white and draws
 * one red line per value out from the origin, along with the axes and optional value labels. Since
 * origin and step are computed only when DataArray is assigned, set Xaxis, Yaxis and the control
 * size first; changing them later has no effect until DataArray is assigned again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fenroza.com.Zebra6.UserControls
{
    class zBarGraph:PictureBox
    {

        /// <summary>
        /// Elements are unboxed as float, so each must be a boxed float; an int or double element
        /// throws InvalidCastException during layout or painting.
        /// </summary>
        private ArrayList FDataArray;
        private Boolean FShowValue;

        /// <summary>
        /// Codes are compared case-sensitively against "R", "L", "T" and "B". Xaxis gives the
        /// direction in which successive bars are placed, and Yaxis gives the direction in which
        /// each bar's length grows.
        /// </summary>
        private string FXaxis = "R";
        private string FYaxis = "B";

        private int FBarWidth = 10;


        /// <summary>
        /// Stays at (0,0) until CalcSize finds a matching axis pair, since pairs such as "R" with
        /// "L" match no branch.
        /// </summary>
        private PointF origin = new PointF(0, 0);
        /// <summary>
        /// Pixels per unit: one is the spacing between bars, the other the length per data unit,
        /// depending on which axis is horizontal.
        /// </summary>
        private PointF FStep = new PointF(1, 1);
        public zBarGraph()
        {
            MyInitialize();

        }

        private void MyInitialize()
        {
            this.Paint += (new PaintEventHandler(zBarGraph_Paint));
        }

        /// <summary>
        /// The setter recomputes layout but does not repaint. Changing the returned list in place
        /// leaves the step sizes stale.
        /// </summary>
        public ArrayList DataArray
        {
            get { return FDataArray; }
            set { SetDataArray(value); }
        }

        public string Xaxis
        {
            get { return FXaxis; }
            set { FXaxis = value; }
        }

        public string Yaxis
        {
            get { return FYaxis; }
            set { FYaxis = value; }
        }


        public int BarWidth
        {
            get { return FBarWidth; }
            set { FBarWidth = value; }
        }

        public Boolean ShowValue
        {
            get { return FShowValue; }
            set { FShowValue = value; }
        }

        public PointF Step
        {
            get { return FStep; }
            set { FStep = value; }
        }

        private void SetDataArray(ArrayList al)
        {
            FDataArray = al;

            CalcSize();
        }

        /// <summary>
        /// Only ever lowers the horizontal step, for example from 30 to 20 when pp.X is 20; a
        /// larger value and pp.Y are ignored.
        /// </summary>
        public void AdjustStep(PointF pp)
        {
            FStep.X = Math.Min(FStep.X, pp.X);
         }

        private void CalcSize()
        {
            if (FDataArray == null)
            {
                return;
            }

            PointF pp = new PointF(0, 0);

            // The maximum starts at 0, so an all-negative list scales as if its maximum were 0.
            foreach (float val in FDataArray)
            {
                pp.Y = Math.Max(pp.Y, val);
            }
           pp.X=FDataArray.Count;

           if (FXaxis == "R" || FXaxis == "L")
           {
               // Dividing by count+1 and by max+1, then taking 90%, keeps the last bar inside the
               // control. For example, Width 300 with 9 items gives 300/10*0.9 = 27, and Height
               // 200 with a maximum of 9 gives 18. A control of zero size gives zero steps.
               FStep.X = (this.Width / (pp.X + 1)) * 0.9F;
               FStep.Y = (this.Height / (pp.Y + 1)) * 0.9F;

           }
           else
           {
               // For vertical placement (T or B) the width spans the values and the height spans
               // the bar count.
               FStep.X = this.Width / (pp.Y + 1)* 0.9F;
               FStep.Y = (this.Height / (pp.X + 1)) * 0.9F;
           }

            // The origin is inset 10% from the corner opposite the growth directions. For R with B
            // it sits near the top-left, so bars grow right and down.
            if ((FXaxis == "R") && (FYaxis == "B") || (FXaxis == "B") && (FYaxis == "R"))
            {
                origin.X = this.Width * 0.1F;
                origin.Y = this.Height * 0.1F;
            }
            else if ((FXaxis == "R") && (FYaxis == "T") || (FXaxis == "T") && (FYaxis == "R"))
            {
                origin.X = this.Width * 0.1F;
                origin.Y = this.Height * 0.9F;
            }
            else if ((FXaxis == "L") && (FYaxis == "T") || (FXaxis == "T") && (FYaxis == "L"))
            {
                origin.X = this.Width * 0.9F;
                origin.Y = this.Height * 0.9F;
            }

            else if ((FXaxis == "L") && (FYaxis == "B") || (FXaxis == "B") && (FYaxis == "L"))
            {
                origin.X = this.Width * 0.9F;
                origin.Y = this.Height * 0.1F;
            }

        }
        private void DrawAxis(Graphics gg)
        {
            // 共有のペンを使い、描くたびにペンを作らない
            System.Drawing.Pen pen = Pens.Black;

            // Each axis runs from the origin to the control edge in the direction the bars grow;
            // the two codes may be given in either order.
            if ((FXaxis == "R") && (FYaxis == "B") || (FXaxis == "B") && (FYaxis == "R"))
            {
                gg.DrawLine(pen, origin, new PointF(this.Width, origin.Y));
                gg.DrawLine(pen, origin, new PointF(origin.X, this.Height));
                return;
            }

            if ((FXaxis == "R") && (FYaxis == "T") || (FXaxis == "T") && (FYaxis == "R"))
            {
                gg.DrawLine(pen, origin, new PointF(this.Width, origin.Y));
                gg.DrawLine(pen, origin, new PointF(origin.X, 0));
                return;
            }

            if ((FXaxis == "L") && (FYaxis == "T") || (FXaxis == "T") && (FYaxis == "L"))
            {
                gg.DrawLine(pen, origin, new PointF(0, origin.Y));
                gg.DrawLine(pen, origin, new PointF(origin.X, 0));
                return;
            }


            if ((FXaxis == "L") && (FYaxis == "B") || (FXaxis == "B") && (FYaxis == "L"))
            {
                gg.DrawLine(pen, origin, new PointF(0, origin.Y));
                gg.DrawLine(pen, origin, new PointF(origin.X, this.Height));
            }

        }

        private void DrawGraph(Graphics gg)
        {

            if (FDataArray == null)
            {
                return;
            }
            // When the data is null, the method returns before this, so nothing is cleared or
            // drawn.
            gg.Clear(Color.White);
            for (int i = 0; i < FDataArray.Count; i++)
            {
                float xx0 = origin.X;
                float yy0 = origin.Y;
                float xx1 = origin.X;
                float yy1 = origin.Y;

                if (FXaxis == "R" && FYaxis == "B")
                {
                    // Offsetting by i+1 steps keeps the first bar off the axis line.
                    xx0 = xx0 + FStep.X * (i + 1);
                    yy0 = yy0 + 0;

                    xx1 = xx1 + FStep.X * (i + 1);
                    yy1 = yy1 + ((float)FDataArray[i]) * FStep.Y;
                }
                else if (FXaxis == "R" && FYaxis == "T")
                {
                    xx0 = xx0 + FStep.X * (i + 1);
                    yy0 = yy0 + 0;

                    xx1 = xx1 + FStep.X * (i + 1);
                    yy1 = yy1 + -(float)FDataArray[i] * FStep.Y;
                }
                else if (FXaxis == "L" && FYaxis == "T")
                {
                    xx0 = xx0 + -FStep.X * (i + 1);
                    yy0 = yy0 + 0;

                    xx1 = xx1 + -FStep.X * (i + 1);
                    yy1 = yy1 + -(float)FDataArray[i] * FStep.Y;
                }
                else if (FXaxis == "L" && FYaxis == "B")
                {
                    xx0 = xx0 + -FStep.X * (i + 1);
                    yy0 = yy0 + 0;

                    xx1 = xx1 + -FStep.X * (i + 1);
                    yy1 = yy1 + ((float)FDataArray[i]) * FStep.Y;
                }
               else if (FXaxis == "T" && FYaxis == "R")
                {
                    xx0 = xx0 + 0;
                    yy0 = yy0 + -FStep.Y * (i + 1);

                    xx1 = xx1 + ((float)FDataArray[i]) * FStep.X;
                    yy1 = yy1 + -FStep.Y * (i + 1);
                }
               else if (FXaxis == "B" && FYaxis == "R")
                {
                    xx0 = xx0 + 0;
                    yy0 = yy0 + FStep.Y * (i + 1);

                    xx1 = xx1 + ((float)FDataArray[i]) * FStep.X;
                    yy1 = yy1 + FStep.Y * (i + 1);
                }
               else if (FXaxis == "T" && FYaxis == "L")
                {
                    xx0 = xx0 + 0;
                    yy0 = yy0 + -FStep.Y * (i + 1);

                    xx1 = xx1 + -(float)FDataArray[i] * FStep.X;
                    yy1 = yy1 + -FStep.Y * (i + 1);
                }
               else if (FXaxis == "B" && FYaxis == "L")
                {
                    xx0 = xx0 + 0;
                    yy0 = yy0 + FStep.Y * (i + 1);

                    xx1 = xx1 + -(float)FDataArray[i] * FStep.X;
                    yy1 = yy1 + FStep.Y * (i + 1);
                }
            
                System.Drawing.Pen pen = new Pen(Color.Red);
                pen.Width = FBarWidth;

                // The bar is a single thick line from the axis point (xx0, yy0) to the value's end
                // point (xx1, yy1).
                gg.DrawLine(pen, xx0, yy0, xx1, yy1);
                pen.Dispose();

                // The axes are redrawn after every bar so they stay on top. An empty list draws no
                // axes.
                DrawAxis(gg);

                if (FShowValue)
                {
                    DrawValue(gg, FDataArray[i].ToString(), xx0, yy0, xx1, yy1);

                }
            }


        }

        /// <summary>
        /// The label goes at the bar's far end (x1, y1). For R layouts it shifts left if it would
        /// pass the right edge: with x1 280, text width 40 and Width 300, ax becomes 240. For L
        /// layouts it goes left of the end unless that would cross 0. It is then raised by its
        /// height if it would pass the bottom edge.
        /// </summary>
        private void DrawValue(Graphics gg, string atai, float x0, float y0, float x1, float y1)
        {
            Font fnt = new Font("ＭＳ ゴシック", 9);
            SizeF si = gg.MeasureString(atai, fnt);

            float ax = x1;
            float ay = y1;

            if (FXaxis == "R" || FYaxis == "R")
            {

                if (x1 + si.Width > this.Width)
                {
                    ax = x1 - si.Width;
                }
            }
            else if (FXaxis == "L" || FYaxis == "L")
            {
                ax = x1 - si.Width;
                if (ax < 0)
                {
                    ax = x1;
                }
            }


            if (y1 + si.Height > this.Height)
            {
                ay = y1 - si.Height;
            }

            gg.DrawString(atai, fnt, Brushes.Black, ax, ay);
            // A new Font is created for each label and disposed after each draw.
            fnt.Dispose();

        }



        /// <summary>
        /// Registered in the constructor; every repaint redraws the whole graph from the stored
        /// fields.
        /// </summary>
        private void zBarGraph_Paint(object sender, PaintEventArgs e)
        {
            DrawGraph(e.Graphics);
         }


    }
}
