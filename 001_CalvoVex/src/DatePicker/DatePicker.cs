/*
 * Wraps the standard date picker so that, when AllowDropDown is false, a left click near the right
 * edge opens a frm_Date dialog instead of the built-in calendar. Any date in January 1900 is shown
 * as a blank field, and the long format returns on focus. Subscribers to ValueChanged are kept in
 * a private delegate and raised by DoDataChanged, both after OnValueChanged and after the dialog
 * returns OK.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CalvoVex.DatePicker
{
	public class DatePicker : DateTimePicker
	{
		 private EventHandler valueChangedHandler;
		
        private bool allowDropDown;

		public event System.EventHandler ValueChanged
		{
			add { valueChangedHandler = (System.EventHandler) System.Delegate.Combine( valueChangedHandler, value ) ; }
			remove { valueChangedHandler = (System.EventHandler) System.Delegate.Remove( valueChangedHandler, value ) ; }
		}

		[DefaultValue(false)]
		public bool AllowDropDown
		{
			get
			{
				return this.allowDropDown;
			}
			set
			{
				this.allowDropDown = value;
			}
		}


		protected override void WndProc( ref Message m )
		{
			// LParam packs the click x in its low word and y in its high word; returning here
			// keeps clicks near the edge from reaching the base control.
			if( !AllowDropDown && m.Msg == 0x0201 /*WM_LBUTTONDOWN*/ ) 
			{
				int iX = LoWord( m.LParam.ToInt32() );
				int iY = HiWord( m.LParam.ToInt32() );
				// With Width 120, a click at x=110 gives 10, which is not over 20, so the dialog
				// opens; a click at x=50 gives 70 and is passed on.
				if (Math.Abs(iX - Width)>20)
				{
					base.WndProc (ref m);
				}
				else
				{
					ShowDateForm();
				}

				return;
			}
			base.WndProc (ref m);
		}

		private int LoWord( int value ) 
		{
			// The Point(int) constructor takes the low-order 16 bits as X.
			return Convert.ToInt16(new Point( value ).X);
		}

		private int HiWord( int value ) 
		{
			return Convert.ToInt16(new Point( value ).Y);
		}

		private void ShowDateForm()
		{
			frm_Date test =new frm_Date();
			test.Location =PointToScreen(new Point(0,0));
			// January 1900 counts as no date, so the dialog starts at the current time instead.
			if (this.Value.Year != 1900 || Value.Month != 1)
			{
			test.Value =Value;
			}
			else
			{
				test.Value =DateTime.Now;
			}
			if (test.ShowDialog()==DialogResult.OK)
			{
				// Setting Value can already run OnValueChanged, which also calls DoDataChanged.
				this.Value =test.Value;
				OnValidated( new EventArgs());
				DoDataChanged();
			}
		}

		protected override void OnValueChanged( EventArgs eventargs)
		{
			UpdateFormat();
			base.OnValueChanged( eventargs );
			DoDataChanged();
		}
		private void UpdateFormat()
		{
			if( Value.Year == 1900 && Value.Month==1)
			{
				Format = DateTimePickerFormat.Custom;
				// A single-space custom format makes the field look empty.
				CustomFormat=" ";
			}
			else
			{
				Format =DateTimePickerFormat.Long;
			}
		}
		protected override void OnEnter( EventArgs e )
		{
			// Shows the real date while the control has focus, even when it would otherwise be
			// blank.
			Format = DateTimePickerFormat.Long;
			base.OnEnter (e);
		}
		protected override void OnLeave( EventArgs e )
		{
			UpdateFormat();
			base.OnLeave (e);
		}
		public override void Refresh()
		{
			UpdateFormat();
			base.Refresh ();
		}
		private void DoDataChanged()
		{

			if (this.valueChangedHandler != null)
			{
				this.valueChangedHandler.Invoke(this, new System.EventArgs());
			}
		}
	}

}
