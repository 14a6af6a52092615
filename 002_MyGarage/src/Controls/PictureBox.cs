/*
 * Shows one Picture in a titled window: its image, a caption with the picture's short date, and
 * buttons to view it large, edit its properties, copy it, and optionally step through random
 * pictures. Setting Picture stores the object, pushes its image into any open large view and calls
 * Refresh, which redraws the image, caption and button positions. Setting Random to true shows the
 * random buttons and creates a RandomPicture source once. AutoRandom drives tmr_AutoChange, whose
 * ticks call Random_Next, but AutoRandom has no effect until Random is true. UpdateFromDataChanged
 * reloads the shown picture when a matching Picture change arrives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.Properties;
using MyGarage.Controls.Gallery;
using MyGarage.Controls.Component;
using MyGarage.General;
using MyGarage.BO;

namespace MyGarage.Controls {
	internal partial class PictureBox : Window.BaseWindow {
		#region Private Vars
		/// <summary>
		/// Backing value for Random; while false, Random_Next and the AutoRandom setter do nothing.
		/// </summary>
		Boolean b_Random = false;
		/// <summary>
		/// The picture on display; null makes Refresh blank the image and caption, and makes view,
		/// edit and copy do nothing.
		/// </summary>
		private Picture mobj_Picture;
		/// <summary>
		/// Created lazily the first time Random is set to true, and reused after that.
		/// </summary>
		private RandomPicture mobj_Random;
		/// <summary>
		/// Non-null only while ViewPicture has a large view open; the Picture setter and timer
		/// ticks check it before pushing a new image.
		/// </summary>
		private LargePicture mfrm_LargePicture;
        /// <summary>
        /// Handed on to each LargePicture that ViewPicture opens.
        /// </summary>
        public MyGarage.Controls.Gallery.PictureScroll PicScroll;

		#endregion
		// ****************************************************************************
		// *                           Public Vars
		// ****************************************************************************
		public Boolean SoftwareRegisterd = true;
	
		// ****************************************************************************
		// *                           Control Specific
		// ****************************************************************************		
		public PictureBox() {
			InitializeComponent();
		}
		public Picture Picture {
			set {
				mobj_Picture = value;
				if (mfrm_LargePicture != null) {
					mfrm_LargePicture.Picture = mobj_Picture.MainImage;
				}
				Refresh();
			}
		}
		
		public override void  Refresh() {
			if (mobj_Picture != null) {
				//------------------------------------------
				// Show Image Caption
				//------------------------------------------
				try {
					pic_Main.Image = mobj_Picture.MainImage;
				} catch (Exception err) {
					MessageBox.Show(err.Message , "Error Displaying Picture", MessageBoxButtons.OK);
				}
				// The caption label is visible only when ShowTitleBar is false.
				lbl_Caption.Visible = !ShowTitleBar;
				// Caption text plus two spaces and the date in parentheses, in the current
				// culture's short date format.
				Caption = mobj_Picture.Caption + "  (" + mobj_Picture.ImageDate.ToShortDateString() + ")";
				lbl_Caption.Text = Caption;
				
				// Re-applies the current timer state so that the icon, tooltip and interval match
				// the options; this returns at once when Random is false.
				AutoRandom = AutoRandom;
			} else {
				pic_Main.Image = null;
				lbl_Caption.Text ="";
				Caption = "";
			}
            // The buttons sit at top 3 when the title bar is shown and at top 8 when it is hidden.
            if (ShowTitleBar)
            {
                cmd_View.Top = 3;
                cmd_Edit.Top = 3;
            }
            else
            {
                cmd_View.Top = 8;
                cmd_Edit.Top = 8;
            }
		    base.Refresh();
		}
		
		public Boolean Random {
			get {
				return b_Random;
			}
			
			set {
				b_Random = value;
				cmd_Random.Visible = b_Random;
				cmd_StartStop.Visible = b_Random;
				
				if (b_Random) {
					// Only the first switch into random mode restores the saved AutoRandomPicture
					// setting; later switches keep the current timer state.
					if (mobj_Random == null) {
						mobj_Random = new General.RandomPicture();
						AutoRandom = Properties.Settings.Default.AutoRandomPicture;
					}
				}
			}
		}
		
		public void Random_Next(){
			if (b_Random) {
				// Goes through the Picture setter, so any open large view and the caption update
				// too.
				Picture = mobj_Random.PictureObject;
			}
		}
		
		private void PictureBox_Load(System.Object sender, System.EventArgs e) {
			
		}
		
		private void cmd_View_Click(System.Object sender, System.EventArgs e) {
			ViewPicture();
		}
		
		private void cmd_Random_Click(Object sender, EventArgs e) {
			Random_Next();
		}
		
		private void cmd_Edit_Click(System.Object sender, System.EventArgs e) {
			if (mobj_Picture != null) {
				// Whatever Common.DoObjectProperties returns for this picture is passed straight
				// to DataHasChanged.
				DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_PICTURE, mobj_Picture));
			}
		}
		
		public void ViewPicture() {
			if (mobj_Picture != null) {
				// A new LargePicture is built on every call, and it gets the shared PicScroll
				// before it is shown.
				mfrm_LargePicture = new LargePicture();
				mfrm_LargePicture.PicScroll = PicScroll;
                mfrm_LargePicture.ShowDialog(mobj_Picture.MainImage);
				// The field is cleared once the dialog closes, so later picture changes and timer
				// ticks skip the disposed form.
				mfrm_LargePicture.Dispose();
				mfrm_LargePicture = null;
			}
		}
		
		private void pic_Main_DoubleClick(object sender, System.EventArgs e) {
			ViewPicture();
		}
		
		private void cmd_Copy_Click(System.Object sender, System.EventArgs e) {
			if (mobj_Picture != null) {
				System.Windows.Forms.Clipboard.SetImage(mobj_Picture.MainImage);
			}
		}

        private void cmd_StartStop_Click(Object sender, EventArgs e)
        {
            AutoRandom = !AutoRandom;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Random_Next();
            // Runs after Random_Next has replaced the picture, so an open large view shows the new
            // image.
            if (mfrm_LargePicture != null)
            {
                mfrm_LargePicture.Picture = mobj_Picture.MainImage;
            }
        }

        public Boolean AutoRandom
        {
            get
            {
                return tmr_AutoChange.Enabled;
            }
            set
            {
                // Without random mode the timer can't be started or stopped, and the icon and
                // setting stay unchanged.
                if (Random == false)
                {
                    return;
                }
                tmr_AutoChange.Enabled = value;
                if (value)
                {
                    cmd_StartStop.IconIndex = 20;
                    cmd_StartStop.ToolTipText = "Stop Auto Random Picture";
                    // The option is in seconds, so a value of 30 gives 30000 ms; the designer's
                    // default is 60000.
                    tmr_AutoChange.Interval = MyGarage.Properties.Options.Default.Pictures_RandomInterval * 1000;
                }
                else
                {
                    cmd_StartStop.IconIndex = 21;
                    cmd_StartStop.ToolTipText = "Display a new random picture after a time period";
                }
                // Saved so that the next switch into random mode restores this state.
                MyGarage.Properties.Settings.Default.AutoRandomPicture = value;
            }
        }

        public override void UpdateFromDataChanged(MyGarage.DataChanged.DCItems DCItems)
        {
            Boolean exit = false;
            // Determine if we need to reresesh the data//
            foreach (MyGarage.DataChanged.DCItem item in DCItems)
            {
                MyGarage.DataChanged.DataChangeTypes _type = item.ChangeType;
                switch (_type)
                {
                    case MyGarage.DataChanged.DataChangeTypes.Picture:          // Picture has been changed
                        if (mobj_Picture != null && item.ChangeID == mobj_Picture.ID)
                        {
                            mobj_Picture.Load(item.ChangeID);
                            this.Refresh();
                            exit = true;
                        }
                        break;
                }
                if (exit)
                {
                    break;
                }
            }
        }
	}
}
