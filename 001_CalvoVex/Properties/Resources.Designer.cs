namespace CalvoVex.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("CalvoVex.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Digit_0
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Digit_0", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Digit_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Digit_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Digit_2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Digit_2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Digit_3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Digit_3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Digit_4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Digit_4", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Digit_5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Digit_5", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Digit_6
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Digit_6", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Digit_7
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Digit_7", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Digit_8
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Digit_8", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Digit_9
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Digit_9", resourceCulture); }
        }

        internal static System.Drawing.Bitmap numberplate_black
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("numberplate_black", resourceCulture); }
        }

        internal static System.Drawing.Bitmap numberplate_white
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("numberplate_white", resourceCulture); }
        }

        internal static System.Drawing.Bitmap numberplate_yellow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("numberplate_yellow", resourceCulture); }
        }

        internal static System.Drawing.Bitmap palette
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("palette", resourceCulture); }
        }

        internal static System.Drawing.Bitmap cut
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cut", resourceCulture); }
        }

        internal static System.Drawing.Bitmap copy
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("copy", resourceCulture); }
        }

        internal static System.Drawing.Bitmap paste
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("paste", resourceCulture); }
        }
    }
}
