/*
 * Renders a one-page A4 image. GetPreview makes a white 794×1123 bitmap and hands its Graphics to
 * DrawPage, which draws a centred title and then the lines from top to bottom. DrawPage returns
 * the y just below the text, so a subclass can go on drawing there.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VELLENO.ClientBiz.Growth.PreviewForm
{
    /// <summary>
    /// 单篇文档预览：标题居中，下面每行一句，画成一页 A4 图片
    /// </summary>
    public class frmPreview1 : Form
    {
        /// <summary>
        /// 210 mm ÷ 25.4 × 96 ≈ 794 px, and 297 mm ÷ 25.4 × 96 ≈ 1123 px.
        /// </summary>
        protected const int PageWidth = 794;   //A4，96 dpi
        protected const int PageHeight = 1123;
        protected const int PageMargin = 60;

        protected string Title;
        protected List<string> Lines;

        public frmPreview1(string Title, List<string> Lines)
        {
            this.Title = Title;
            this.Lines = Lines;
        }

        /// <summary>
        /// 获取预览图片
        /// </summary>
        public Image GetPreview()
        {
            Bitmap page = new Bitmap(PageWidth, PageHeight);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                DrawPage(g);
            }
            // The Graphics is disposed here, but the caller receives the bitmap and must dispose
            // it.
            return page;
        }

        /// <summary>
        /// 画标题和文字，返回文字下方的纵坐标
        /// </summary>
        protected virtual int DrawPage(Graphics g)
        {
            int y = PageMargin;
            using (Font font = new Font(GrowthConst.TitleFontName, GrowthConst.TitleFontSize, GrowthConst.TitleFontStyle))
            using (Brush brush = new SolidBrush(GrowthConst.TitleColor))
            {
                SizeF size = g.MeasureString(Title, font);
                // The title is centred across the page: a title 200 px wide starts at (794 − 200)
                // / 2 = 297.
                g.DrawString(Title, font, brush, (PageWidth - size.Width) / 2, y);
                y += (int)size.Height + GrowthConst.VerticalSpacing;
            }
            using (Font font = new Font(GrowthConst.ContentFontName, GrowthConst.ContentFontSize, GrowthConst.ContentFontStyle))
            using (Brush brush = new SolidBrush(GrowthConst.ContentColor))
            {
                foreach (string line in Lines)
                {
                    g.DrawString(line, font, brush, PageMargin, y);
                    // Each line moves down by VerticalSpacing alone, not by its measured height,
                    // and no line is wrapped.
                    y += GrowthConst.VerticalSpacing;
                }
            }
            return y;
        }
    }
}
