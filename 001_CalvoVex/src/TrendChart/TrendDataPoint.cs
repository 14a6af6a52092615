/*
 * Holds one chart point: an x value with an optional end x, a y value, a description, a tag, a
 * marker style and the screen position last given to it. Dates are stored as float day counts from
 * DateTime's zero and, when b_IsDate is set, turned back into short dates for display. PaintMarker
 * picks a helper by MarkerType. Each helper draws with a copy of MarkerPen, 3 pixels wide when
 * highlighted, around ScreenPoint, which the caller must set before painting.
 */
using System;
using System.Drawing;
using System.Text;

namespace CalvoVex.TrendChart
{
	public class TrendDataPoint
	{
		public TrendDataPoint()
		{
			
		}


		private float mi_Y_Value=0;
		private	float mi_X_Value=0;
		private float mi_X_ValueTo=0;
		string mstr_Description="";
		string mstr_Tag;
		
		private MarkerTypes mi_MarkerType;
		private PointF mo_ScreenPoint=new PointF(0,0);
		private bool mb_HighLight=false;
		public bool b_IsDate=false;

		public Pen MarkerPen=Pens.Black;

		#region Properties

		public float x_Value
		{
			get{return mi_X_Value;}
			set{ mi_X_Value=value;}
		}
		public float x_ValueTo
		{
			get{return mi_X_ValueTo;}
			set{ mi_X_ValueTo=value;}
		}
		/// <summary>
		/// Returns the larger end; with x 5 and end 0 it gives 5.
		/// </summary>
		internal float x_MaxValue
		{
			
			get
			{
				if (mi_X_ValueTo>mi_X_Value)
				{
					return mi_X_ValueTo;
				}
				else
				{
					return mi_X_Value;
				}
			}
		}
		public float y_Value
		{
			get{return mi_Y_Value;}
			set{ mi_Y_Value=value;}	
		}
		public DateTime x_Date
		{
			set
			{
				// Ticks become whole days as a float. Near 730000 days, a float can only step by
				// 0.0625 day, so most of the time of day is lost.
				TimeSpan _nTimeSpan=new TimeSpan(value.Ticks);
				mi_X_Value=(float)_nTimeSpan.TotalDays;
				this.b_IsDate =true;
			}
		}
		public DateTime x_DateTo
		{
			set
			{
				TimeSpan _nTimeSpan=new TimeSpan(value.Ticks);
				mi_X_ValueTo=(float)_nTimeSpan.TotalDays;
				this.b_IsDate =true;
			}
		}
		public PointF Point
		{
			get
			{
				return new PointF(x_Value,y_Value);
			}
		}
		public PointF EndPoint
		{
			get
			{
				// An end of 0 means none was set, so the line ends 10 units past x; x 3 gives (13,
				// y).
				if (x_ValueTo==0)
				{
					return new PointF(x_Value + 10, y_Value);
				}
				else
				{
					return new PointF(x_ValueTo, y_Value);
				}
			}
		}
		internal PointF ScreenPoint
		{
			get{return mo_ScreenPoint;}
			set{mo_ScreenPoint=value;}
		}
		public string X_Formatted
		{
			get
			{
				if (b_IsDate)
				{
					// Counts forward from DateTime's zero, which undoes the conversion done in
					// x_Date.
					DateTime nDate=new DateTime();
					nDate=nDate.AddDays(mi_X_Value);
					return nDate.ToShortDateString();
				}
				return mi_X_Value.ToString();
			}
		}
		public bool HighLight
		{
			get{return mb_HighLight;}
			set{mb_HighLight = value;}
		}
		public string Description
		{
			get
			{
				if (mstr_Description.Length > 0)
				{
					return mstr_Description;
				}
				else
				{
					// Without a set description, returns the formatted x and the y value on
					// separate lines.
					StringBuilder sb=new StringBuilder();
					sb.AppendLine(X_Formatted);
					sb.AppendLine(y_Value.ToString() );
					return sb.ToString();
				}
			}
			set{mstr_Description=value;}
		}
		/// <summary>
		/// This is a user-defined text attribute which may be used to identify or group related points.
		/// </summary>
		public string Tag
		{
			get{return mstr_Tag;}
			set{mstr_Tag=value;}
		}
		public MarkerTypes MarkerType
		{
			get{return mi_MarkerType;}
			set{mi_MarkerType=value;}
		}

