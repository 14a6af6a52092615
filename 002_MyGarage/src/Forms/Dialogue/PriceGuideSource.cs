/*
 * Shows one price guide source for editing: its name, a caption, description and line colour for
 * each of its three values, a picture and notes. ShowDialog(int) loads the source or starts a new
 * one, ShowDialog(BO.PriceGuideSource) builds a row for each field, and WriteFields copies every
 * control back into the source when Save is pressed. Nothing reaches the source before that call,
 * so Cancel leaves it as loaded. Saved and Deleted then note the change in ChangedData.
 */
using System;
using System.Windows.Forms;
using MyGarage.DataChanged;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Edits a price guide source: its name, the captions and descriptions of its three values,
    /// and notes.
    /// </summary>
    class PriceGuideSource : PropsForm
    {
        private TextBox txt_Name;
        private TextBox txt_ValueCaption1;
        private TextBox txt_ValueCaption2;
        private TextBox txt_ValueCaption3;
        private TextBox txt_ValueDescription1;
        private TextBox txt_ValueDescription2;
        private TextBox txt_ValueDescription3;
        private TextBox txt_Notes;
        private CalvoVex.LineColourSelection uc_Colour1;
        private CalvoVex.LineColourSelection uc_Colour2;
        private CalvoVex.LineColourSelection uc_Colour3;
        private PictureBox pic_Picture;

        private BO.PriceGuideSource mobj_Source
        {
            get { return (BO.PriceGuideSource)mobj_BO; }
            set { BO_Object = value; }
        }

        public PriceGuideSource()
        {
            Text = "Price Guide Source";
        }

        public DialogResult ShowDialog(int i_ID)
        {
            BO.PriceGuideSource oSource = new BO.PriceGuideSource();
            if (i_ID > 0) oSource.Load(i_ID);
            return ShowDialog(oSource);
        }

        internal DialogResult ShowDialog(BO.PriceGuideSource _Source)
        {
            mobj_Source = _Source;
            txt_Name = AddText("Name", _Source.Name);
            txt_ValueCaption1 = AddText("Value 1 caption", _Source.ValueCaption1);
            txt_ValueCaption2 = AddText("Value 2 caption", _Source.ValueCaption2);
            txt_ValueCaption3 = AddText("Value 3 caption", _Source.ValueCaption3);
            txt_ValueDescription1 = AddText("Value 1 description", _Source.ValueDescription1);
            txt_ValueDescription2 = AddText("Value 2 description", _Source.ValueDescription2);
            txt_ValueDescription3 = AddText("Value 3 description", _Source.ValueDescription3);
            // Each colour row starts at the source's stored colour for that value and is read back
            // from the same control on save.
            uc_Colour1 = AddField("Value 1 colour", new CalvoVex.LineColourSelection { Color = _Source.ColourCondition1 });
            uc_Colour2 = AddField("Value 2 colour", new CalvoVex.LineColourSelection { Color = _Source.ColourCondition2 });
            uc_Colour3 = AddField("Value 3 colour", new CalvoVex.LineColourSelection { Color = _Source.ColourCondition3 });
            // The box starts with the stored picture and is the only place the picture is kept
            // while editing. Whatever it shows on Save, old or new, becomes the source's picture.
            pic_Picture = AddField("Picture", new PictureBox { Height = 90, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, Image = _Source.Picture });
            // The chosen file only replaces the preview image; it goes into the source when
            // WriteFields copies pic_Picture.Image. Cancelling the file dialog leaves the preview
            // as it was.
            AddField("", new Button { Text = "Choose a picture file..." }).Click += delegate
            {
                using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif|All files|*.*" })
                    if (dlg.ShowDialog(this) == DialogResult.OK) pic_Picture.Image = new System.Drawing.Bitmap(dlg.FileName);
            };
            txt_Notes = AddNotes("Notes", _Source.Notes);
            b_Loaded = true;
            return ShowDialog();
        }

        protected override void WriteFields()
        {
            mobj_Source.Name = txt_Name.Text;
            mobj_Source.ValueCaption1 = txt_ValueCaption1.Text;
            mobj_Source.ValueCaption2 = txt_ValueCaption2.Text;
            mobj_Source.ValueCaption3 = txt_ValueCaption3.Text;
            mobj_Source.ValueDescription1 = txt_ValueDescription1.Text;
            mobj_Source.ValueDescription2 = txt_ValueDescription2.Text;
            mobj_Source.ValueDescription3 = txt_ValueDescription3.Text;
            mobj_Source.Notes = txt_Notes.Text;
            mobj_Source.ColourCondition1 = uc_Colour1.Color;
            mobj_Source.ColourCondition2 = uc_Colour2.Color;
            mobj_Source.ColourCondition3 = uc_Colour3.Color;
            // If the source had no picture and none was chosen, the box's Image is null and null
            // is written back.
            mobj_Source.Picture = pic_Picture.Image;
        }

        protected override void Saved(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.PriceGuideSource, mobj_Source.ID, mobj_Source, IsNew, false));
        }

        protected override void Deleted(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.PriceGuideSource, mobj_Source.ID, mobj_Source, IsNew, true));
        }
    }
}
