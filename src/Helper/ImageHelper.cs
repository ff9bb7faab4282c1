using id.go.torlator.sidik.Properties;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace id.go.torlator.sidik.Helper
{
    internal class ImageHelper
    {
        /// <summary>
        /// Icons for the file lists, in this order: 0 PDF, 1 Excel, 2 Word, 3 image.
        /// </summary>
        public ImageList ListViewIcon()
        {
            // The 32-bit depth keeps the transparency around the drawn icons.
            var list = new ImageList { ImageSize = new Size(48, 48), ColorDepth = ColorDepth.Depth32Bit };
            // The order of these adds fixes the index each file type uses.
            list.Images.Add(FileIcon("PDF", Color.Firebrick));
            list.Images.Add(FileIcon("XLS", Color.SeaGreen));
            list.Images.Add(FileIcon("DOC", Color.RoyalBlue));
            list.Images.Add(FileIcon("IMG", Color.DarkOrange));
            return list;
        }

        private static Image FileIcon(string text, Color color)
        {
            var bmp = new Bitmap(48, 48);
            using (var g = Graphics.FromImage(bmp))
            using (var brush = new SolidBrush(color))
            using (var font = new Font("Segoe UI", 10F, FontStyle.Bold))
            {
                // A 36×44 box inset 6 by 2 inside the 48×48 image.
                g.FillRectangle(brush, 6, 2, 36, 44);
                TextRenderer.DrawText(g, text, font, new Rectangle(6, 2, 36, 44), Color.White);
            }
            return bmp;
        }

        /// <summary>
        /// The picture held in bytes, or the default user picture when there is none.
        /// </summary>
        public Image BytesToImage(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return Resources.user;
            try
            {
                using (var ms = new MemoryStream(bytes))
                    return new Bitmap(Image.FromStream(ms));
            }
            catch (System.ArgumentException)
            {
                // Bytes that are not a picture fall back to the default picture.
                return Resources.user;
            }
        }
    }
}
