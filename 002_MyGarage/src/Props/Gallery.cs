/*
 * Plain data holder for a picture gallery attached to a parent record, with picture count and
 * notes.
 */
using MyGarage.BO;
namespace MyGarage.Props
{
    class Gallery : BaseProps
    {
        public int ParentID = 0;
        public PARENT_TYPES ParentType = 0;
        public int NumPictures = 0;
        public string Notes = "";
        public string Name = "";
        public string Categories = "";
    }
}
