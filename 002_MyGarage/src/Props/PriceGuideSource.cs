using System.Drawing;

namespace MyGarage.Props
{
    /// <summary>
    /// Simple class to hold variables for a Price Guide Source, with its three value captions
    /// </summary>
    class PriceGuideSource : BaseProps
    {
        public string Name = "";
        public string ValueCaption1 = "";
        public string ValueCaption2 = "";
        public string ValueCaption3 = "";
        public string ValueDescription1 = "";
        public string ValueDescription2 = "";
        public string ValueDescription3 = "";
        public Color ColourCondition1 = Color.White;
        public Color ColourCondition2 = Color.White;
        public Color ColourCondition3 = Color.White;
        public string Notes = "";
        public Image Picture;
    }
}
