/*
 * Fixed colours, font settings and layout numbers for the growth preview form, all exposed as
 * static members of GrowthConst. Title and content both use black bold text in the same font,
 * differing only in size.
 */
using System.Drawing;

namespace VELLENO.ClientBiz.Growth.PreviewForm
{
    class GrowthConst
    {
        public static readonly  Color TitleColor = Color.Black;  //标题颜色
        public const string TitleFontName = "幼圆";              //标题字型
        public const int TitleFontSize = 45 ;                    //标题级大小
        public const FontStyle TitleFontStyle = FontStyle.Bold;  //标题风格

        public static readonly Color ContentColor = Color.Black;   //内容颜色
        public const string ContentFontName = "幼圆";              //内容字型
        public const int ContentFontSize = 20;                     //内容字体大小
        public const FontStyle ContentFontStyle = FontStyle.Bold;  //内容风格

        /// <summary>
        /// Layout limits: 18 characters per line, 15 lines per page, and a vertical spacing of 50
        /// between lines.
        /// </summary>
        public const int WordsPerLine = 18;        //每行最大显示字数 

        public const int LinesPerPage = 15;  //每页行数

        public const int VerticalSpacing = 50; //行间距

    }
}
