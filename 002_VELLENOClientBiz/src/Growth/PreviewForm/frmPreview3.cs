/*
 * Extends the single-page preview with photos. The base draws the title and text, then the
 * remaining height is split into rows of two equal cells, and each photo is scaled into its own
 * cell.
 */
using System.Collections.Generic;
using System.Drawing;
using VELLENO.Interfaces.Persistence;

namespace VELLENO.ClientBiz.Growth.PreviewForm
{
    /// <summary>
    /// 图文混合预览：标题、文字之下，照片每行两张排满页面余下部分。照片明细的 ImageContent 为图片文件路径
    /// </summary>
    public class frmPreview3 : frmPreview1
    {
        private List<GrowthDetail> Photos;

        public frmPreview3(string Title, List<string> Lines, List<GrowthDetail> Photos)
            : base(Title, Lines)
        {
            this.Photos = Photos;
        }

        protected override int DrawPage(Graphics g)
        {
            int y = base.DrawPage(g);
            // Returning early also avoids dividing by a row count of zero.
            if (Photos.Count == 0)
            {
                return y;
            }
            int cellWidth = (PageWidth - 2 * PageMargin) / 2;
            // Rows = (count + 1) / 2. Example: with y = 300 and 3 photos, each row is (1123 − 60 −
            // 300) / 2 = 381 px high, and each cell is (794 − 120) / 2 = 337 px wide.
            int cellHeight = (PageHeight - PageMargin - y) / ((Photos.Count + 1) / 2);
            for (int i = 0; i < Photos.Count; i++)
            {
                // ImageContent is a file path. The image is disposed right after drawing, which
                // also releases the file.
                using (Image photo = Image.FromFile(Photos[i].ImageContent))
                {
                    //等比缩放，居中放入格子
                    float scale = System.Math.Min((float)cellWidth / photo.Width, (float)cellHeight / photo.Height);
                    int w = (int)(photo.Width * scale);
                    int h = (int)(photo.Height * scale);
                    int x = PageMargin + (i % 2) * cellWidth + (cellWidth - w) / 2;
                    int top = y + (i / 2) * cellHeight + (cellHeight - h) / 2;
                    g.DrawImage(photo, x, top, w, h);
                }
            }
            // Returning this y marks the page as full.
            return PageHeight - PageMargin;
        }
    }
}
