/*
 * Setting Gallery loads the gallery's pictures, then rebuilds the strip with one square
 * ThumbPicture per picture and activates the first. Apart from the reset to -1 on each rebuild,
 * only Activate changes the active index. It ignores indexes out of range, marks just the chosen
 * thumbnail active, scrolls it into view and raises PictureSelected with its picture. Each
 * thumbnail's OnDataChanged is passed on as this control's own. Refresh also rebuilds, so the
 * first picture becomes active again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Controls.Gallery
{
	/// <summary>
	/// A strip of the gallery's thumbnails, across or down, with one active picture; clicking a
	/// thumbnail or stepping First/Prev/Next/End makes it active and raises PictureSelected.
	/// </summary>
	public class PictureScroll : UserControl
	{
		public event PictureSelectedEventHandler PictureSelected;
		public event Window.OnDataChanged_EventHandler OnDataChanged;

		private FlowLayoutPanel pnl_Thumbs;
		private BO.Gallery mobj_Gallery;
		private Orientations m_Orientation = Orientations.Horizontal;
		/// <summary>
		/// The index is -1 while the strip is empty; ActivePictureIndex then reports 0.
		/// </summary>
		private int mi_Active = -1;

		public PictureScroll()
		{
			pnl_Thumbs = new FlowLayoutPanel();
			pnl_Thumbs.Dock = DockStyle.Fill;
			pnl_Thumbs.AutoScroll = true;
			pnl_Thumbs.WrapContents = false;
			Controls.Add(pnl_Thumbs);
		}

		public BO.Gallery Gallery
		{
			set
			{
				mobj_Gallery = value;
				// The strip shows the gallery's stored pictures, new ones and the new order too.
				if (value != null) value.Pictures.Load(value.ID);
				LoadThumbs();
			}
		}

		public Orientations Orientation
		{
			get { return m_Orientation; }
			set
			{
				m_Orientation = value;
				pnl_Thumbs.FlowDirection = value == Orientations.Horizontal ? FlowDirection.LeftToRight : FlowDirection.TopDown;
			}
		}

		public int ActivePictureIndex
		{
			get { return mi_Active < 0 ? 0 : mi_Active; }
		}

		public bool AtHome
		{
			get { return mi_Active <= 0; }
		}

		public bool AtEnd
		{
			// With no thumbnails, -1 >= -1 holds, so an empty strip counts as being at the end,
			// and by AtHome at home as well.
			get { return mi_Active >= pnl_Thumbs.Controls.Count - 1; }
		}

		public void DoFirst() { Activate(0); }
		/// <summary>
		/// Steps past either end are dropped by Activate's range check, so DoPrev at index 0 does
		/// nothing.
		/// </summary>
		public void DoPrev() { Activate(mi_Active - 1); }
		public void DoNext() { Activate(mi_Active + 1); }
		public void DoEnd() { Activate(pnl_Thumbs.Controls.Count - 1); }

		public override void Refresh()
		{
			LoadThumbs();
			base.Refresh();
		}

		private void LoadThumbs()
		{
			pnl_Thumbs.Controls.Clear();
			mi_Active = -1;
			if (mobj_Gallery == null) return;
			// Thumbnails are square and 25 pixels smaller than the strip's height (across) or
			// width (down), but never under 40. A strip 100 high gives 75-pixel thumbnails; one 50
			// high gives 40.
			int i_Size = Math.Max(40, (m_Orientation == Orientations.Horizontal ? Height : Width) - 25);
			foreach (BO.Picture o_Picture in mobj_Gallery.Pictures)
			{
				ThumbPicture o_Thumb = new ThumbPicture();
				o_Thumb.Size = new Size(i_Size, i_Size);
				o_Thumb.Picture = o_Picture;
				o_Thumb.Click += new EventHandler(Thumb_Click);
				o_Thumb.OnDataChanged += new Window.OnDataChanged_EventHandler(Thumb_OnDataChanged);
				pnl_Thumbs.Controls.Add(o_Thumb);
			}
			// PictureSelected is raised for the first picture after every rebuild that has
			// pictures.
			if (pnl_Thumbs.Controls.Count > 0)
				Activate(0);
		}

		private void Thumb_Click(object sender, EventArgs e)
		{
			Activate(pnl_Thumbs.Controls.IndexOf((Control)sender));
		}

		private void Thumb_OnDataChanged(object source, DataChanged.DCItems DCItems)
		{
			if (OnDataChanged != null) OnDataChanged(this, DCItems);
		}

		private void Activate(int i_Index)
		{
			if (i_Index < 0 || i_Index >= pnl_Thumbs.Controls.Count) return;
			mi_Active = i_Index;
			for (int i = 0; i < pnl_Thumbs.Controls.Count; i++)
				((ThumbPicture)pnl_Thumbs.Controls[i]).Active = (i == i_Index);
			pnl_Thumbs.ScrollControlIntoView(pnl_Thumbs.Controls[i_Index]);
			if (PictureSelected != null)
				PictureSelected(this, ((ThumbPicture)pnl_Thumbs.Controls[i_Index]).Picture);
		}
	}
}
