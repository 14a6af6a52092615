/*
 * Draws one or more trend data sets as a line or bar chart inside a WinForms user control, and
 * caches the finished picture in a bitmap that Paint only redraws after it has been disposed.
 * Refresh resets the left margin and the data minimum and maximum, then BuildTrendPath turns every
 * data value into a screen point through AdjustPoint and stores it on the point. Paint reads those
 * stored screen points, and so does the click hit-testing, which takes the cursor position saved
 * by MouseMove. Setters, Resize, highlighting and Refresh dispose the bitmap so that the next
 * paint rebuilds it. The context menu copies the cached bitmap to the clipboard or saves it as a
 * JPEG, and the constructor fills the chart with a sample set.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;

namespace CalvoVex.TrendChart
{
    public partial class Chart : UserControl
    {
        /// <summary>
        /// Backing delegate for PointClicked, raised from Chart_Click with the point that was just
        /// highlighted.
        /// </summary>
        private PointClicked_EventHandler m_PointClicked;
        public event PointClicked_EventHandler PointClicked
        {
            // Synchronized makes each accessor lock on the control instance, so two threads adding
            // or removing handlers at the same time do not lose each other's changes.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PointClicked += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PointClicked -= value;
            }
        }
        /// <summary>
        /// Backing delegate for PointDblClicked, raised from Chart_DoubleClick with the nearest
        /// point, which is not highlighted.
        /// </summary>
        private PointDblClicked_EventHandler m_PointDblClicked;
        public event PointDblClicked_EventHandler PointDblClicked
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PointDblClicked += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PointDblClicked -= value;
            }
        }
        /// <summary>
        /// Only DrawBarChart reads this. A bar whose value is zero is then drawn as a 10 px band
        /// above the axis with its gradient reversed.
        /// </summary>
        public bool ShowZeroValues = false;
        /// <summary>
        /// Every layout calculation reads this collection. Its min and max are reset on each
        /// Refresh, so after changing the data call Refresh before the next paint.
        /// </summary>
        public TrendDataSets TrendDataSets = new TrendDataSets();

        /// <summary>
        /// -1 means not set. LegendCount_X then derives its value from the control height.
        /// </summary>
        private int mi_LegendCount_Y = -1;
        private int mi_LegendCount_X = -1;

        /// <summary>
        /// Pixel gaps between the control edges and the plot area. These are plain fields, so
        /// changing them neither disposes the bitmap nor rebuilds the paths; call Refresh
        /// afterwards.
        /// </summary>
        public int Margin_Top = 20;
        public int Margin_Bottom = 20;

        public bool ShowXGrid = true;
        public bool ShowYGrid = true;

        /// <summary>
        /// .NET numeric format string used for the Y labels and for measuring the left margin.
        /// </summary>
        public string y_Format = "0";
        private string mstr_Caption = "";

        private int mi_Margin_Left = 0;
        /// <summary>
        /// Click and DoubleClick carry no coordinates, so the last position from MouseMove is what
        /// GetClosestPointToMouse measures from.
        /// </summary>
        private int mi_Mouse_X;
        private int mi_Mouse_Y;
        /// <summary>
        /// Base right margin. Margin_Right adds the key width to it when the key sits on the right.
        /// </summary>
        private int mi_Margin_Right = 70;

        /// <summary>
        /// Optional user floor and ceiling. Y_Min takes the lower of this and the data minimum, so
        /// 999999 only wins if every value lies above it. Y_Max takes the higher, so -1 only wins
        /// over data that lies entirely below -1.
        /// </summary>
        private float m_y_Min = 999999;
        private float m_y_Max = -1;

        /// <summary>
        /// Point currently drawn highlighted. HighlightPoint clears the flag on it before replacing
        /// it.
        /// </summary>
        private TrendDataPoint mobj_ActivePoint;

        //Buffer for refreshing server behaviour
        private Bitmap _backBuffer = null;

        //Stops flickering of backgound
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        //##################
        //### Properties ###
        //##################

        public string Caption
        {
            get
            {
                return mstr_Caption;
            }
            set
            {
                // Disposing the bitmap makes the next paint show the new caption. No Invalidate is
                // called here, so the change appears at the next repaint.
                mstr_Caption = value;
                DestroyBackBuffer();
            }
        }

        private int Margin_Left
        {
            get
            {
                // Zero means not yet measured. The width of the Y_Max label in y_Format plus 5 px
                // is cached until Refresh clears it. For example, with "0.000" and a maximum of
                // 1.33 the text "1.330" is measured.
                // It is measured on a bitmap, so reading it before the chart is placed in its parent
                // does not create the chart's window (under Mono that window would stay outside
                // its parent, and the chart would never show).
                if (mi_Margin_Left == 0)
                {
                    using (Bitmap b = new Bitmap(1, 1))
                    using (Graphics g = Graphics.FromImage(b))
                        mi_Margin_Left = (int)g.MeasureString(Y_Max.ToString(this.y_Format), this.Font).Width;
                    mi_Margin_Left += 5;
                }
                return mi_Margin_Left;
            }
        }

        /// <summary>
        /// Stored as an int but cast to ChartStyles by the paint and hit-test switches.
        /// </summary>
        private int mi_ChartStyle = (int)ChartStyles.LINE_CHART;
        public int ChartStyle
        {
            get
            {
                return this.mi_ChartStyle;
            }
            set
            {
                this.mi_ChartStyle = value;
                // Clamps any int into the LINE_CHART..BAR_CHART range. A value above BAR_CHART
                // becomes BAR_CHART, and one below LINE_CHART becomes LINE_CHART.
                if (this.mi_ChartStyle > (int)ChartStyles.BAR_CHART)
                {
                    this.mi_ChartStyle = (int)ChartStyles.BAR_CHART;
                }
                if (this.mi_ChartStyle < (int)ChartStyles.LINE_CHART)
                {
                    this.mi_ChartStyle = (int)ChartStyles.LINE_CHART;
                }
            }
        }

        private int mi_KeyPosition = KeyPositions.HIDDEN;
        public int KeyPosition
        {
            get
            {
                return mi_KeyPosition;
            }
            set
            {
                mi_KeyPosition = value;
            }
        }

        /// <summary>
        /// Width from MaxLegendSpace for the control's font whenever a key is shown, and 0 when it
        /// is hidden.
        /// </summary>
        public int KeyWidth
        {
            get
            {
                if (this.KeyPosition != KeyPositions.HIDDEN)
                {
                    return this.TrendDataSets.MaxLegendSpace(this.Font);
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// The key width is added only for RIGHT. With the defaults, a right key makes the margin
        /// 70 plus the widest caption.
        /// </summary>
        public int Margin_Right
        {
            get
            {
                if (this.KeyPosition == KeyPositions.RIGHT)
                {
                    return this.mi_Margin_Right + this.KeyWidth;
                }
                else
                {
                    return this.mi_Margin_Right;
                }
            }
            set
            {
                this.mi_Margin_Right = value;
            }
        }

        /// <summary>
        /// Bar charts always start at 0, so bars grow from the axis. Line charts use the lower of
        /// the data minimum and the user floor.
        /// </summary>
        public float Y_Min
        {
            get
            {
                //Force Bar charts to start at zero
                if (this.ChartStyle == (int)ChartStyles.BAR_CHART)
                {
                    return 0;
                }
                else
                {
                    float d_temp = this.TrendDataSets.Y_Min;
                    if (d_temp < m_y_Min)
                    {
                        return TrendDataSets.Y_Min;
                    }
                    else
                    {
                        return m_y_Min;
                    }
                }
            }
            set
            {
                m_y_Min = value;
            }
        }

        /// <summary>
        /// Higher of the data maximum and the user ceiling. Margin_Left measures this value's text.
        /// </summary>
        public float Y_Max
        {
            get
            {
                if (this.TrendDataSets.Y_Max > m_y_Max)
                {
                    return this.TrendDataSets.Y_Max;
                }
                else
                {
                    return m_y_Max;
                }
            }
            set
            {
                m_y_Max = value;
            }
        }

        private bool mb_AutoSpace_X = true;
        /// <summary>
        /// True spaces the X labels evenly, roughly one every 80 px. False puts one label at each
        /// point of the first data set.
        /// </summary>
        public bool AutoSpace_X
        {
            get
            {
                return mb_AutoSpace_X;
            }
            set
            {
                mb_AutoSpace_X = value;
                DestroyBackBuffer();
            }
        }

        /// <summary>
        /// The getter returns a fixed 10, which is the number of Y labels PaintLegends_Y draws
        /// above the minimum.
        /// </summary>
        public int LegendCount_Y
        {
            get
            {
                return 10;
            }
            set
            {
                mi_LegendCount_Y = value;
            }
        }

        /// <summary>
        /// With no explicit count, the value is Height / 100 using integer division. The designer's
        /// 309 px height gives 3.
        /// </summary>
        public int LegendCount_X
        {
            get
            {
                if (mi_LegendCount_X == -1)
                {
                    //Different number of X Legend in different sized charts
                    return this.Height / 100;
                }
                else
                {
                    return mi_LegendCount_X;
                }
            }
            set
            {
                mi_LegendCount_X = value;
            }
        }

        private bool mb_ShowMarkers = true;
        /// <summary>
        /// The setter both disposes the bitmap and invalidates, so the change shows at once.
        /// </summary>
        public bool ShowMarkers
        {
            get
            {
                return mb_ShowMarkers;
            }
            set
            {
                mb_ShowMarkers = value;
                DestroyBackBuffer();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Bottom-left corner of the plot area, where the axes meet. Both AdjustPoint and the label
        /// code place things relative to it.
        /// </summary>
        private Point Origin
        {
            get
            {
                return new Point(Margin_Left, this.Height - Margin_Bottom);
            }
        }
        private Point Y_Top
        {
            get
            {
                return new Point(Margin_Left, Margin_Top);
            }
        }
        private Point X_End
        {
            get
            {
                return new Point(this.Width - Margin_Right, this.Height - Margin_Bottom);
            }
        }

        /// <summary>
        /// Plot height in pixels. With the designer's 309 px height and both margins at 20, it is
        /// 269.
        /// </summary>
        private int Y_Height
        {
            get
            {
                return this.Height - Margin_Bottom - Margin_Top;
            }
        }
        private int X_Width
        {
            get
            {
                return this.Width - Margin_Left - Margin_Right;
            }
        }

        /// <summary>
        /// Pixels per Y unit over the span from Y_Min to the data maximum. For the sample data
        /// (0.995 to 1.33) and a 269 px plot this is 269 / 0.335, about 803.
        /// </summary>
        private float ScaleFactor_Y
        {
            get
            {
                return (float)Y_Height / (this.TrendDataSets.Y_Max - Y_Min);
            }
        }
        /// <summary>
        /// Pixels per X unit across the data's X range.
        /// </summary>
        private float ScaleFactor_X
        {
            get
            {
                return (float)X_Width / (this.TrendDataSets.X_Max - this.TrendDataSets.X_Min);
            }
        }
        //########################
        //### Constructor #########
        //########################

        public Chart()
        {
            // The menu and dialog must exist before LoadDummyData calls Refresh, which reads the
            // font and size to measure and lay out the chart.
            InitializeComponent();
            LoadDummyData();
        }

        //#################
        //### PAINTING ####
        //#################

        private void TrendChart_Paint(object sender, PaintEventArgs e)
        {
            //Draw into the back buffer only when it has been cleared

            if (_backBuffer == null)
            {
                // Sized to the client area at the moment of painting. Resize disposes it, so a new
                // size always gets a new bitmap.
                _backBuffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
                Graphics backbufferGraphics = Graphics.FromImage(_backBuffer);
                backbufferGraphics.Clear(Color.White);

                // Later layers cover earlier ones: the grid lines drawn with the label ticks lie
                // over the axes, the trend over the grid, the markers over the trend, and the key
                // and caption on top.
                PaintAxis(backbufferGraphics);
                PaintLegends_Y(backbufferGraphics);
                PaintLegends_X(backbufferGraphics);
                PaintTrend(backbufferGraphics);
                PaintMarkers(backbufferGraphics);
                PaintKey(backbufferGraphics);
                PaintCaption(backbufferGraphics);

                backbufferGraphics.Dispose();
            }

            // The whole picture is copied in one call. Together with the empty OnPaintBackground,
            // this avoids flicker.
            e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
        }

        /// <summary>
        /// The order matters. The buffer is dropped, Margin_Left is cleared so it is remeasured
        /// from the new Y_Max, the data min/max are reset, and only then are the paths rebuilt,
        /// because BuildTrendPath reads Origin and the scale factors. The whole refresh is marshalled
        /// to the UI thread when called from another thread.
        /// </summary>
        public override void Refresh()
        {
            if (this.InvokeRequired)
            {
                // The call is re-run on the UI thread, and the return stops the rest from also
                // running on the calling thread.
                this.Invoke(new MethodInvoker(this.Refresh));
                return;
            }
            DestroyBackBuffer();
            mi_Margin_Left = 0;
            this.TrendDataSets.ResetMaxMin();
            BuildTrendPath();

            // base.Refresh invalidates and paints immediately, and that paint finds the bitmap
            // null and redraws everything.
            base.Refresh();
        }

        /// <summary>
        /// Draws the Y axis from its top down to the origin, then the X axis out to X_End.
        /// </summary>
        private void PaintAxis(Graphics o_Graphics)
        {
            Pen p = new Pen(Color.Black);
            o_Graphics.DrawLine(p, Y_Top, Origin);
            o_Graphics.DrawLine(p, Origin, X_End);
        }

        private void PaintTrend(Graphics o_Graphics)
        {
            // The try wraps the whole loop, so an exception in one set is written to the console
            // and the sets after it are not drawn in that paint.
            try
            {
                foreach (TrendDataSet tds in this.TrendDataSets)
                {
                    switch ((ChartStyles)ChartStyle)
                    {
                        case ChartStyles.LINE_CHART:
                            // Raises the data set's own pen to width 1, so the change stays on the
                            // pen after this paint.
                            if (tds.Pen.Width < 1)
                            {
                                tds.Pen.Width = 1;
                            }
                            o_Graphics.DrawPath(tds.Pen, tds.Path);
                            break;
                        case ChartStyles.BAR_CHART:
                            DrawBarChart(o_Graphics,tds);
                            break;
                    }
                }


            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
            }


        }

        /// <summary>
        /// Only line charts get paths here. Bar charts compute their rectangles and screen points
        /// inside DrawBarChart on every paint.
        /// </summary>
        private void BuildTrendPath()
        {
            // Stores the origin and margins in static fields on TrendBase, so every chart instance
            // shares these values.
            TrendBase.TrendOrigin = Origin;
            TrendBase.TrendTopRight = new Point(Margin_Right, Margin_Top);

            if (this.ChartStyle == (int)ChartStyles.LINE_CHART)
            {
                //For reach line
                foreach (TrendDataSet tds in this.TrendDataSets)
                {
                    // A fresh path for each set stops repeated refreshes from piling up old
                    // segments.
                    tds.Path = new System.Drawing.Drawing2D.GraphicsPath();

                    if (tds.Count > 0)
                    {
                        //Use the first point as an initialview point.
                        PointF p1_Temp = tds[0].Point;
                        // The first point is converted alone because each segment needs a previous
                        // point. A set with one point gets an empty path but still has its
                        // ScreenPoint.
                        AdjustPoint(ref p1_Temp);
                        tds[0].ScreenPoint = p1_Temp;

                        System.Drawing.PointF p1;
                        for (int i = 1; i < tds.Count; i++)
                        {
                            //Store the Previous view point
                            p1 = p1_Temp;
                            //convert the base point  to screen point and store
                            p1_Temp = tds[i].Point;
                            AdjustPoint(ref p1_Temp);
                            // Joins the previous screen point to the current one, so n points give
                            // n-1 segments.
                            tds.Path.AddLine(p1, p1_Temp);
                            tds[i].ScreenPoint = p1_Temp;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts a data point to pixels in place: shift by the minimums, scale, flip Y because
        /// screen Y grows downward, then offset to the plot. For example, y = 1.33 with Y_Min 0.995
        /// and a scale of about 803 gives -269, then +20 +269 = 20, which is exactly Margin_Top.
        /// </summary>
        private void AdjustPoint(ref System.Drawing.PointF _Point)
        {
            _Point.X -= this.TrendDataSets.X_Min;
            _Point.Y -= Y_Min;
            _Point.X = (_Point.X * ScaleFactor_X);
            _Point.Y = (_Point.Y * ScaleFactor_Y) * -1;
            _Point.X += Margin_Left;
            _Point.Y += Margin_Top;
            _Point.Y += Y_Height;
            // Only negative results are clamped, to 0. Values past the right or bottom edge are
            // left as they are.
            if (_Point.Y < 0)
            {
                _Point.Y = 0;
            }
            if (_Point.X < 0)
            {
                _Point.X = 0;
            }
        }


        private void PaintLegends_Y(Graphics o_Graphics)
        {
            // Nothing is drawn unless the data maximum is above zero.
            if (this.TrendDataSets.Y_Max > 0)
            {
                int nLegends = LegendCount_Y;
                // For 269 px and 10 labels this is 26.9 px per label, and each step of the sample
                // data is (1.33 - 0.995) / 10 = 0.0335.
                float LeglSpace = (float)Y_Height / (float)nLegends;


                System.Drawing.Point Legend = Origin;
                // The Y labels start 2 px from the left edge of the control, inside the measured
                // left margin.
                Legend.X = 2;

                float LegendValue = Y_Min;
                float LegendStep = (this.TrendDataSets.Y_Max - Y_Min) / (float)nLegends;

                // The minimum label sits at the origin. The loop then draws labels 1 to n upward,
                // so the last one lands Y_Height above it, at the top of the plot.
                DrawLegend(o_Graphics, Legend, Y_Min.ToString(this.y_Format));

                int BottomLine = Legend.Y;
                float CurrentPos;


                //For each tick
                for (int i = 0; i < nLegends; i++)
                {
                    // The position is (i + 1) × spacing and is truncated to int. LegendValue is
                    // built by repeated addition rather than from i.
                    CurrentPos = LeglSpace * i + LeglSpace;
                    Legend.Y = (BottomLine - (int)CurrentPos);
                    LegendValue += LegendStep;
                    DrawLegend(o_Graphics, Legend, LegendValue.ToString(this.y_Format));
                    this.DrawTick_Y(o_Graphics, Legend.Y);
                }
            }
        }


        private void PaintLegends_X(Graphics o_Graphics)
        {


            // Nothing is drawn unless the data's X maximum is above zero.
            if (this.TrendDataSets.X_Max > 0)
            {
                int nLegends = 0;
                if (AutoSpace_X)
                {
                    // With a 400 px plot this gives 5 labels 80 px apart. A plot narrower than 80
                    // px gives 0, and no X labels are drawn.
                    nLegends = this.X_Width / 80;
                }
                else
                {
                    // Index 0 is read, so at least one data set must exist when AutoSpace_X is
                    // false.
                    nLegends = this.TrendDataSets[0].Count;
                }

                if (nLegends > 0)
                {
                    float LeglSpace = (float)X_Width / (float)nLegends; ;
                    Point Legend = Origin;
                    // Moves the labels one font height below the axis.
                    Legend.Y += this.Font.Height;

                    float LegendValue = this.TrendDataSets.X_Min;
                    float LegendStep = (this.TrendDataSets.X_Max - this.TrendDataSets.X_Min) / (float)nLegends;

                    if (AutoSpace_X)
                    {
                        // Only auto spacing draws a separate label at X_Min. In per-point mode the
                        // first point supplies its own label.
                        DrawLegend(o_Graphics, Legend, this.TrendDataSets.ToFormatString(this.TrendDataSets.X_Min));
                    }

                    int LeftLine = Legend.X;
                    float CurrentPos = 0;
                    for (int i = 0; i < nLegends; i++)
                    {
                        if (AutoSpace_X)
                        {
                            CurrentPos = LeglSpace * i + LeglSpace;
                            Legend.X = (LeftLine + (int)CurrentPos);
                            LegendValue += LegendStep;
                        }
                        else
                        {
                            TrendDataSet tds = this.TrendDataSets[0];
                            PointF p = tds[i].Point;
                            // Runs the same conversion as the trend, so each label and tick line
                            // up with its point.
                            AdjustPoint(ref p);
                            Legend.X = (int)p.X;
                            LegendValue = tds[i].x_Value;
                        }
                        this.DrawLegend(o_Graphics, Legend, this.TrendDataSets.ToFormatString(LegendValue));
                        this.DrawTick_X(o_Graphics, Legend.X);
                    }
                }
            }
        }

        /// <summary>
        /// Raises the text by half the font height, so the given y marks the text's vertical middle
        /// and x marks its left edge.
        /// </summary>
        private void DrawLegend(Graphics o_Graphics, int x, int y, string Legend)
        {

            y -= this.Font.Height / 2;
            o_Graphics.DrawString(Legend, this.Font, Brushes.Black, x, y);
        }

        private void DrawLegend(Graphics o_Graphics, Point p, string Legend)
        {
            DrawLegend(o_Graphics, p.X, p.Y, Legend);
        }

        private void DrawTick_Y(Graphics o_Graphics, int Y)
        {
            //Draw ticks
            Pen p = new Pen(Color.Black);
            // A 4 px tick to the left of the Y axis. The light gray grid line then spans the plot
            // width.
            o_Graphics.DrawLine(p, Margin_Left - 4, Y, Margin_Left, Y);
            //Show Y grid
            if (ShowYGrid)
            {
                p = new Pen(Color.LightGray);
                o_Graphics.DrawLine(p, Margin_Left, Y, this.Width - Margin_Right, Y);
            }

        }

        private void DrawTick_X(Graphics o_Graphics, int X)
        {
            //Draw ticks
            Pen p = new Pen(Color.Black);
            // A 4 px tick below the X axis. The grid line runs up to Margin_Top.
            o_Graphics.DrawLine(p, X, this.Height - Margin_Bottom, X, this.Height - Margin_Bottom + 4);
            //Show X grid
            if (ShowXGrid)
            {
                p = new Pen(Color.LightGray);
                o_Graphics.DrawLine(p, X, this.Height - Margin_Bottom, X, Margin_Top);
            }
        }

        /// <summary>
        /// Captions take their colour from each set's pen. Any position other than RIGHT or TOP
        /// draws nothing.
        /// </summary>
        private void PaintKey(Graphics o_Graphics)
        {
            if (this.KeyPosition == KeyPositions.RIGHT)
            {
                // Centres the column of captions vertically using integer division of the set
                // count. For example, 3 sets shift the start up by 1 row of Font.Height + 3 px.
                Point Start = new Point(this.Width - Margin_Right + 5,
                                       this.Height / 2 - (this.TrendDataSets.Count / 2) * (this.Font.Height + 3));

                foreach (TrendDataSet tds in this.TrendDataSets)
                {
                    o_Graphics.DrawString(tds.Caption, this.Font, tds.Pen.Brush, Start.X, Start.Y);
                    Start.Y += this.Font.Height + 3;
                }
            }
            else if (this.KeyPosition == KeyPositions.TOP)
            {
                // Captions side by side along the top edge.
                float X = Margin_Left;
                foreach (TrendDataSet tds in this.TrendDataSets)
                {
                    o_Graphics.DrawString(tds.Caption, this.Font, tds.Pen.Brush, X, 2);
                    // Each caption starts after the previous one's measured width plus a 10 px
                    // gap.
                    X += o_Graphics.MeasureString(tds.Caption, this.Font).Width + 10;
                }
            }
        }

        private void PaintCaption(Graphics o_Graphics)
        {
            // Placed horizontally centred, with its top at the text height plus 10 px. An empty
            // caption draws nothing.
            if (mstr_Caption != "")
            {
                SizeF StrSize = o_Graphics.MeasureString(mstr_Caption, this.Font);
                o_Graphics.DrawString(mstr_Caption,
                                      this.Font,
                                      Brushes.Black,
                                      this.Width / 2 - StrSize.Width / 2,
                                      StrSize.Height + 10);
            }
        }

        private void PaintMarkers(Graphics o_Graphics)
        {
            // Runs after PaintTrend so that the markers lie over the lines. An exception stops all
            // the remaining markers for that paint.
            if (mb_ShowMarkers)
            {
                try
                {
                    //For each set
                    for (int i = 0; i < this.TrendDataSets.Count; i++)
                    {
                        TrendDataSet tds = this.TrendDataSets[i];

                        for (int j = 0; j < tds.Count; j++)
                        {
                            TrendDataPoint tdp = tds[j];
                            tdp.PaintMarker(o_Graphics);
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.Write(e.ToString());
                }
            }
        }

        private TrendDataPoint GetClosestPointToMouse()
        {
            // Any point nearer than 9999.9 px replaces the current candidate. Because the test is
            // strictly less-than, ties keep the earlier point in set order.
            double i_PrevDist = 9999.9f; //Current point will stick
            // With no points at all, this new empty point is returned instead of null.
            TrendDataPoint tdp_Min = new TrendDataPoint();
            double i_index = 0;
            //For each set
            for (int i = 0; i < this.TrendDataSets.Count; i++)
            {
                TrendDataSet tds = this.TrendDataSets[i];

                for (int j = 0; j < tds.Count; j++)
                {
                    TrendDataPoint tdp = tds[j];
                    switch ((ChartStyles)ChartStyle)
                    {
                        case ChartStyles.LINE_CHART:
                            // Straight-line distance. For example, a mouse at (100,50) and a point
                            // at (103,54) gives 5.
                            i_index = Math.Sqrt(Math.Pow((double)(mi_Mouse_X - tdp.ScreenPoint.X), 2) + Math.Pow((double)(mi_Mouse_Y - tdp.ScreenPoint.Y), 2));
                            if (i_index < i_PrevDist)
                            {
                                tdp_Min = tdp;
                                i_PrevDist = i_index;
                            }
                            if (i_index == 0)
                            {
                                break;
                            }
                            break;

                        //Bar chart detects nearest x point, includes column
                        case ChartStyles.BAR_CHART:
                            // Bars compare only the horizontal distance to each bar's stored left
                            // X, so the height of the click does not matter.
                            i_index = Math.Sqrt(Math.Pow((double)(mi_Mouse_X - tdp.ScreenPoint.X), 2));
                            if (i_index < i_PrevDist)
                            {
                                tdp_Min = tdp;
                                i_PrevDist = i_index;
                            }
                            break;
                    }
                }
            }

            return tdp_Min;
        }

        private void Chart_DoubleClick(object sender, EventArgs e)
        {
            if (m_PointDblClicked != null)
            {
                // Uses the position stored by MouseMove and leaves the highlighted point
                // unchanged.
                m_PointDblClicked.Invoke(this, GetClosestPointToMouse());
            }
        }

        private void Chart_Click(object sender, EventArgs e)
        {
            // Highlights the point first, so the handler receives the same point, already marked
            // as highlighted.
            this.HighlightPoint(GetClosestPointToMouse());
            if (m_PointClicked != null)
            {
                m_PointClicked.Invoke(this, mobj_ActivePoint);
            }
        }

        private void Chart_MouseHover(object sender, EventArgs e)
        {

        }

        private void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            mi_Mouse_X = e.X;
            mi_Mouse_Y = e.Y;
        }


        /// <summary>
        /// Finds the first point, across the sets in order, whose Tag compares equal to the text.
        /// Points without a tag are skipped, and if nothing matches, nothing changes.
        /// </summary>
        public void HighlightPoint(string _Tag)
        {
            for (int i = 0; i < this.TrendDataSets.Count; i++)
            {
                TrendDataSet tds = this.TrendDataSets[i];
                for (int j = 0; j < tds.Count; j++)
                {
                    TrendDataPoint tdp = tds[j];
                    if (tdp.Tag != null)
                    {
                        if (tdp.Tag.CompareTo(_Tag) == 0)
                        {
                            this.HighlightPoint(tdp);
                            return;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Clears the old highlight, sets the new one, then disposes the bitmap and invalidates so
        /// the change is repainted straight away.
        /// </summary>
        public void HighlightPoint(TrendDataPoint _Point)
        {
            if (mobj_ActivePoint != null)
            {
                mobj_ActivePoint.HighLight = false;
            }
            mobj_ActivePoint = _Point;
            mobj_ActivePoint.HighLight = true;
            DestroyBackBuffer();
            this.Invalidate();
        }

        /// <summary>
        /// Each bar spans horizontally from Point to EndPoint and vertically from the value down to
        /// the origin. Its converted Point becomes the ScreenPoint that bar hit-testing measures.
        /// </summary>
        public void DrawBarChart(Graphics o_Graphics,TrendDataSet tds)
        {
            if (tds.Count > 0)
            {
                {
                    System.Drawing.PointF p1;
                    System.Drawing.PointF p2;
                    for (int i = 0; i < tds.Count; i++)
                    {
                        p1 = tds[i].Point;
                        p2 = tds[i].EndPoint;
                        AdjustPoint(ref p1);
                        AdjustPoint(ref p2);
                        tds[i].ScreenPoint = p1;
                        System.Drawing.SizeF s = new System.Drawing.SizeF(p2.X - p1.X, Origin.Y - p1.Y);


                        // Since Y_Min is 0 for bars, a zero value lands on Origin.Y and would give
                        // a bar of no height. With ShowZeroValues it is drawn instead as a 10 px
                        // band with no outline.
                        if (tds[i].y_Value == 0 && ShowZeroValues)
                        {
                            RectangleF Rect = new RectangleF(p1.X, Origin.Y - 10, s.Width, 10);
                            LinearGradientMode l_Vertical = LinearGradientMode.Vertical;
                            LinearGradientBrush b = new LinearGradientBrush(Rect, Color.White, tds.Pen.Color, l_Vertical);
                            o_Graphics.FillRegion(b, new Region(Rect));
                        }
                        else
                        {
                            RectangleF Rect = new RectangleF(p1.X, p1.Y, s.Width, s.Height);
                            LinearGradientMode l_Vertical = LinearGradientMode.Vertical;
                            // The gradient runs from the set's colour at the top to white at the
                            // axis, and a black outline is drawn over it.
                            LinearGradientBrush b = new LinearGradientBrush(Rect, tds.Pen.Color, Color.White, l_Vertical);
                            o_Graphics.FillRegion(b, new Region(Rect));
                            o_Graphics.DrawRectangle(Pens.Black, p1.X, p1.Y, s.Width, s.Height);
                        }
                    }
                }
            }
        }
        //
        //######################
        //### Extras Methods ###
        //######################
        //

        private void Chart_Resize(object sender, EventArgs e)
        {
            // Origin and both scale factors depend on the size, so the paths must be rebuilt along
            // with the bitmap. Margin_Left depends only on Y_Max and the font, so it is kept.
            DestroyBackBuffer();
            BuildTrendPath();
        }

        //
        //#####################
        //### Test Methods  ###
        //#####################
        //

        private void LoadDummyData()
        {
            // Builds one blue set of five points, one a month apart, and marks the data set
            // collection to use month numbers on the X axis.
            TrendDataSet t = new TrendDataSet();
            this.TrendDataSets.x_MonthNumber = true;
            this.TrendDataSets.Add(t);
            t.Pen = new Pen(Color.Blue);
            t.MarkerType = MarkerTypes.CROSS;

            TrendDataPoint d = t.AddPoint();
            d.y_Value = 0.995f;
            d.x_Date = new DateTime(2007, 1, 1);
            d.Description = "Point 1";

            d = t.AddPoint();
            d.y_Value = 1f;
            d.x_Date = new DateTime(2007, 2, 1);
            d.Description = "Point 2";
            d.MarkerType = MarkerTypes.FULL_LINE;

            d = t.AddPoint();
            d.y_Value = 1.24f;
            d.x_Date = new DateTime(2007, 3, 1);

            d = t.AddPoint();
            d.y_Value = 1.295f;
            d.x_Date = new DateTime(2007, 4, 1);

            d = t.AddPoint();
            d.y_Value = 1.330f;
            d.x_Date = new DateTime(2007, 5, 1);
            d.Description = "Point 5";
            t.y_Format = "DATE";

            // Set before Refresh so the left margin is measured with this format.
            this.y_Format = "0.000";
            Refresh();
        }

        private void Chart_Load(object sender, EventArgs e)
        {

        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The bitmap exists only from a paint until the next invalidation, so between those
            // there is nothing to copy.
            if (_backBuffer != null)
            {
                Clipboard.SetImage(_backBuffer);
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pre-fills the file name. The actual save happens in the FileOk handler once the user
            // confirms.
            o_SaveDialog.FileName = ".jpg";
            o_SaveDialog.ShowDialog(this);
        }

        private void o_SaveDialog_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                // Always written as JPEG, whatever extension the chosen name has.
                _backBuffer.Save(o_SaveDialog.FileName, ImageFormat.Jpeg);
            }
            catch 
            {
                // Any failure while saving is reported with the file name. The dialog still closes
                // because e.Cancel is not set.
                MessageBox.Show("Error saving " + o_SaveDialog.FileName);
            }
        }

        private void DestroyBackBuffer()
        {
            // The null check makes repeated calls harmless. The next Paint sees null and redraws
            // everything.
            if (_backBuffer != null)
            {
                _backBuffer.Dispose();
                _backBuffer = null;
            }
        }
    }
}
