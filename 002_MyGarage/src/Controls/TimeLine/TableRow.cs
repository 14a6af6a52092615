/*
 * Draws one row of a vehicle ownership timeline as a WinForms control, in one of three forms
 * picked by RowType: a NORMAL row with the vehicle caption and coloured date spans, a SCALE row
 * with year labels, or a KEY row with a colour legend. Setting Car loads the vehicle's owners,
 * turns its dates into an ordered list of colour change points, builds the tooltip and then calls
 * Refresh. Refresh discards the cached bitmap, and DrawControl repaints everything into a new one,
 * which the Paint handler copies to the screen. CaptionSpace and ChartStartDate set the width of
 * the left caption and the date at the chart's left edge.
 */
using System;
using System.Drawing.Drawing2D;
using System.Text;
using MyGarage.General;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.RO;
using MyGarage.DataChanged;
using MyGarage.Controls.Window;

namespace MyGarage.Controls.TimeLine
{
    internal class TableRow: UserControl
    {
        /// <summary>
        /// Starts as an empty Vehicle so that a row is never drawn against a null vehicle.
        /// </summary>
        private MyGarage.RO.Vehicle mobj_Car = new MyGarage.RO.Vehicle();
        //Make timeline
        List<TimeLineData> mobj_Data = new List<TimeLineData>();
        /// <summary>
        /// Date at the chart's left edge, drawn at x = CaptionSpace; DrawTimeLineData and DrawScale
        /// both measure from it, and a change shows only after the next Refresh.
        /// </summary>
        public DateTime ChartStartDate = DateTime.Now;
        /// <summary>
        /// Cached drawing of the whole client area; null means DrawControl must rebuild it, and
        /// Refresh sets it to null to force that.
        /// </summary>
        private Bitmap _backBuffer;
        //Paint
        float mf_CaptionSpace = 200;
        //Timeline colours
        Color COLOUR_BEFOREBUILD = Color.Gray;
        Color COLOUR_BEFOREREG = Color.Orange;
        // /Owned before
        Color COLOUR_PREV_OWNER = Color.Blue;
        // Owned Before, but known
        Color COLOUR_PREV_OWNER_KNOWN = Color.DarkViolet;
        Color COLOUR_OWNED = Color.Green;
        Color COLOUR_NEWOWNERS = Color.LightGray;
        Color COLOUR_SINCESOLD = Color.White;
        /// <summary>
        /// Each state has a pair of colours: the first is used at the block's top and bottom edges
        /// and the _2 colour at its middle (see PaintBlock).
        /// </summary>
        Color COLOUR_BEFOREBUILD_2 = Color.LightGray;
        Color COLOUR_BEFOREREG_2 = Color.LightGoldenrodYellow;
        // /Owned before
        Color COLOUR_PREV_OWNER_2 = Color.LightBlue;
        // Owned Before, but known
        Color COLOUR_PREV_OWNER_KNOWN_2 = Color.Violet;
        Color COLOUR_OWNED_2 = Color.LightGreen;
        Color COLOUR_NEWOWNERS_2 = Color.WhiteSmoke;
        Color COLOUR_SINCESOLD_2 = Color.WhiteSmoke;
        /// <summary>
        /// Rounded outline behind the caption, built by SetTitleArea from mobj_TitleRectangle.
        /// </summary>
        private GraphicsPath mobj_TitleArea;
        private RectangleF mobj_TitleRectangle;

        /// <summary>
        /// Set in the constructor; DrawControl, DrawScale and PaintBlock all branch on it.
        /// </summary>
        public TableRowTypes RowType;
        /// <summary>
        /// Loaded in the Car setter; owners with IncludeInTimeLine are drawn as bands and listed in
        /// the tooltip.
        /// </summary>
        MyGarage.BO.Owners mobj_Owners = new MyGarage.BO.Owners();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnu_Properties;
        private System.Windows.Forms.ToolTip o_Tooltip;
        
        
        /// <summary>
        /// SetTitleArea reads Height here, which is the designer height of 33 pixels until the
        /// control is sized.
        /// </summary>
        public TableRow(TableRowTypes _Type)
        {
            InitializeComponent();
            RowType = _Type;
            SetTitleArea();
        }
    
