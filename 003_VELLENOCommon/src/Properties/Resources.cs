using System.Drawing;

namespace VELLENO.Common.Properties
{
    /// <summary>
    /// 窗体皮肤图片（原图缺失，以1x1空白图代替）
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(1, 1);
        }

        internal static Bitmap BottomMiddle { get { return Blank(); } }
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
        internal static Bitmap topbg_Center { get { return Blank(); } }
        internal static Bitmap topbg_Right21 { get { return Blank(); } }
        internal static Bitmap topbg_left { get { return Blank(); } }
        internal static Bitmap waitingUP5 { get { return Blank(); } }
    }
}