		#endregion
		internal void PaintMarker(Graphics o_Graphics)
		{
			// Drawing errors are written to the console and not passed on to the caller.
			try
			{
				switch(MarkerType)
				{

					case MarkerTypes.CROSS:
						PaintMarkerCross(o_Graphics);
						break;
					case MarkerTypes.FULL_LINE:
						PaintMarkerFullLine(o_Graphics);
						break;
					case MarkerTypes.SHORT_LINE:
						PaintMarkerLine(o_Graphics,10);
						break;
					case MarkerTypes.DIAMOND:
					case MarkerTypes.TRIANGLE:
					case MarkerTypes.SQUARE:
					case MarkerTypes.Circle:
						PaintMarkerShape(o_Graphics);
						break;

				}//End switch

			}
			catch(Exception e)
			{
				Console.Write(e.ToString());
			}

		}//End PaintMarker
	private void PaintMarkerLine(Graphics o_Graphics,int _Height)
		{
		
			// The short line is drawn only when the screen X is positive.
			if (mo_ScreenPoint.X > 0)
			{
				// Width is changed on a copy, so the shared default pen is left as it is.
				Pen o_Pen=(Pen) MarkerPen.Clone();
				if (HighLight)
				{
					o_Pen.Width=3;
				}
				else
				{
					o_Pen.Width=1;
				}
				// With a height of 10, integer division puts 5 pixels above and 5 below the point.
				PointF p1=new PointF(mo_ScreenPoint.X,mo_ScreenPoint.Y - _Height/2);
				PointF p2=new PointF(mo_ScreenPoint.X,mo_ScreenPoint.Y + _Height/2);

				o_Graphics.DrawLine(o_Pen,p1,p2);
			}
		}
		private void PaintMarkerCross(Graphics o_Graphics)
		{
			// Each arm reaches 3 pixels from the point, making a 6 by 6 cross.
			int _TextBorder = 3;
			Pen o_Pen=(Pen) MarkerPen.Clone();
			if (HighLight)
			{
				o_Pen.Width=3;
			}
			else
			{
				o_Pen.Width=1;
			}
			PointF p1=new PointF(mo_ScreenPoint.X - _TextBorder,mo_ScreenPoint.Y - _TextBorder);
			PointF p2=new PointF(mo_ScreenPoint.X + _TextBorder,mo_ScreenPoint.Y + _TextBorder);

			o_Graphics.DrawLine(o_Pen,p1,p2);
			 p1=new PointF(mo_ScreenPoint.X + _TextBorder,mo_ScreenPoint.Y - _TextBorder);
			 p2=new PointF(mo_ScreenPoint.X - _TextBorder,mo_ScreenPoint.Y + _TextBorder);
			o_Graphics.DrawLine(o_Pen,p1,p2);

			o_Pen.Dispose();
		}
		/// <summary>
		/// Outlines a small diamond, triangle, square or circle round the point.
		/// </summary>
		private void PaintMarkerShape(Graphics o_Graphics)
		{
			// Each shape fits in an 8 by 8 box centred on the point.
			int _Size = 4;
			float x = mo_ScreenPoint.X;
			float y = mo_ScreenPoint.Y;
			Pen o_Pen=(Pen) MarkerPen.Clone();
			o_Pen.Width = HighLight ? 3 : 1;
			switch(MarkerType)
			{
				case MarkerTypes.DIAMOND:
					o_Graphics.DrawPolygon(o_Pen, new PointF[]{new PointF(x, y - _Size), new PointF(x + _Size, y), new PointF(x, y + _Size), new PointF(x - _Size, y)});
					break;
				case MarkerTypes.TRIANGLE:
					o_Graphics.DrawPolygon(o_Pen, new PointF[]{new PointF(x, y - _Size), new PointF(x + _Size, y + _Size), new PointF(x - _Size, y + _Size)});
					break;
				case MarkerTypes.SQUARE:
					o_Graphics.DrawRectangle(o_Pen, x - _Size, y - _Size, _Size * 2, _Size * 2);
					break;
				case MarkerTypes.Circle:
					o_Graphics.DrawEllipse(o_Pen, x - _Size, y - _Size, _Size * 2, _Size * 2);
					break;
			}
			o_Pen.Dispose();
		}
		private void PaintMarkerFullLine(Graphics o_Graphics)
		{
			Pen o_Pen=(Pen) MarkerPen.Clone();
			if (this.HighLight)
			{
				o_Pen.Width=3;
			}
			else
			{
				o_Pen.Width=1;
			}
			// Spans the plot height, from TrendBase's origin Y to its top-right Y.
			PointF p1=new PointF(mo_ScreenPoint.X,TrendBase.TrendOrigin.Y);
			PointF p2=new PointF(mo_ScreenPoint.X,TrendBase.TrendTopRight.Y);

			o_Graphics.DrawLine(o_Pen ,p1, p2);

			o_Pen.Dispose();

		}
	}
}
