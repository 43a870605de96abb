namespace ObroBex.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>The program's images (Properties/Resources.resx).</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("ObroBex.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap notes_icon { get { return (Bitmap)ResourceManager.GetObject("notes_icon", Culture); } }

        internal static Bitmap board_icon { get { return (Bitmap)ResourceManager.GetObject("board_icon", Culture); } }

        internal static Bitmap Ok_icon { get { return (Bitmap)ResourceManager.GetObject("Ok_icon", Culture); } }

        internal static Bitmap Help_icon { get { return (Bitmap)ResourceManager.GetObject("Help_icon", Culture); } }
    }
}