        public Vehicle Car
        {
            get
            {
                return mobj_Car;
            }
            set
            {
                mobj_Car = value;
                // Owners are loaded first because the tooltip built below and the timeline drawn
                // on Refresh both read them.
                mobj_Owners.Load(mobj_Car.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
                // Each entry marks the date a colour begins. DrawTimeLineData paints the span from
                // one entry to the next in the earlier entry's colours, and the span from
                // ChartStartDate to the first entry in the before-built colours. Entries are added
                // in date order and must stay ascending for the spans to have positive widths.
                mobj_Data.Clear();
                DateTime next;
                // A year of 1900 or earlier, such as the default DateTime, means the date is
                // unknown, so its point is left out and the previous colour runs on to the next
                // known date.
                if (mobj_Car.DateBuilt.Year > 1900)
                {
                    mobj_Data.Add(new TimeLineData(mobj_Car.DateBuilt, COLOUR_BEFOREREG, COLOUR_BEFOREREG_2));
                }
                if (mobj_Car.RegistrationDate.Year > 1900)
                {
                    mobj_Data.Add(new TimeLineData(mobj_Car.RegistrationDate, COLOUR_PREV_OWNER, COLOUR_PREV_OWNER_2));
                }
                if (mobj_Car.DatePurchased.Year > 1900)
                {
                    mobj_Data.Add(new TimeLineData(mobj_Car.DatePurchased, COLOUR_OWNED, COLOUR_OWNED_2));
                }
                if (mobj_Car.DateSold.Year > 1900)
                {
                    mobj_Data.Add(new TimeLineData(mobj_Car.DateSold, COLOUR_NEWOWNERS, COLOUR_NEWOWNERS_2));
                }
                // For a sold car, the new-owners colour runs from DateSold to the scrap date, or
                // to now if there is none. Two no-information points follow, the second at now, so
                // the span up to now and the span on to year end both use the sold colours.
                if (mobj_Car.Sold)
                {
                    next = DateTime.Now;
                    if (mobj_Car.DateScrapped.Year > 1900)
                    {
                        next = mobj_Car.DateScrapped;
                    }
                    mobj_Data.Add(new TimeLineData(next, COLOUR_SINCESOLD, COLOUR_SINCESOLD_2));
                    mobj_Data.Add(new TimeLineData(DateTime.Now, COLOUR_SINCESOLD, COLOUR_SINCESOLD_2));
                }
                else
                {
                    // Unsold: the owned colour runs up to now, and the rest of the year uses this
                    // light green pair.
                    mobj_Data.Add(new TimeLineData(DateTime.Now, Color.LightGreen, Color.White));
                }
                // Year end closes the chart at the same date DrawTimeLineData scales to; this
                // entry's own colours are never painted, because no entry follows it.
                mobj_Data.Add(new TimeLineData(new DateTime(DateTime.Now.Year, 12, 31), Color.Azure, Color.LightGray));
                // mobj_Data and the tooltip are built only here, so later edits to the Vehicle's
                // dates show only when Car is assigned again.
                BuildToolTip();
                Refresh();

            }
        }

        public float CaptionSpace
        {
            get
            {
                return mf_CaptionSpace;
            }
            set
            {
                // Rebuilds the title outline only; the bitmap is not redrawn until the next
                // Refresh or resize.
                mf_CaptionSpace = value;
                SetTitleArea();
            }
        }

        public DateTime DatePurchased
        {
            get
            {
                return mobj_Car.DatePurchased;
            }
        }

        /// <summary>
        /// Dropping the buffer before DrawControl makes it redraw from scratch; otherwise
        /// DrawControl would keep the old image.
        /// </summary>
        override public void Refresh()
        {
            if (_backBuffer != null)
            {
                _backBuffer.Dispose();
                _backBuffer = null;
            }

            DrawControl();

            // Repainted once the new buffer is built, so the new image shows at once.
            base.Refresh();
        }
        
        /// <summary>
        /// Width of the vehicle's text in the control font plus 10 pixels of padding; for example,
        /// text 150 px wide gives 160.
        /// </summary>
        public int CaptionLength
        {
            get
            {
                return System.Windows.Forms.TextRenderer.MeasureText(mobj_Car.ToString(), this.Font).Width + 10;
            }
        }

        /// <summary>
        /// Builds the bitmap only when none is cached, so a Paint after the first draw just copies
        /// the image. Drawing order matters: a NORMAL row gets its timeline spans, then the rounded
        /// caption box, then the vehicle text centred vertically at x = 4, and finally the dotted
        /// year lines, which DrawScale draws for every row that is not KEY.
        /// </summary>
        private void DrawControl()
        {
            if (_backBuffer == null)
            {
                // The bitmap size follows ClientSize at this moment; Resize calls Refresh, so a
                // new bitmap of the new size is made.
                _backBuffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
                Graphics g = Graphics.FromImage(_backBuffer);
                g.Clear(Color.White);

                if (RowType == TableRowTypes.NORMAL)
                {
                    DrawTimeLineData(g);
                    PaintTitleBorder(g);
                    g.DrawString(mobj_Car.ToString(), this.Font, Brushes.Black, new Point(4, this.Height / 2 - this.Font.Height / 2));
                }

                if (RowType == TableRowTypes.KEY)
                {
                    DrawKey(g);
                }
                else
                {
                    DrawScale(g);
                }

                g.Dispose();
            }
        }

        /// <summary>
        /// Spaces the years evenly across the chart width and draws a dotted line every step years,
        /// with the step chosen so lines are at least about 50 pixels apart. For example, a start
        /// of 2000 in 2024 gives 25 years; a 624 px row with a 200 px caption leaves 424 px, room
        /// for 8 lines, so step = 25 / 8 = 3 and lines fall every 16.96 × 3 ≈ 51 px.
        /// </summary>
        private void DrawScale(Graphics g)
        {
            int tot_years = DateTime.Now.Year - ChartStartDate.Year + 1;
            float caption_Len = CaptionSpace;
            // number of pixels left in chart
            float width_chart = this.Width - caption_Len;
            // decide how '.' to put on chart
            // we need a minimum of 50 pixels between '.'
            int num_pixels_to_show = (int)(width_chart / 50);
            if (num_pixels_to_show > 0)
            {
                num_pixels_to_show = tot_years / num_pixels_to_show;
            }
            // The step is zero or less when the chart is under 50 px wide or has fewer years than
            // room for lines; a step of 1 keeps the loop moving.
            if (num_pixels_to_show <= 0)
            {
                num_pixels_to_show = 1;
            }

            float pixels_to_move = width_chart / tot_years;
            int y_start = 0;
            // In a SCALE row the lines start halfway down, which leaves the top half for the year
            // labels, drawn 4 px left of each line.
            if (RowType == TableRowTypes.SCALE)
            {
                y_start = this.Height / 2;
            }
            int p_year = 0;
            float xx;
            Pen pen;
            while (p_year < tot_years)
            {
                xx = pixels_to_move * p_year + caption_Len;
                pen = new Pen(Brushes.Black);
                pen.DashStyle = DashStyle.Dot;
                g.DrawLine(pen, xx, y_start, xx, this.Height);

                if (RowType == TableRowTypes.SCALE)
                {
                    int yy = ChartStartDate.Year + p_year;
                    g.DrawString(yy.ToString(), this.Font, Brushes.Black, new Point((int)xx - 4, 2));
                }

                p_year = p_year + num_pixels_to_show;
            }

        }

        /// <summary>
        /// Splits the chart width into seven equal slots and fills each with one state's colour
        /// pair and its caption; PaintBlock draws KEY blocks in the lower half of the row, and the
        /// text sits just below the middle.
        /// </summary>
        private void DrawKey(Graphics g)
        {
            float caption_Len = CaptionSpace;
            //Pixels to get to next line 
            float Pixels_2_next = (this.Width - caption_Len) / 7;


            PaintBlock(g, caption_Len, caption_Len + Pixels_2_next, COLOUR_BEFOREBUILD, COLOUR_BEFOREBUILD_2);
            PaintKeyLegend(g, caption_Len, caption_Len + Pixels_2_next, "Before built");
            caption_Len = caption_Len + Pixels_2_next;

            PaintBlock(g, caption_Len, caption_Len + Pixels_2_next, COLOUR_BEFOREREG, COLOUR_BEFOREREG_2);
            PaintKeyLegend(g, caption_Len, caption_Len + Pixels_2_next, "Before Registered");
            caption_Len = caption_Len + Pixels_2_next;

            PaintBlock(g, caption_Len, caption_Len + Pixels_2_next, COLOUR_PREV_OWNER, COLOUR_PREV_OWNER_2);
            PaintKeyLegend(g, caption_Len, caption_Len + Pixels_2_next, "Unknown Owners");
            caption_Len = caption_Len + Pixels_2_next;

            PaintBlock(g, caption_Len, caption_Len + Pixels_2_next, COLOUR_PREV_OWNER_KNOWN, COLOUR_PREV_OWNER_KNOWN_2);
            PaintKeyLegend(g, caption_Len, caption_Len + Pixels_2_next, "Known Owners");
            caption_Len = caption_Len + Pixels_2_next;

            PaintBlock(g, caption_Len, caption_Len + Pixels_2_next, COLOUR_OWNED, COLOUR_OWNED_2);
            PaintKeyLegend(g, caption_Len, caption_Len + Pixels_2_next, "Owned");
            caption_Len = caption_Len + Pixels_2_next;

            PaintBlock(g, caption_Len, caption_Len + Pixels_2_next, COLOUR_NEWOWNERS, COLOUR_NEWOWNERS_2);
            PaintKeyLegend(g, caption_Len, caption_Len + Pixels_2_next, "Other Owners");
            caption_Len = caption_Len + Pixels_2_next;

            PaintBlock(g, caption_Len, caption_Len + Pixels_2_next, COLOUR_SINCESOLD, COLOUR_SINCESOLD_2);
            PaintKeyLegend(g, caption_Len, caption_Len + Pixels_2_next, "No Information");
            caption_Len = caption_Len + Pixels_2_next;

        }

        /// <summary>
        /// Centres the caption in its slot: for a slot from 200 to 260 and text 40 px wide, the
        /// text starts at 200 + 30 − 20 = 210.
        /// </summary>
        private void PaintKeyLegend(Graphics g, float f_Start, float f_End, string s_Caption)
        {
            float f_CaptionLen = g.MeasureString(s_Caption, this.Font).Width;

            f_Start = f_Start + (f_End - f_Start) / 2 - f_CaptionLen / 2;

            g.DrawString(s_Caption, this.Font, Brushes.Black, f_Start, this.Height / 2 + 3);
        }
        
        /// <summary>
        /// Maps time to x linearly: ChartStartDate sits at CaptionSpace and midnight on 31 December
        /// of the current year sits at the right edge, so mul_factor is pixels per tick. For
        /// example, 424 px over 10 years gives each year about 42 px.
        /// </summary>
        private void DrawTimeLineData(Graphics g)
        {
            TimeLineData obj_1 = new TimeLineData(ChartStartDate, COLOUR_BEFOREBUILD, COLOUR_BEFOREBUILD_2);
            TimeLineData obj_2 = obj_1;
            TimeSpan sp = new TimeSpan( new DateTime(DateTime.Now.Year, 12, 31).Ticks - obj_1.DatePoint.Ticks);
            //Location
            float f_Start = CaptionSpace;
            float f_End = CaptionSpace;
            float f_ChartLen = this.Width - f_Start;
            float mul_factor = f_ChartLen / sp.Ticks; 

            // In this loop f_End is the x position where a span ends, and each span uses the
            // colours of the entry that starts it, beginning with obj_1's before-built pair.
            foreach (TimeLineData _Data in mobj_Data)
            {
                f_Start = f_End;
                f_End = f_Start + (_Data.DatePoint.Ticks - obj_2.DatePoint.Ticks) * mul_factor;
                PaintBlock(g, f_Start, f_End, obj_2.BrushColour, obj_2.BrushColour2);
                obj_2 = _Data;
            }

            // Known owners are drawn after the spans so their bands lie on top. Here f_End is the
            // band width in pixels, and a band is skipped when its x or its width is not positive,
            // for example when DateTo is not after DateFrom.
            foreach (MyGarage.BO.Owner _Owner in mobj_Owners)
            {
                if (_Owner.IncludeInTimeLine)
                {
                    f_Start = CaptionSpace + ((_Owner.DateFrom.Ticks - ChartStartDate.Ticks) * mul_factor);
                    f_End = ((_Owner.DateTo.Ticks - _Owner.DateFrom.Ticks) * mul_factor);
                    if (f_Start > 0 && f_End > 0)
                    {
                        PaintBlock(g, f_Start, f_End, COLOUR_PREV_OWNER_KNOWN, COLOUR_PREV_OWNER_KNOWN_2);
                    }
                }
            }
 
        }

        /// <summary>
        /// DrawControl rebuilds the bitmap only if needed, and the bitmap then covers the whole
        /// client area.
        /// </summary>
        private void TableRow_Paint(object sender, PaintEventArgs e)
        {
            DrawControl();
            e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
        }

        /// <summary>
        /// Left empty because the copied bitmap covers the whole client area, so no separate
        /// background erase is needed.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // do nothing here
        }

