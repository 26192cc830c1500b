/*
 * Returns a grayscale copy, leaving the input untouched, by setting every pixel to the integer
 * mean of its red, green and blue.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace VELLENO.Common
{
    /// <summary>
    /// 图片处理函数
    /// </summary>
    public class ImageProcess
    {
        public static System.Drawing.Image ForceBlackWhite(System.Drawing.Image img)
        {
            Bitmap b = new Bitmap(img);
            for (int i = 0; i < b.Width; i++)
            {
                for (int j = 0; j < b.Height; j++)
                {
                    Color c = b.GetPixel(i, j);
                    // Example: (200, 100, 1) gives 301 / 3 = 100; alpha is dropped, so output is
                    // opaque.
                    int M = (c.R + c.G + c.B) / 3;
                    b.SetPixel(i, j, Color.FromArgb(M, M, M)); 
                }
            }
            return b;
        }
    }
}
