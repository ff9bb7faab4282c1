using System.Drawing;
using System.Globalization;
using System.Resources;

namespace id.go.torlator.sidik.Properties
{
    /// <summary>
    /// The program's images in Properties/Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        /// <summary>
        /// Created on first use, then reused.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            _resourceManager ??= new ResourceManager("id.go.torlator.sidik.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Null uses the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Null when the resource is missing.
        /// </summary>
        internal static Bitmap user => (Bitmap)ResourceManager.GetObject("user", Culture);

        internal static Bitmap user2 => (Bitmap)ResourceManager.GetObject("user2", Culture);
    }
}
