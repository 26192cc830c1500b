/*
 * Prints a list of images through the Windows print dialog, one print job per image. Print stores
 * each image in the static CurrentImage, cloned and rotated if its resource is landscape, and then
 * calls PrintDocument.Print. The PrintPage handler reads that field to draw the image scaled into
 * the page margins, so CurrentImage must be set before each Print call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using VELLENO.Interfaces.Persistence;
using System.Windows.Forms;

namespace VELLENO.ClientBiz.Growth
{
    public class PrinterManager
    {
        static PrintDocument pp = new PrintDocument();
        static Image CurrentImage = null;
        public static void Print(PrintResource rc)
        {
            Print(new List<PrintResource>() { rc });
        }
        public static void Print(List<PrintResource> rcs)
        {
            // A new PrintDocument on each call keeps the handlers from being attached twice to the
            // same document.
            pp = new PrintDocument();
            pp.PrintPage += new PrintPageEventHandler(PrintPage);
            pp.QueryPageSettings += new QueryPageSettingsEventHandler(QueryPageSettings);

            //Windows打印对话框
            PrintDialog dg = new PrintDialog();
            dg.AllowSomePages = true;
            dg.ShowHelp = true;
            dg.Document = pp;
            if (dg.ShowDialog() == DialogResult.OK)
            {
                foreach (PrintResource rc in rcs)
                {
                    foreach (Image img in rc.ImageList)
                    {
                        // The clone is rotated rather than the caller's image, so the images in
                        // the resource stay unchanged.
                        CurrentImage = img.Clone() as Image;
                        if (rc.LandScape)
                        {
                            CurrentImage.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                        }
                        pp.Print();
                    }
                }
            }
        }
        /// <summary>
        /// Pages are always requested in portrait; landscape content is turned by the 270-degree
        /// rotation instead.
        /// </summary>
        private static void QueryPageSettings(Object sender, QueryPageSettingsEventArgs e)
        {
            e.PageSettings.Landscape = false;
        }
        /// <summary>
        /// 打印image
        /// </summary>
        private static void PrintPage(Object sender, PrintPageEventArgs e)
        {
            //调整图片大小 
            int x = e.MarginBounds.X;
            int y = e.MarginBounds.Y;
            int width = CurrentImage.Width;
            int height = CurrentImage.Height;
            // Compares the width and height ratios to pick the side that limits the scale.
            if ((double)width / e.MarginBounds.Width > (double)height / e.MarginBounds.Height)
            {
                // Example with 600x800 margins: a 2000x1000 image gives ratios of 3.33 against
                // 1.25, so width becomes 600 and height becomes 1000*600/2000 = 300, which keeps
                // the aspect ratio. The division is integer, so fractions are dropped.
                width = e.MarginBounds.Width;
                height = CurrentImage.Height * e.MarginBounds.Width / CurrentImage.Width;
            }
            else
            {
                height = e.MarginBounds.Height;
                width = CurrentImage.Width * e.MarginBounds.Height / CurrentImage.Height;
            }
            // The image is drawn inside the margins at the width and height computed above.
            Rectangle destRect = new Rectangle(x, y, width, height);

            e.Graphics.DrawImage(CurrentImage, destRect, 0, 0, CurrentImage.Width, CurrentImage.Height, GraphicsUnit.Pixel);
        }
    }
}
