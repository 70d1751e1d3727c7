namespace pelteLin.Properties
{
    /// <summary>
    /// The images of Resources.resx by name. An image the .resx does not hold comes back null, a
    /// blank.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan = new global::System.Resources.ResourceManager("pelteLin.Properties.Resources", typeof(Resources).Assembly);

        internal static global::System.Drawing.Bitmap text_SMS_settings
        {
            get { return (global::System.Drawing.Bitmap)resourceMan.GetObject("text_SMS_settings"); }
        }

        internal static global::System.Drawing.Bitmap Backup
        {
            get { return (global::System.Drawing.Bitmap)resourceMan.GetObject("Backup"); }
        }

        internal static global::System.Drawing.Bitmap parallel
        {
            get { return (global::System.Drawing.Bitmap)resourceMan.GetObject("parallel"); }
        }

        internal static global::System.Drawing.Bitmap reports
        {
            get { return (global::System.Drawing.Bitmap)resourceMan.GetObject("reports"); }
        }
    }
}
