/*
 * Grabs a still image from a camera and converts images to and from Base64 text, shrinking them to
 * a maximum side length where asked. USBCameraManager builds its camera once, in the constructor.
 * GetSingleImage works through temporary BMP and JPEG files whose paths come from CommonData, and
 * deletes them afterwards. The static helpers work on Base64 strings, files and byte arrays. The
 * ResetImageSize overloads shrink with GetThumbnailImage, while ResetImageSize2 redraws with
 * bicubic interpolation.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace VELLENO.Common
{
    public class USBCameraManager
    {
        private Panel palView = null;
        private USBCamera Camera = null;

        public USBCameraManager()
        {
            InitCamera();
        }

        private void InitCamera()
        {
            palView = new Panel();
            // The camera gets the window handle of a Panel that is never placed on a form,
            // together with the arguments 0, 0, 1, 1.
            Camera = new USBCamera(palView.Handle, 0, 0, 1, 1);
        }

        /// <summary>
        /// Returns Base64 JPEG text, or an empty string when no BMP file appears or any conversion
        /// step throws. Whenever the BMP existed, both temporary files are deleted.
        /// </summary>
        public string GetSingleImage()
        {
            GC.Collect();
            string sRetValue = string.Empty;
            Camera.Start();
            Camera.grabImagePath = CommonData.TempImageBMP;
            Camera.GrabImage();

            if (File.Exists(CommonData.TempImageBMP))
            {
                try
                {
                    // The using blocks dispose each image before the finally deletes its file,
                    // because an image loaded from a file keeps that file locked while it is
                    // alive.
                    using (Bitmap bmp = new Bitmap(CommonData.TempImageBMP))
                    {
                        bmp.Save(CommonData.TempImageJPG, ImageFormat.Jpeg);
                    }
                    if (File.Exists(CommonData.TempImageJPG))
                    {
                        using (Image img = Image.FromFile(CommonData.TempImageJPG))
                        {
                            using (MemoryStream memStr = new MemoryStream())
                            {
                                img.Save(memStr, ImageFormat.Jpeg);
                                sRetValue = Convert.ToBase64String(memStr.ToArray());
                            }
                        }
                    }
                }
                catch
                {
                    
                }
                finally
                {
                    File.Delete(CommonData.TempImageBMP);
                    File.Delete(CommonData.TempImageJPG);
                }
            }
            return sRetValue;
        }

        /// <summary>
        /// Returns null for null or empty text, and for text that is not valid Base64 or not a
        /// readable image. The MemoryStream is left open because an Image created from a stream
        /// needs that stream for its whole lifetime.
        /// </summary>
        public static Image GetImageFromStream(string strStream)
        {
            if (strStream == null || strStream == string.Empty)
            {
                return null;
            }
            try
            {
                byte[] bytes = Convert.FromBase64String(strStream);
                MemoryStream memStr = new MemoryStream(bytes);
                return Image.FromStream(memStr);
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Scales the file to at most 340 pixels per side and returns it as Base64 JPEG. An empty
        /// FileName makes ResetImageSize return null, Save then throws, and the method returns an
        /// empty string.
        /// </summary>
        public static string GetStreamFromFile(string FileName)
        {
            try
            {
                Image img = ResetImageSize(FileName, 340);
                MemoryStream memStr = new MemoryStream();
                img.Save(memStr, ImageFormat.Jpeg);
                return Convert.ToBase64String(memStr.ToArray());
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        public static string GetStreamFromImage_PNG(Image img)
        {
            try
            {
                MemoryStream memStr = new MemoryStream();
                img.Save(memStr, ImageFormat.Png);
                return Convert.ToBase64String(memStr.ToArray());
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Uses the smaller of the two ratios, so the longer side ends at MaxLength and the aspect
        /// ratio is kept. For example, 680×340 with MaxLength 340 gives ratios 0.5 and 1.0, so 0.5
        /// is used and the result is 340×170. Images within the limit come back as the same
        /// instance.
        /// </summary>
        private static Image ResetImageSize(Image img, int MaxLength)
        {
            int width = img.Width;
            int height = img.Height;
            if (width > MaxLength || height > MaxLength)
            {
                double xRatio = (double)MaxLength / width;
                double yRatio = (double)MaxLength / height;
                double ratio;
                if (yRatio > xRatio)
                {
                    ratio = xRatio;
                }
                else
                {
                    ratio = yRatio;
                }
                width = (int)(width * ratio);
                height = (int)(height * ratio);
                return img.GetThumbnailImage(width, height, null, System.IntPtr.Zero);
            }
            else
            {
                return img;
            }
        }

        public static Image ResetImageSize(string FileName, int MaxLength)
        {
            if (FileName == string.Empty)
            {
                return null;
            }
            Image img = Image.FromFile(FileName);
            return ResetImageSize(img, MaxLength);
        }

        /// <summary>
        /// Re-encodes as JPEG even when the image is already within MaxLength.
        /// </summary>
        public static byte[] ResetImageSize(byte[] bPhoto, int MaxLength)
        {
            Image img = Image.FromStream(new MemoryStream(bPhoto));
            img = ResetImageSize(img, MaxLength);
            MemoryStream memStr = new MemoryStream();
            img.Save(memStr, ImageFormat.Jpeg);
            return memStr.ToArray();
        }

        /// <summary>
        /// Same ratio rule as ResetImageSize, but draws into a new Bitmap with high-quality bicubic
        /// interpolation instead of asking for a thumbnail.
        /// </summary>
        private static Image ResetImageSize2(Image img, int MaxLength)
        {
            int width = img.Width;
            int height = img.Height;
            if (width > MaxLength || height > MaxLength)
            {
                double xRatio = (double)MaxLength / width;
                double yRatio = (double)MaxLength / height;
                double ratio;
                if (yRatio > xRatio)
                {
                    ratio = xRatio;
                }
                else
                {
                    ratio = yRatio;
                }
                width = (int)(width * ratio);
                height = (int)(height * ratio);
                Bitmap bmp = new Bitmap(width, height);
                Graphics gp = Graphics.FromImage(bmp);
                gp.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                gp.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                gp.DrawImage(img, new Rectangle(0, 0, width, height), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
                gp.Dispose();
                return bmp;
            }
            else
            {
                return img;
            }
        }

        public static Image ResetImageSize2(string FileName, int MaxLength)
        {
            if (FileName == string.Empty)
            {
                return null;
            }
            Image img = Image.FromFile(FileName);
            return ResetImageSize2(img, MaxLength);
        }
    }
}