        /// <summary>
        /// Fills a block starting at x = f_Start, taking f_End as the width and not as an end
        /// position. The band height is split in two: the top half fades from _Colour to _Colour2
        /// and the bottom half fades back, because b2 uses r1's gradient, which repeats one
        /// half-height lower. KEY rows use the lower half of the row, and blocks in
        /// COLOUR_PREV_OWNER_KNOWN use the middle half; for example, a 33 px row gives f_Height 16
        /// and start 8, so the two 8 px halves run from 8 to 24.
        /// </summary>
        private void PaintBlock(Graphics g, float f_Start, float f_End, Color _Colour, Color _Colour2)
        {
            int start = 0;
            int f_Height = this.Height;
            //KEY
            if (RowType == TableRowTypes.KEY)
            {
                f_Height = this.Height / 2;
                start = f_Height;
            }
            else if (_Colour == COLOUR_PREV_OWNER_KNOWN)
            {
                f_Height = this.Height / 2;
                start = f_Height / 2; //Middle of the table row
            }

            LinearGradientMode f_Mode = LinearGradientMode.Vertical;
            f_Height = f_Height / 2;
            System.Drawing.RectangleF r1 = new System.Drawing.RectangleF(f_Start, start, f_End, f_Height);
            System.Drawing.RectangleF r2 = new System.Drawing.RectangleF(f_Start, start + f_Height, f_End, f_Height);
            System.Drawing.Drawing2D.LinearGradientBrush b1 = new LinearGradientBrush(r1, _Colour, _Colour2, f_Mode);
            System.Drawing.Drawing2D.LinearGradientBrush b2 = new LinearGradientBrush(r1, _Colour2, _Colour, f_Mode);
            g.FillRectangle(b1, r1);
            g.FillRectangle(b2, r2);
            Pen o_Pen = Pens.Black;
            // Edge lines run from the band's top to the bottom of the row at both ends of the
            // block.
            g.DrawLine(o_Pen, f_Start, start, f_Start, this.Height);
            g.DrawLine(o_Pen, f_Start + f_End, start, f_Start + f_End, this.Height);
        }
        
