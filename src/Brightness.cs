/*
 * Adds the same offset to every pixel's red, green and blue through a GDI+ colour matrix, drawing
 * the source onto a new bitmap of the same size; alpha is left unchanged.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace _050Plus
{
    /// <summary>
    /// Lightens (positive amount) or darkens (negative amount) an image; returns a new image.
    /// </summary>
    public static class Brightness
    {
        public static Image AdjustBrightness(Image img, int amount)
        {
            Bitmap result = new Bitmap(img.Width, img.Height);
            // The matrix works in 0..1 units, so amount is scaled by 255: amount 51 gives f = 0.2,
            // which adds 51 to each 0-255 channel, and GDI+ clamps the results at both ends.
            float f = amount / 255f;
            ColorMatrix matrix = new ColorMatrix(new float[][] {
                new float[] { 1, 0, 0, 0, 0 },
                new float[] { 0, 1, 0, 0, 0 },
                new float[] { 0, 0, 1, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { f, f, f, 0, 1 } });
            using (ImageAttributes attributes = new ImageAttributes())
            using (Graphics g = Graphics.FromImage(result))
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }
}
