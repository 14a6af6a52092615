/*
 * Data holder for one picture: images, caption, notes, date, owning parent ID and type, and flags;
 * a new instance has empty text, the current time and sequence 0.
 */
using System;

namespace MyGarage.Props
{
    class Pictures : BaseProps
    {
        public Pictures() :base() { }
        public System.Drawing.Image MainImage;
        public System.Drawing.Image Thumbnail;

        public string Caption = "";
        public string Notes = "";
        public DateTime ImageDate = DateTime.Now;
        public int ParentID;
        public MyGarage.PARENT_TYPES ParentType;
        public bool LinkToFile = true;
        public bool ExcludeRandom = false;
        public int Sequence = 0;
    }
}