        private void TableRow_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Double click and the Properties menu item both go through ShowCar.
        /// </summary>
        private void TableRow_DoubleClick(object sender, EventArgs e)
        {
            ShowCar();
        }

        private void TableRow_Resize(object sender, EventArgs e)
        {
            Refresh();
        }

        private void mnu_Properties_Click(object sender, EventArgs e)
        {
            ShowCar();
        }

        /// <summary>
        /// Passes what Common.DoObjectProperties returns for this vehicle to DataHasChanged, which
        /// raises OnDataChanged.
        /// </summary>
        private void ShowCar()
        {
            DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_VEHICLE, mobj_Car.ID));
        }

        /// <summary>
        /// Sold cars get a grey caption box and the rest a green one, matching the light green
        /// tooltip BuildToolTip gives unsold cars.
        /// </summary>
        private void PaintTitleBorder(Graphics o_Graphics)
        {
            Color _FillColour;
            Pen _Pen;
            
            if (mobj_Car.Sold)
            {
                _Pen = new Pen(Color.DarkGray, 1);    
                _FillColour = Color.LightGray;
            }
            else
            {
                _Pen = new Pen(Color.Green, 1);    
                _FillColour = Color.LightGreen;
            }
            Common.PaintRoundedRect(o_Graphics, mobj_TitleArea, DisplayRectangle, _Pen, _FillColour);
        }

        private void SetTitleArea()
        {
            // Inset 1 px from the left and 2 px from the top, with 4 px less width and height than
            // the caption area; Height is read at the time of the call, which is construction or a
            // CaptionSpace change.
            mobj_TitleRectangle = new RectangleF(1, 2, mf_CaptionSpace - 4, this.Height - 4);
            mobj_TitleArea = Common.GetRoundedRect(mobj_TitleRectangle, 4);
        }

        /// <summary>
        /// Lists each date, leaving the value blank when its year is 1900 or earlier; the sold date
        /// appears only for sold cars, and unsold cars get a light green tooltip.
        /// </summary>
        private void BuildToolTip()
        {
            o_Tooltip.ToolTipTitle = mobj_Car.Description;
            StringBuilder o_Sb = new StringBuilder();

            if (mobj_Car.DateBuilt.Year > 1900)
            {
                o_Sb.AppendLine("Date Built : " + mobj_Car.DateBuilt.ToShortDateString());
            }
            else
            {
                o_Sb.AppendLine("Date Built : ");
            }

            if (mobj_Car.RegistrationDate.Year > 1900)
            {
                o_Sb.AppendLine("Date Registered : " + mobj_Car.RegistrationDate.ToShortDateString());
            }
            else
            {
                o_Sb.AppendLine("Date Registered : ");
            }

            if (mobj_Car.DatePurchased.Year > 1900)
            {
                o_Sb.AppendLine("Date Purchased : " + mobj_Car.DatePurchased.ToShortDateString());
            }
            else
            {
                o_Sb.AppendLine("Date Purchased : ");
            }

            if (mobj_Car.Sold)
            {
                if (mobj_Car.DateSold.Year > 1900)
                {
                    o_Sb.AppendLine("Date Sold : " + mobj_Car.DateSold.ToShortDateString());
                }
                else
                {
                    o_Sb.AppendLine("Date Sold : ");
                }
            }
            else
            {
                o_Tooltip.BackColor = Color.LightGreen;
            }

            if (mobj_Car.DateScrapped.Year > 1900)
            {
                o_Sb.AppendLine("Date Scrapped : " + mobj_Car.DateScrapped.ToShortDateString());
            }
            else
            {
                o_Sb.AppendLine("Date Scrapped : ");
            }
            // Adds the blank line and the Previous Owners heading once, before the first owner
            // included in the timeline; with no such owner, no heading is written.
            bool b_Opended = false;
            foreach (MyGarage.BO.Owner _Owner in mobj_Owners)
            {
                if (_Owner.IncludeInTimeLine)
                {
                    if (b_Opended == false)
                    {
                        o_Sb.AppendLine("");
                        o_Sb.AppendLine("Previous Owners:");
                        b_Opended = true;
                    }
                    o_Sb.AppendLine(_Owner.ContactName + " From " + _Owner.DateFrom.ToShortDateString() + " to " + _Owner.DateTo.ToShortDateString());
                }
            }


            o_Tooltip.SetToolTip(this, o_Sb.ToString());
        }

        /// <summary>
        /// Raises OnDataChanged with this row as sender; nothing happens when no handler is
        /// attached.
        /// </summary>
        internal void DataHasChanged(DCItems DCItems)
        {
            if (mobj_DataChanged != null)
                mobj_DataChanged(this, DCItems);
        }

        /// <summary>
        /// Backing event; the public OnDataChanged accessors add handlers to it and remove them
        /// from it.
        /// </summary>
        private event OnDataChanged_EventHandler mobj_DataChanged;

        public event OnDataChanged_EventHandler OnDataChanged
        {
            add
            {
                mobj_DataChanged += value;
            }
            remove
            {
                mobj_DataChanged -= value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a Properties context menu item, a tooltip owned by components so
        /// Dispose frees it, and handlers for double click, paint and resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_Properties = new System.Windows.Forms.ToolStripMenuItem();
            this.o_Tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Properties});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(135, 26);
            // 
            // mnu_Properties
            // 
            this.mnu_Properties.Image = MyGarage.Properties.Resources.window_information;
            this.mnu_Properties.Name = "mnu_Properties";
            this.mnu_Properties.Size = new System.Drawing.Size(134, 22);
            this.mnu_Properties.Text = "Properties";
            this.mnu_Properties.Click += new System.EventHandler(this.mnu_Properties_Click);
            // 
            // TableRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "TableRow";
            this.Size = new System.Drawing.Size(624, 33);
            this.Load += new System.EventHandler(this.TableRow_Load);
            this.DoubleClick += new System.EventHandler(this.TableRow_DoubleClick);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TableRow_Paint);
            this.Resize += new System.EventHandler(this.TableRow_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
