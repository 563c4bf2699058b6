namespace BrireLor.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the images of Resources.resx (blank placeholders).
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                    _resourceManager = new ResourceManager("BrireLor.Properties.Resources", typeof(Resources).Assembly);
                return _resourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        private static Bitmap image(string inName)
        {
            return (Bitmap)ResourceManager.GetObject(inName, Culture);
        }

        internal static Bitmap CalendarCmd { get { return image("CalendarCmd"); } }
        internal static Bitmap up { get { return image("up"); } }
        internal static Bitmap down { get { return image("down"); } }
        internal static Bitmap arrowDown { get { return image("arrowDown"); } }
        internal static Bitmap arrowUp { get { return image("arrowUp"); } }
        internal static Bitmap error01 { get { return image("error01"); } }
        internal static Bitmap info01 { get { return image("info01"); } }
        internal static Bitmap question01 { get { return image("question01"); } }
        internal static Bitmap warning01 { get { return image("warning01"); } }
    }
}
