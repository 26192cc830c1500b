/*
 * Builds every image resource at run time as a placeholder: a light-filled bitmap with a gray
 * one-pixel border and the resource's own name written on it. All main menu images share one size
 * and all submenu images another. The remaining single images each have their own size, and every
 * image is drawn through Blank. Each menu entry comes as a pair ending in 1 and 2, and the two
 * images of a pair differ only in the name drawn. Nothing is cached, so each read allocates and
 * draws a new bitmap that the caller owns and may dispose.
 */
using System.Drawing;

namespace VELLENO.Client.Properties
{
    /// <summary>
    /// 图片资源。每张图都是按界面布局尺寸生成的空白占位图，图上写着资源名，便于区分各个菜单。
    /// Like a generated resource class, every read returns a new Bitmap.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Fills the bitmap, then draws the border, then draws the name, so the text lies on top.
        /// The Graphics object is released by the using block before the bitmap is returned.
        /// </summary>
        private static Bitmap Blank(int width, int height, string name)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.WhiteSmoke);
                // The border spans width minus 1 and height minus 1 because a one-pixel outline
                // covers its end coordinate; at full size the right and bottom edges would fall
                // outside the bitmap. For 98×112, the border runs along columns 0 and 97 and rows
                // 0 and 111.
                g.DrawRectangle(Pens.Gray, 0, 0, width - 1, height - 1);
                // The name is laid out in a box inset 4 pixels on every side, where it wraps and
                // is clipped. For 98×112 that box is 90×104 at (4,4), and for 153×30 it is 145×22.
                g.DrawString(name, SystemFonts.DefaultFont, Brushes.Black, new RectangleF(4, 4, width - 8, height - 8));
            }
            // Returned undisposed; whoever reads a property receives the only reference.
            return bmp;
        }

        /// <summary>
        /// 主菜单图标，与 frmNewMain 中各主菜单 Label 同大小 (98×112)。
        /// </summary>
        private static Bitmap MainMenu(string name) => Blank(98, 112, name);

        /// <summary>
        /// 子菜单图标；palCenter 中最密的布局（安全管理 3×3、家校沟通 4×2）每格约 250×136，图标须小于此。
        /// </summary>
        private static Bitmap SubMenu(string name) => Blank(200, 120, name);

        /// <summary>
        /// nameof ties the drawn text to the property name, so renaming a property changes the
        /// label on its image. Every main menu entry costs 98×112×4 = 43,904 bytes of 32-bit pixels
        /// per read.
        /// </summary>
        internal static Bitmap 主菜单_仓储管理1 => MainMenu(nameof(主菜单_仓储管理1));
        internal static Bitmap 主菜单_仓储管理2 => MainMenu(nameof(主菜单_仓储管理2));
        internal static Bitmap 主菜单_健康档案1 => MainMenu(nameof(主菜单_健康档案1));
        internal static Bitmap 主菜单_健康档案2 => MainMenu(nameof(主菜单_健康档案2));
        internal static Bitmap 主菜单_前台管理1 => MainMenu(nameof(主菜单_前台管理1));
        internal static Bitmap 主菜单_前台管理2 => MainMenu(nameof(主菜单_前台管理2));
        internal static Bitmap 主菜单_安全管理1 => MainMenu(nameof(主菜单_安全管理1));
        internal static Bitmap 主菜单_安全管理2 => MainMenu(nameof(主菜单_安全管理2));
        internal static Bitmap 主菜单_家校沟通1 => MainMenu(nameof(主菜单_家校沟通1));
        internal static Bitmap 主菜单_家校沟通2 => MainMenu(nameof(主菜单_家校沟通2));
        internal static Bitmap 主菜单_成长档案1 => MainMenu(nameof(主菜单_成长档案1));
        internal static Bitmap 主菜单_成长档案2 => MainMenu(nameof(主菜单_成长档案2));
        internal static Bitmap 主菜单_档案管理1 => MainMenu(nameof(主菜单_档案管理1));
        internal static Bitmap 主菜单_档案管理2 => MainMenu(nameof(主菜单_档案管理2));
        internal static Bitmap 主菜单_短信管理1 => MainMenu(nameof(主菜单_短信管理1));
        internal static Bitmap 主菜单_短信管理2 => MainMenu(nameof(主菜单_短信管理2));
        internal static Bitmap 主菜单_系统设置1 => MainMenu(nameof(主菜单_系统设置1));
        internal static Bitmap 主菜单_系统设置2 => MainMenu(nameof(主菜单_系统设置2));
        internal static Bitmap 主菜单_营养膳食1 => MainMenu(nameof(主菜单_营养膳食1));
        internal static Bitmap 主菜单_营养膳食2 => MainMenu(nameof(主菜单_营养膳食2));
        internal static Bitmap 主菜单_财务管理1 => MainMenu(nameof(主菜单_财务管理1));
        internal static Bitmap 主菜单_财务管理2 => MainMenu(nameof(主菜单_财务管理2));
        /// <summary>
        /// Submenu entries are 200×120, which leaves 50 pixels of width and 16 of height to spare
        /// inside a 250×136 cell. Each read costs 200×120×4 = 96,000 bytes.
        /// </summary>
        internal static Bitmap 子菜单_今日入园1 => SubMenu(nameof(子菜单_今日入园1));
        internal static Bitmap 子菜单_今日入园2 => SubMenu(nameof(子菜单_今日入园2));
        internal static Bitmap 子菜单_仓储查询1 => SubMenu(nameof(子菜单_仓储查询1));
        internal static Bitmap 子菜单_仓储查询2 => SubMenu(nameof(子菜单_仓储查询2));
        internal static Bitmap 子菜单_体检管理1 => SubMenu(nameof(子菜单_体检管理1));
        internal static Bitmap 子菜单_体检管理2 => SubMenu(nameof(子菜单_体检管理2));
        internal static Bitmap 子菜单_免疫管理1 => SubMenu(nameof(子菜单_免疫管理1));
        internal static Bitmap 子菜单_免疫管理2 => SubMenu(nameof(子菜单_免疫管理2));
        internal static Bitmap 子菜单_入库业务1 => SubMenu(nameof(子菜单_入库业务1));
        internal static Bitmap 子菜单_入库业务2 => SubMenu(nameof(子菜单_入库业务2));
        internal static Bitmap 子菜单_出入记录1 => SubMenu(nameof(子菜单_出入记录1));
        internal static Bitmap 子菜单_出入记录2 => SubMenu(nameof(子菜单_出入记录2));
        internal static Bitmap 子菜单_出库业务1 => SubMenu(nameof(子菜单_出库业务1));
        internal static Bitmap 子菜单_出库业务2 => SubMenu(nameof(子菜单_出库业务2));
        internal static Bitmap 子菜单_卡管理1 => SubMenu(nameof(子菜单_卡管理1));
        internal static Bitmap 子菜单_卡管理2 => SubMenu(nameof(子菜单_卡管理2));
        internal static Bitmap 子菜单_发件箱1 => SubMenu(nameof(子菜单_发件箱1));
        internal static Bitmap 子菜单_发件箱2 => SubMenu(nameof(子菜单_发件箱2));
        internal static Bitmap 子菜单_员工信息1 => SubMenu(nameof(子菜单_员工信息1));
        internal static Bitmap 子菜单_员工信息2 => SubMenu(nameof(子菜单_员工信息2));
        internal static Bitmap 子菜单_员工考勤1 => SubMenu(nameof(子菜单_员工考勤1));
        internal static Bitmap 子菜单_员工考勤2 => SubMenu(nameof(子菜单_员工考勤2));
        internal static Bitmap 子菜单_园内公告1 => SubMenu(nameof(子菜单_园内公告1));
        internal static Bitmap 子菜单_园内公告2 => SubMenu(nameof(子菜单_园内公告2));
        internal static Bitmap 子菜单_园办通知1 => SubMenu(nameof(子菜单_园办通知1));
        internal static Bitmap 子菜单_园办通知2 => SubMenu(nameof(子菜单_园办通知2));
        internal static Bitmap 子菜单_在园表现1 => SubMenu(nameof(子菜单_在园表现1));
        internal static Bitmap 子菜单_在园表现2 => SubMenu(nameof(子菜单_在园表现2));
        internal static Bitmap 子菜单_学生考勤1 => SubMenu(nameof(子菜单_学生考勤1));
        internal static Bitmap 子菜单_学生考勤2 => SubMenu(nameof(子菜单_学生考勤2));
        /// <summary>
        /// Like the others, this pair and the pairs below return fresh drawings on every access, so
        /// code that reads one repeatedly, for example on every hover, allocates a new bitmap each
        /// time.
        /// </summary>
        internal static Bitmap 子菜单_实时刷卡1 => SubMenu(nameof(子菜单_实时刷卡1));
        internal static Bitmap 子菜单_实时刷卡2 => SubMenu(nameof(子菜单_实时刷卡2));
        internal static Bitmap 子菜单_家园互动1 => SubMenu(nameof(子菜单_家园互动1));
        internal static Bitmap 子菜单_家园互动2 => SubMenu(nameof(子菜单_家园互动2));
        internal static Bitmap 子菜单_家长信息1 => SubMenu(nameof(子菜单_家长信息1));
        internal static Bitmap 子菜单_家长信息2 => SubMenu(nameof(子菜单_家长信息2));
        internal static Bitmap 子菜单_幼儿信息1 => SubMenu(nameof(子菜单_幼儿信息1));
        internal static Bitmap 子菜单_幼儿信息2 => SubMenu(nameof(子菜单_幼儿信息2));
        internal static Bitmap 子菜单_幼儿园简介1 => SubMenu(nameof(子菜单_幼儿园简介1));
        internal static Bitmap 子菜单_幼儿园简介2 => SubMenu(nameof(子菜单_幼儿园简介2));
        internal static Bitmap 子菜单_开通看宝宝1 => SubMenu(nameof(子菜单_开通看宝宝1));
        internal static Bitmap 子菜单_开通看宝宝2 => SubMenu(nameof(子菜单_开通看宝宝2));
        internal static Bitmap 子菜单_成长记录1 => SubMenu(nameof(子菜单_成长记录1));
        internal static Bitmap 子菜单_成长记录2 => SubMenu(nameof(子菜单_成长记录2));
        internal static Bitmap 子菜单_手工签卡1 => SubMenu(nameof(子菜单_手工签卡1));
        internal static Bitmap 子菜单_手工签卡2 => SubMenu(nameof(子菜单_手工签卡2));
        internal static Bitmap 子菜单_报表中心1 => SubMenu(nameof(子菜单_报表中心1));
        internal static Bitmap 子菜单_报表中心2 => SubMenu(nameof(子菜单_报表中心2));
        internal static Bitmap 子菜单_收费单查询1 => SubMenu(nameof(子菜单_收费单查询1));
        internal static Bitmap 子菜单_收费单查询2 => SubMenu(nameof(子菜单_收费单查询2));
        internal static Bitmap 子菜单_数据定义1 => SubMenu(nameof(子菜单_数据定义1));
        internal static Bitmap 子菜单_数据定义2 => SubMenu(nameof(子菜单_数据定义2));
        internal static Bitmap 子菜单_晨检管理1 => SubMenu(nameof(子菜单_晨检管理1));
        internal static Bitmap 子菜单_晨检管理2 => SubMenu(nameof(子菜单_晨检管理2));
        internal static Bitmap 子菜单_服药提醒1 => SubMenu(nameof(子菜单_服药提醒1));
        internal static Bitmap 子菜单_服药提醒2 => SubMenu(nameof(子菜单_服药提醒2));
        internal static Bitmap 子菜单_校车记录1 => SubMenu(nameof(子菜单_校车记录1));
        internal static Bitmap 子菜单_校车记录2 => SubMenu(nameof(子菜单_校车记录2));
        internal static Bitmap 子菜单_每周食谱1 => SubMenu(nameof(子菜单_每周食谱1));
        internal static Bitmap 子菜单_每周食谱2 => SubMenu(nameof(子菜单_每周食谱2));
        internal static Bitmap 子菜单_班级管理1 => SubMenu(nameof(子菜单_班级管理1));
        internal static Bitmap 子菜单_班级管理2 => SubMenu(nameof(子菜单_班级管理2));
        internal static Bitmap 子菜单_用户管理1 => SubMenu(nameof(子菜单_用户管理1));
        internal static Bitmap 子菜单_用户管理2 => SubMenu(nameof(子菜单_用户管理2));
        internal static Bitmap 子菜单_短信群发1 => SubMenu(nameof(子菜单_短信群发1));
        internal static Bitmap 子菜单_短信群发2 => SubMenu(nameof(子菜单_短信群发2));
        internal static Bitmap 子菜单_系统字典1 => SubMenu(nameof(子菜单_系统字典1));
        internal static Bitmap 子菜单_系统字典2 => SubMenu(nameof(子菜单_系统字典2));
        internal static Bitmap 子菜单_系统日志1 => SubMenu(nameof(子菜单_系统日志1));
        internal static Bitmap 子菜单_系统日志2 => SubMenu(nameof(子菜单_系统日志2));
        internal static Bitmap 子菜单_统计报表1 => SubMenu(nameof(子菜单_统计报表1));
        internal static Bitmap 子菜单_统计报表2 => SubMenu(nameof(子菜单_统计报表2));
        internal static Bitmap 子菜单_考勤管理1 => SubMenu(nameof(子菜单_考勤管理1));
        internal static Bitmap 子菜单_考勤管理2 => SubMenu(nameof(子菜单_考勤管理2));
        internal static Bitmap 子菜单_膳食搭配1 => SubMenu(nameof(子菜单_膳食搭配1));
        internal static Bitmap 子菜单_膳食搭配2 => SubMenu(nameof(子菜单_膳食搭配2));
        internal static Bitmap 子菜单_膳食统计报表1 => SubMenu(nameof(子菜单_膳食统计报表1));
        internal static Bitmap 子菜单_膳食统计报表2 => SubMenu(nameof(子菜单_膳食统计报表2));
        /// <summary>
        /// Entries are looked up only by property name, so adding an entry means one more line with
        /// the right helper for its size.
        /// </summary>
        internal static Bitmap 子菜单_访客管理1 => SubMenu(nameof(子菜单_访客管理1));
        internal static Bitmap 子菜单_访客管理2 => SubMenu(nameof(子菜单_访客管理2));
        internal static Bitmap 子菜单_课程表1 => SubMenu(nameof(子菜单_课程表1));
        internal static Bitmap 子菜单_课程表2 => SubMenu(nameof(子菜单_课程表2));
        internal static Bitmap 子菜单_账户设置1 => SubMenu(nameof(子菜单_账户设置1));
        internal static Bitmap 子菜单_账户设置2 => SubMenu(nameof(子菜单_账户设置2));
        internal static Bitmap 子菜单_费用打单1 => SubMenu(nameof(子菜单_费用打单1));
        internal static Bitmap 子菜单_费用打单2 => SubMenu(nameof(子菜单_费用打单2));
        internal static Bitmap 子菜单_费用设置1 => SubMenu(nameof(子菜单_费用设置1));
        internal static Bitmap 子菜单_费用设置2 => SubMenu(nameof(子菜单_费用设置2));
        internal static Bitmap 子菜单_门口机管理1 => SubMenu(nameof(子菜单_门口机管理1));
        internal static Bitmap 子菜单_门口机管理2 => SubMenu(nameof(子菜单_门口机管理2));
        internal static Bitmap 子菜单_食材食谱1 => SubMenu(nameof(子菜单_食材食谱1));
        internal static Bitmap 子菜单_食材食谱2 => SubMenu(nameof(子菜单_食材食谱2));
        /// <summary>
        /// DefaultDisplayedPhoto and 男孩头像 share the same 133×133 square and differ only in the name
        /// drawn.
        /// </summary>
        internal static Bitmap DefaultDisplayedPhoto => Blank(133, 133, nameof(DefaultDisplayedPhoto));
        /// <summary>
        /// title原始照片背景 and title实时照片背景 share the height 181 and differ in width, 366 against 163.
        /// </summary>
        internal static Bitmap title原始照片背景 => Blank(366, 181, nameof(title原始照片背景));
        /// <summary>
        /// The narrowest strip: only 22 pixels of height remain for the text box, so a name wrapped
        /// onto a second line may be clipped.
        /// </summary>
        internal static Bitmap title实时刷卡记录 => Blank(153, 30, nameof(title实时刷卡记录));
        internal static Bitmap title实时照片背景 => Blank(163, 181, nameof(title实时照片背景));
        internal static Bitmap 男孩头像 => Blank(133, 133, nameof(男孩头像));
        /// <summary>
        /// The largest image; each read allocates 890×528×4 = 1,879,680 bytes, about 1.8 MB, before
        /// anything is drawn.
        /// </summary>
        internal static Bitmap 食谱2 => Blank(890, 528, nameof(食谱2));
    }
}
