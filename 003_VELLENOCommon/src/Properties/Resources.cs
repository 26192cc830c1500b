/*
 * Hands out the form skin bitmaps as blank images of fixed sizes. Every getter builds a new Bitmap
 * on each read, so each caller gets its own instance to own and dispose.
 */
using System.Drawing;

namespace VELLENO.Common.Properties
{
    /// <summary>
    /// 窗体皮肤图片（原图缺失，以1x1空白图代替）
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// 标题栏高 119、底栏高 25：frmNewMain 按此设计（1271×600 中 palCenter 在 (1,120)、1269×454）。
        /// </summary>
        private static Bitmap Blank(int width = 1, int height = 1)
        {
            // Called without arguments, this makes a 1×1 bitmap.
            return new Bitmap(width, height);
        }

        /// <summary>
        /// BottomMiddle is 1×25, the height of the bottom bar.
        /// </summary>
        internal static Bitmap BottomMiddle { get { return Blank(1, 25); } }
        internal static Bitmap CloseDown { get { return Blank(); } }
        internal static Bitmap CloseMove { get { return Blank(); } }
        internal static Bitmap CloseNormal { get { return Blank(); } }
        internal static Bitmap HLine { get { return Blank(); } }
        internal static Bitmap MaxDown { get { return Blank(); } }
        internal static Bitmap MaxMove { get { return Blank(); } }
        internal static Bitmap MaxNormal { get { return Blank(); } }
        internal static Bitmap MinDown { get { return Blank(); } }
        internal static Bitmap MinMove { get { return Blank(); } }
        internal static Bitmap MinNormal { get { return Blank(); } }
        internal static Bitmap VLine { get { return Blank(); } }
        /// <summary>
        /// The three title pieces share the height of 119: topbg_Center is 1 wide, topbg_Right21 is
        /// 100 and topbg_left is 200.
        /// </summary>
        internal static Bitmap topbg_Center { get { return Blank(1, 119); } }
        internal static Bitmap topbg_Right21 { get { return Blank(100, 119); } }
        internal static Bitmap topbg_left { get { return Blank(200, 119); } }
        internal static Bitmap waitingUP5 { get { return Blank(); } }
    }
}
