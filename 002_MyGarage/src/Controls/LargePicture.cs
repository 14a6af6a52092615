/*
 * A borderless, maximized black form holding a zoomed picture box. ShowDialog(Image) puts the
 * image in before showing the form modally. When PicScroll is set, the form listens to that
 * strip's PictureSelected and shows each selected picture's main image. The Left and Right keys
 * step the strip, and the strip's event then changes the picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Controls
{
	/// <summary>
	/// Full-screen view of a picture; with a picture strip, the arrow keys step through the
	/// gallery. Escape or a click closes it.
	/// </summary>
	public class LargePicture : Form
	{
		private System.Windows.Forms.PictureBox pic_Main;
		private Gallery.PictureScroll mobj_PicScroll;

		public LargePicture()
		{
			pic_Main = new System.Windows.Forms.PictureBox();
			pic_Main.Dock = DockStyle.Fill;
			pic_Main.SizeMode = PictureBoxSizeMode.Zoom;
			pic_Main.BackColor = Color.Black;
			pic_Main.Click += delegate { Close(); };
			Controls.Add(pic_Main);
			BackColor = Color.Black;
			FormBorderStyle = FormBorderStyle.None;
			WindowState = FormWindowState.Maximized;
			// KeyPreview makes the form's OnKeyDown receive keys before any child control does.
			KeyPreview = true;
			ShowInTaskbar = false;
			Text = "Picture";
		}

		public Image Picture
		{
			set { pic_Main.Image = value; }
		}

		public Gallery.PictureScroll PicScroll
		{
			set
			{
				// The old strip is unhooked first, so after any number of assignments at most one
				// strip calls this form.
				if (mobj_PicScroll != null) mobj_PicScroll.PictureSelected -= PicScroll_PictureSelected;
				mobj_PicScroll = value;
				if (mobj_PicScroll != null) mobj_PicScroll.PictureSelected += PicScroll_PictureSelected;
			}
		}

		private void PicScroll_PictureSelected(object source, BO.Picture _Picture)
		{
			if (_Picture != null) pic_Main.Image = _Picture.MainImage;
		}

		public DialogResult ShowDialog(Image _Image)
		{
			pic_Main.Image = _Image;
			return ShowDialog();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			switch (e.KeyCode)
			{
				case Keys.Escape: Close(); break;
				case Keys.Left: if (mobj_PicScroll != null) mobj_PicScroll.DoPrev(); break;
				case Keys.Right: if (mobj_PicScroll != null) mobj_PicScroll.DoNext(); break;
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Unhooking the strip's event leaves the strip with no reference to the closed form.
			PicScroll = null;
			base.OnFormClosed(e);
		}
	}
}
