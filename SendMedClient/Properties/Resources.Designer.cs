namespace SendMedClient.Properties
{
    using System.Drawing;

    /// <summary>
    /// Immagini e icona di Properties/Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly System.Resources.ResourceManager resourceMan =
            new System.Resources.ResourceManager("SendMedClient.Properties.Resources", typeof(Resources).Assembly);

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)resourceMan.GetObject(name);
        }

        internal static Icon icona { get { return (Icon)resourceMan.GetObject("icona"); } }
        internal static Bitmap abstract_background_green { get { return GetBitmap("abstract_background_green"); } }
        internal static Bitmap Acrobat { get { return GetBitmap("Acrobat"); } }
        internal static Bitmap Chiudi { get { return GetBitmap("Chiudi"); } }
        internal static Bitmap Config { get { return GetBitmap("Config"); } }
        internal static Bitmap DB { get { return GetBitmap("DB"); } }
        internal static Bitmap Delete_icon { get { return GetBitmap("Delete_icon"); } }
        internal static Bitmap Erase { get { return GetBitmap("Erase"); } }
        internal static Bitmap Error { get { return GetBitmap("Error"); } }
        internal static Bitmap Key { get { return GetBitmap("Key"); } }
        internal static Bitmap Medical_info { get { return GetBitmap("Medical_info"); } }
        internal static Bitmap Money { get { return GetBitmap("Money"); } }
        internal static Bitmap Net { get { return GetBitmap("Net"); } }
        internal static Bitmap OK { get { return GetBitmap("OK"); } }
        internal static Bitmap print_icon { get { return GetBitmap("print_icon"); } }
        internal static Bitmap Security_Warning { get { return GetBitmap("Security_Warning"); } }
        internal static Bitmap Send { get { return GetBitmap("Send"); } }
        internal static Bitmap SimPen { get { return GetBitmap("SimPen"); } }
        internal static Bitmap Start { get { return GetBitmap("Start"); } }
        internal static Bitmap Test1 { get { return GetBitmap("Test1"); } }
        internal static Bitmap Zoom_icon { get { return GetBitmap("Zoom_icon"); } }
    }
}
