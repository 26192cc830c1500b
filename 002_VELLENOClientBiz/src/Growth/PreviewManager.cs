/*
 * Turns a growth record into a list of preview page images, choosing a layout from the record's
 * type code. GetLines first breaks the text into lines of at most 18 characters. The two text
 * layouts then group those lines into pages of 15 and render each page through a preview form's
 * GetPreview. The mixed layout hands all its lines and photo details to one form and yields a
 * single image. An unrecognised type code yields null rather than an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using VELLENO.Interfaces.Persistence;

namespace VELLENO.ClientBiz.Growth
{
    public class PreviewManager
    {
        /// <summary>
        /// 根据生长记录显示打印预览效果
        /// </summary>
        /// <param name="Record"></param>
        public static List<Image> GetPrintPreview(GrowthRecord Record)
        {
            List<Image> images = null;
            // Type "1" is a single passage, "2" is several passages and "3" is text plus photos;
            // any other code falls to default and the method returns null, so callers must check
            // for null.
            switch (Record.RecordTypeSysNO)
            {
                case "1":
                    images = GetSinglePassageImageList(Record);
                    break;
                case "2":
                    images = GetMultiPassageImageList(Record);
                    break;
                case "3":
                    images = GetPhotoAndPassageImageList(Record);
                    break;
                default:
                    break;
            }

            return images;
        }

        /// <summary>
        /// 获取单片文档预览
        /// </summary>
        /// <param name="Record"></param>
        private static List<Image> GetSinglePassageImageList(GrowthRecord Record)
        {
            List<Image> imageList = new List<Image>();
            // Only the first detail is read: later details are ignored, and a record with an empty
            // DetailList fails on this index.
            List<string> LinesCollection = GetLines(Record.DetailList[0].TextContent);
            List<string> LinesInOnePageCollection = new List<string>();
            int i = 0;
            foreach (string item in LinesCollection)
            {
                LinesInOnePageCollection.Add(item);
                i++;
                // Fifteen lines make one page; with 31 lines the loop emits two pages of 15, and
                // the remaining 1 line is drawn after the loop.
                if (i == 15)
                {
                    // GetPreview is called before Clear, so the page is rendered while the list
                    // still holds its lines; the same list instance is then reused for the next
                    // page.
                    imageList.Add(new PreviewForm.frmPreview1(Record.Title, LinesInOnePageCollection).GetPreview());
                    LinesInOnePageCollection.Clear();
                    i = 0;
                }
            }
            // Draws the partial last page; when the line count is an exact multiple of 15 nothing
            // is left and no blank page is added, and with no lines at all the result is an empty
            // list.
            if (LinesInOnePageCollection.Count != 0)
            {
                imageList.Add(new PreviewForm.frmPreview1(Record.Title, LinesInOnePageCollection).GetPreview());
            }
            return imageList;
        }

        /// <summary>
        /// 获取多片文档预览
        /// </summary>
        /// <param name="Record"></param>
        static List<Image> GetMultiPassageImageList(GrowthRecord Record)
        {
            List<Image> imageList = new List<Image>();
            List<string> allPageLinesCollection = new List<string>();
            //搜集所有文字
            foreach (GrowthDetail d in Record.DetailList)
            {
                List<string> LinesCollection = GetLines(d.TextContent);
                foreach (string item in LinesCollection)
                {
                    allPageLinesCollection.Add(item);
                }
            }
            //按照每页15行文字进行集合切割
            List<string> LinesInOnePageCollection = new List<string>();
            int i = 0;
            foreach (string item in allPageLinesCollection)
            {
                LinesInOnePageCollection.Add(item);
                i++;
                if (i == 15)
                {
                    imageList.Add(new PreviewForm.frmPreview2(Record.Title, LinesInOnePageCollection).GetPreview());
                    LinesInOnePageCollection.Clear();
                    i = 0;
                }
            }
            //不足15行的画最后一页
            if (LinesInOnePageCollection.Count != 0)
            {
                imageList.Add(new PreviewForm.frmPreview2(Record.Title, LinesInOnePageCollection).GetPreview());
            }
            return imageList;
        }

        /// <summary>
        /// 获取图文混合预览
        /// </summary>
        /// <param name="Record"></param>
        static List<Image> GetPhotoAndPassageImageList(GrowthRecord Record)
        {
            List<Image> imageList = new List<Image>();
            List<string> PassageContentCollection = new List<string>();
            List<GrowthDetail> PhotoContentCollection = new List<GrowthDetail>();
            foreach (GrowthDetail d in Record.DetailList)
            {
                // Detail type "1" is text and every other type is treated as a photo; when several
                // text details exist, each assignment replaces the earlier lines, so only the last
                // text detail's lines reach the form.
                if (d.DetailType == "1")
                {
                    PassageContentCollection = GetLines(d.TextContent);
                }
                else
                {
                    PhotoContentCollection.Add(d);
                }
            }
            // Exactly one image is produced whatever the text length; the lines are not split into
            // pages here.
            imageList.Add(new PreviewForm.frmPreview3(Record.Title, PassageContentCollection, PhotoContentCollection).GetPreview());
            return imageList;
        }

        /// <summary>
        /// 根据输入的文字获得拆分好的句子集合
        /// 主要用来进行单片文档与多片文档的预览
        /// </summary>
        /// <param name="Passage"></param>
        /// <returns></returns>
        static List<string> GetLines(string Passage)
        {
            //搜集完整的文章中的句子
            List<string> allPageLinesCollection = new List<string>();
            // Splitting on both '\r' and '\n' with RemoveEmptyEntries means a "\r\n" pair yields
            // no empty piece and blank lines disappear, so spacing between paragraphs is not kept.
            string[] strLinesArray = Passage.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in strLinesArray)
            {
                if (item.Length > 0)
                {
                    int j = 0;
                    int k = 0;
                    string temp = string.Empty;
                    while (k < item.Length)
                    {
                        // Wraps by character count, not by drawn width: a 40-character paragraph
                        // becomes lines of 18, 18 and 4.
                        temp = temp + item[k++];
                        j++;
                        //每行的18个字符截断
                        if (j == 18)
                        {
                            allPageLinesCollection.Add(temp);
                            j = 0;
                            temp = string.Empty;
                        }
                    }
                    // Keeps the short remainder; a paragraph of exactly 36 characters leaves temp
                    // empty here and adds nothing more.
                    if (temp != string.Empty)
                    {
                        allPageLinesCollection.Add(temp);
                    }

                }
            }
            return allPageLinesCollection;
        }
    }
}
