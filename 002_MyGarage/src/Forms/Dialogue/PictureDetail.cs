/*
 * Shows one picture record for editing, with a preview and a button that reads a new image from
 * disk. The preview starts from the saved thumbnail. A file picked with the button, or an image
 * given through NewImage, is held in mimg_New and replaces the record's main image only when
 * WriteFields runs on Save. The caption, date, random-picture flag, file-link flag and notes are
 * copied back at the same time, and Saved or Deleted then notes the change in ChangedData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.DataChanged;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Edits a picture: the image (chosen from a file), its caption, date and notes, and whether
    /// the random picture may show it.
    /// </summary>
    class PictureDetail : PropsForm
    {
        private System.Windows.Forms.PictureBox pic_Image;
        private TextBox txt_Caption;
        private CalvoVex.DatePicker.DatePicker dt_Date;
        private CheckBox chk_ExcludeRandom;
        private CheckBox chk_LinkToFile;
        private TextBox txt_Notes;
        /// <summary>
        /// Stays null until an image is chosen. While it is null, saving keeps the picture's
        /// current main image.
        /// </summary>
        private Image mimg_New;

        private BO.Picture mobj_Picture
        {
            get { return (BO.Picture)mobj_BO; }
            set { BO_Object = value; }
        }

        public PictureDetail()
        {
            Text = "Picture";
        }

        public DialogResult ShowDialog(int i_ID)
        {
            BO.Picture oPicture = new BO.Picture();
            if (i_ID > 0) oPicture.Load(i_ID);
            return ShowDialog(oPicture);
        }

        internal DialogResult ShowDialog(BO.Picture _Picture)
        {
            mobj_Picture = _Picture;
            pic_Image = AddField("Picture", new System.Windows.Forms.PictureBox { Height = 120, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle });
            // A new picture has no thumbnail to show, so its preview stays empty until a file is
            // chosen.
            if (!_Picture.IsNew) pic_Image.Image = _Picture.Thumbnail;
            Button cmd_Choose = AddField("", new Button { Text = "Choose a picture file..." });
            cmd_Choose.Click += new EventHandler(cmd_Choose_Click);
            txt_Caption = AddText("Caption", _Picture.Caption);
            dt_Date = AddDate("Date", _Picture.ImageDate);
            chk_ExcludeRandom = AddCheck("Not in the random picture", _Picture.ExcludeRandom);
            chk_LinkToFile = AddCheck("Keep the image in a file", _Picture.LinkToFile);
            txt_Notes = AddNotes("Notes", _Picture.Notes);
            b_Loaded = true;
            return ShowDialog();
        }

        /// <summary>
        /// The image the picture gets when saved.
        /// </summary>
        public Image NewImage
        {
            // The setter also updates the preview box, which exists only after
            // ShowDialog(BO.Picture) has built the fields.
            set { mimg_New = value; pic_Image.Image = value; }
        }

        private void cmd_Choose_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif|All files|*.*" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    // If the file cannot be read as an image, the catch below reports it and the
                    // earlier choice stays in place.
                    NewImage = new Bitmap(dlg.FileName);
                    // A blank caption is filled from the file name, so "engine bay.jpg" gives
                    // "engine bay"; a caption already typed is kept.
                    if (txt_Caption.Text == "") txt_Caption.Text = System.IO.Path.GetFileNameWithoutExtension(dlg.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Error reading " + dlg.FileName + " : " + ex.Message);
                }
            }
        }

        protected override void WriteFields()
        {
            mobj_Picture.LinkToFile = chk_LinkToFile.Checked;
            if (mimg_New != null)
                mobj_Picture.MainImage = mimg_New;
            // Reading the image (loading it for a saved picture) checks that there is one.
            bool b_HasImage = mobj_Picture.MainImage != null;
            mobj_Picture.Caption = txt_Caption.Text;
            mobj_Picture.ImageDate = dt_Date.Value;
            mobj_Picture.ExcludeRandom = chk_ExcludeRandom.Checked;
            mobj_Picture.Notes = txt_Notes.Text;
        }

        protected override void Saved(bool IsNew)
        {
            // The last argument marks this as a save rather than a delete, and IsNew tells
            // listeners whether the picture was just created.
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Picture, mobj_Picture.ID, mobj_Picture, IsNew, false));
        }

        protected override void Deleted(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Picture, mobj_Picture.ID, mobj_Picture, IsNew, true));
        }
    }
}
