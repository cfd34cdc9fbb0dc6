/*
 * Converts a WPF bitmap to a 16×16 System.Drawing icon by encoding it as PNG in memory and reading
 * it back as a GDI+ bitmap.
 */
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;

namespace BrideTor.Utilities
{
    public static class ImageUtils
    {
        /// <summary>
        /// Draws the image at 16×16 pixels and returns it as a System.Drawing icon.
        /// </summary>
        public static Icon ToIcon16(this BitmapSource image)
        {
            using (var stream = new MemoryStream())
            {
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(image));
                encoder.Save(stream);
                // Rewind so the Bitmap constructor reads the PNG from its start.
                stream.Position = 0;

                using (var source = new Bitmap(stream))
                using (var bitmap = new Bitmap(source, new Size(16, 16)))
                {
                    return Icon.FromHandle(bitmap.GetHicon());
                }
            }
        }
    }
}
