using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace FIES.Client.Properties
{
    /// <summary>
    /// The pictures of the client's windows (toolbar and grid buttons), read by name from the
    /// resource "FIES.Client.Properties.Resources" of the Fies.Client assembly.
    /// </summary>
    public static class Resources
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager
        {
            get { return resourceManager ?? (resourceManager = new ResourceManager("FIES.Client.Properties.Resources", Assembly.Load("Fies.Client"))); }
        }

        /// <summary>The culture the pictures are read for (null: the current UI culture).</summary>
        public static CultureInfo Culture { get; set; }

        private static Bitmap Get(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        public static Bitmap arrows_left_right { get { return Get("arrows_left_right"); } }
        public static Bitmap arrow_up { get { return Get("arrow_up"); } }
        public static Bitmap symbol_multiplication { get { return Get("symbol_multiplication"); } }
        public static Bitmap comment_reply { get { return Get("comment_reply"); } }
        public static Bitmap Plus__Orange { get { return Get("Plus__Orange"); } }
        public static Bitmap DeleteRed { get { return Get("DeleteRed"); } }
        public static Bitmap arrows3 { get { return Get("arrows3"); } }
        public static Bitmap Magnifier2 { get { return Get("Magnifier2"); } }
        public static Bitmap DocumentPrintPreview { get { return Get("DocumentPrintPreview"); } }
        public static Bitmap calendar_alt { get { return Get("calendar_alt"); } }
    }
}
