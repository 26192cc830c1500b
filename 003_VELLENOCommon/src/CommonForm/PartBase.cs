/*
 * Holds one bitmap piece of the custom window frame: its position and size in form pixels, which
 * NewBaseForm.Calculate sets, and the bitmap that fills it.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace VELLENO.Common.CommonForm
{
    class PartBase
    {
        int _x;
        int _y;
        int _width;
        int _height;
        Bitmap _backgroundBitmap;

        public int X
        {
            get { return this._x; }
            set { this._x = value; }
        }

        public int Y
        {
            get { return this._y; }
            set { this._y = value; }
        }

        public int Width
        {
            get { return this._width; }
            set { this._width = value; }
        }

        public int Height
        {
            get { return this._height; }
            set { this._height = value; }
        }

        public Bitmap BackgroundBitmap
        {
            get { return this._backgroundBitmap; }
            set { this._backgroundBitmap = value; }
        }

        public Rectangle Rectangle
        {
            get { return new Rectangle(this.X, this.Y, this.Width, this.Height); }
        }

        /// <summary>
        /// With attributes, the source rectangle is the part's own Width by Height, read from the
        /// bitmap's top-left corner. A part bigger than its bitmap then follows the wrap mode in
        /// the attributes, such as tiling. Without attributes, the whole bitmap is scaled to fit
        /// the part's rectangle. BackgroundBitmap must be set before drawing.
        /// </summary>
        public void DrawSelf(Graphics g, ImageAttributes attribute)
        {
            if (attribute != null)
            {
                g.DrawImage(this.BackgroundBitmap, this.Rectangle, 0, 0, this.Width, this.Height, GraphicsUnit.Pixel, attribute);
            }
            else
            {
                g.DrawImage(this.BackgroundBitmap, this.Rectangle);
            }
        }
    }
}
