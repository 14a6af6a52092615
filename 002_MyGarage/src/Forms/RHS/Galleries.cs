/*
 * Right-hand panel that shows the galleries in a list control: when the form loads it sets the
 * gallery filter from saved settings, loads the galleries and gives them to the list. Changes made
 * in the list are sent up to the main form, and change notices coming back either reload the
 * galleries or are passed on to the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MyGarageProp = MyGarage.Properties;

namespace MyGarage.Forms.RHS
{
	class Galleries : RHSPanel
	{
		private IContainer components;
		private MyGarage.Controls.Gallery.GalleryListWindow uc_GalleryList;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.uc_GalleryList = new MyGarage.Controls.Gallery.GalleryListWindow();
			this.SuspendLayout();
			// 
			// uc_GalleryList
			// 
			this.uc_GalleryList.BackColor = Color.Transparent;
			this.uc_GalleryList.Caption = "Galleries";
			this.uc_GalleryList.Dock = DockStyle.Fill;
			this.uc_GalleryList.Galleries = null;
			this.uc_GalleryList.IconImage = null;
			this.uc_GalleryList.Location = new Point(0, 0);
			this.uc_GalleryList.Name = "uc_GalleryList";
			this.uc_GalleryList.Padding = new Padding(4, 32, 4, 8);
			this.uc_GalleryList.ShowTitleBar = true;
			this.uc_GalleryList.Size = new Size(292, 266);
			this.uc_GalleryList.TabIndex = 0;
			this.uc_GalleryList.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.Control_OnDataChanged);
			// 
			// Galleries
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(292, 266);
			this.Controls.Add(this.uc_GalleryList);
			this.Name = "Galleries";
			this.Text = "Galleries";
			this.Load += new EventHandler(this.Galleries_Load);
			this.ResumeLayout(false);
		}

		public Galleries(FormSet _Parent)
		{
			// FormSet is assigned before the controls are built and their events wired.
			this.FormSet = _Parent;
			InitializeComponent();
		}

		private MyGarage.BO.Galleries mobj_Galleries = new MyGarage.BO.Galleries();

		public MyGarage.BO.Galleries BOGalleries
		{
			get { return mobj_Galleries; }
			set 
			{ 
				mobj_Galleries = value;
				// The list control gets the new object too, so it never keeps showing the old one.
				uc_GalleryList.Galleries = mobj_Galleries;
			}
		}

		public override void Refresh()
		{
 			base.Refresh();
			uc_GalleryList.Refresh();
		}

		private void Galleries_Load(object sender, EventArgs e)
		{
			// The filter is set from saved settings ahead of the load.
			mobj_Galleries.Filter.Load(MyGarageProp.Settings.Default.Filter_Galleries);
			LoadData();
		}

		private void LoadData()
		{
			mobj_Galleries.Load();
			uc_GalleryList.Galleries = mobj_Galleries;
		}

		private void Control_OnDataChanged(object source, MyGarage.DataChanged.DCItems DCItems)
		{
			// Changes are not handled here but passed to the main form.
			this.FormSet.MainForm.DataChanged(DCItems);
		}

		public override void DataChanged(MyGarage.DataChanged.DCItems DCItems)
		{
			// A new or deleted gallery reloads the galleries, and the list it already holds shows
			// them again; other changes go straight to the list control.
			foreach (MyGarage.DataChanged.DCItem oItem in DCItems)
				if (oItem.ChangeType == MyGarage.DataChanged.DataChangeTypes.Gallery && (oItem.IsNew || oItem.IsDeleted))
				{
					mobj_Galleries.Load();
					uc_GalleryList.Refresh();
					// One reload covers the whole batch, so the rest of the items are not checked
					// or sent to the list.
					return;
				}
			uc_GalleryList.UpdateFromDataChange(DCItems);
		}
	}
}
