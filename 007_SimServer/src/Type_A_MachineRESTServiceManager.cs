/*
 * Backs the Android door-terminal REST service. It sends terminals the people list and a zipped
 * photo set, receives uploads, real-time card records and log files, and serves a zipped resource
 * folder. GetPeopleInfo rebuilds the holder table, and SavePhotoToFile writes each picture to
 * temporary folders and zips them into the shared PhotoStream. GetPeoplePhotoFile then hands out
 * copies of that zip, so it returns null until GetPeopleInfo has succeeded. UploadLog needs
 * MainForm to be set, since it shows a save dialog on that form's thread. All static fields are
 * shared by every request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using Interface.ServiceInterface;
using Interface.Persistence;
using VELLENO.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ServiceModel.Web;

namespace SimServer
{
    public class Type_A_MachineRESTServiceManager
    {
        /// <summary>
        /// The photo zip from the last GetPeopleInfo; SavePhotoToFile sets it to null first and
        /// leaves it null if deleting the folder or zipping fails.
        /// </summary>
        public static Stream PhotoStream = null;
        /// <summary>
        /// The form whose UI thread runs UploadLog's save dialog; it must be assigned before any
        /// log upload arrives.
        /// </summary>
        public static Form MainForm = null;
        public static string LastClientIP = string.Empty;

        public static Stream GetPeoplePhotoFile()
        {
            // Each terminal gets its own copy, since the service closes the stream it returns.
            if (PhotoStream != null)
            {
                // The cast holds because SavePhotoToFile only ever stores a MemoryStream here.
                return new MemoryStream(((MemoryStream)PhotoStream).ToArray());
            }
            // Reaching this line means no zip exists yet, so the terminal receives null.
            return PhotoStream;
        }

        public static peopleInfo GetPeopleInfo()
        {
            List<AndroidNewDoorPeopleInfo> PeopleInfo = new List<AndroidNewDoorPeopleInfo>();

            // SavePhotoToFile reads these column names, so they must stay in step with it.
            DataTable CardInfo = new DataTable();
            CardInfo.Columns.Add("HolderType", typeof(string));
            CardInfo.Columns.Add("HolderSysNO", typeof(string));
            CardInfo.Columns.Add("HolderName", typeof(string));
            CardInfo.Columns.Add("HolderEnrollNumber", typeof(string));
            CardInfo.Columns.Add("HolderCardNumber", typeof(string));
            CardInfo.Columns.Add("HolderMobilePhone", typeof(string));
            CardInfo.Columns.Add("HolderRelationship", typeof(string));
            CardInfo.Columns.Add("HolderPicture", typeof(string));

            CardInfo.Columns.Add("ChildSysNO", typeof(string));
            CardInfo.Columns.Add("ChildName", typeof(string));
            CardInfo.Columns.Add("ChildID", typeof(string));
            CardInfo.Columns.Add("ChildClassName", typeof(string));
            CardInfo.Columns.Add("ChildPicture", typeof(string));

            DataRow dr;

            //家长家属信息
            foreach (Relationship Node in DALDEFEN.ClientBiz.Total.RelationshipList)
            {
                if (VELLENO.Common.CommonOperation.IsFakeCard(Node.card)) continue;
                dr = CardInfo.NewRow();
                dr["HolderType"] = "2";
                dr["HolderSysNO"] = Node.parent.id;
                dr["HolderName"] = Node.parent.name;
                dr["HolderEnrollNumber"] = Node.parent.id;
                dr["HolderCardNumber"] = Node.card;
                dr["HolderMobilePhone"] = Node.parent.phone;
                dr["HolderRelationship"] = Node.relationship;
                dr["HolderPicture"] = CommonOperation.DownloadPicture_Base64(Node.parent.portrait);

                dr["ChildSysNO"] = Node.child.child_id;
                dr["ChildName"] = Node.child.name;
                dr["ChildID"] = Node.child.child_id;
                dr["ChildClassName"] = Node.child.class_name;
                dr["ChildPicture"] = CommonOperation.DownloadPicture_Base64(Node.child.portrait);

                CardInfo.Rows.Add(dr);
            }
            //教工信息
            foreach (Interface.Persistence.EmployeeInfo_bs Node in DALDEFEN.ClientBiz.Total.EmployeeList)
            {
                if (Node.card == null) continue;
                dr = CardInfo.NewRow();
                dr["HolderType"] = "3";
                dr["HolderSysNO"] = Node.id;
                dr["HolderName"] = Node.basic.name;
                dr["HolderEnrollNumber"] = Node.basic.id;
                dr["HolderCardNumber"] = Node.card.card;
                dr["HolderMobilePhone"] = Node.basic.phone;
                dr["HolderRelationship"] = Node.basic.workgroup;
                dr["HolderPicture"] = CommonOperation.DownloadPicture_Base64(Node.basic.portrait);

                dr["ChildSysNO"] = string.Empty;
                dr["ChildName"] = string.Empty;
                dr["ChildID"] = string.Empty;
                dr["ChildClassName"] = string.Empty;
                dr["ChildPicture"] = string.Empty;

                CardInfo.Rows.Add(dr);
            }

            // This must run before the loop below: it writes the pictures to files and then blanks
            // both picture columns, so this response carries no image data and photos reach
            // terminals only through GetPeoplePhotoFile.
            SavePhotoToFile(CardInfo);

            AndroidNewDoorPeopleInfo Temp;
            foreach (DataRow Node in CardInfo.Rows)
            {
                Temp = new AndroidNewDoorPeopleInfo();
                // Every value is trimmed, and the picture columns are not copied into the
                // response.
                Temp.HolderType = Node["HolderType"].ToString().Trim();
                Temp.HolderSysNO = Node["HolderSysNO"].ToString().Trim();
                Temp.HolderName = Node["HolderName"].ToString().Trim();
                Temp.HolderEnrollNumber = Node["HolderEnrollNumber"].ToString().Trim();
                Temp.HolderCardNumber = Node["HolderCardNumber"].ToString().Trim();
                Temp.HolderMobilePhone = Node["HolderMobilePhone"].ToString().Trim();
                Temp.HolderRelationship = Node["HolderRelationship"].ToString().Trim();

                Temp.ChildSysNO = Node["ChildSysNO"].ToString().Trim();
                Temp.ChildName = Node["ChildName"].ToString().Trim();
                Temp.ChildID = Node["ChildID"].ToString().Trim();
                Temp.ChildClassName = Node["ChildClassName"].ToString().Trim();

                PeopleInfo.Add(Temp);
            }

            peopleInfo Result = new peopleInfo();
            // The response carries the school id along with the logged-in account and password
            // from AppConst.
            Result.school_id = DALDEFEN.ClientBiz.HttpR.URLManager.SchoolID;
            Result.account = AppConst.LoginUserID;
            Result.password = AppConst.LoginUserPassword;
            Result.people = PeopleInfo;

            return Result;
        }

        public static string UploadPhoto(Stream PhotoZipFile)
        {
            // Data is read in 655350-byte chunks until Read returns 0, so uploads of any size are
            // copied whole.
            byte[] buffer = new byte[655350];
            int count = 0;
            count = PhotoZipFile.Read(buffer, 0, buffer.Length);
            // An empty body leaves any earlier zip file in place, and the reply is still "ok".
            if (count > 0)
            {

                // File.Create replaces the zip from any earlier upload.
                using (FileStream fs = File.Create(CommonData.File_ZIP_TAH))
                {

                    try
                    {
                        // If a read or write throws, the copy stops quietly; the file keeps what
                        // was already written, and the reply is still "ok".
                        while (count > 0)
                        {
                            fs.Write(buffer, 0, count);
                            count = PhotoZipFile.Read(buffer, 0, buffer.Length);
                        }
                    }
                    catch (Exception EX) { }
                }
            }
            return "ok";
        }

        public static string UploadInfo(Stream Info)
        {
            MemoryStream ms = new MemoryStream();
            byte[] buffer = new byte[655350];
            int count = 0;
            count = Info.Read(buffer, 0, buffer.Length);
            while (count > 0)
            {
                ms.Write(buffer, 0, count);
                count = Info.Read(buffer, 0, buffer.Length);
            }
            // The whole body is decoded as UTF-8 text before it is checked.
            string strValue = System.Text.Encoding.UTF8.GetString(ms.ToArray());

            // Only a body of exactly "[]", with no whitespace, keeps the earlier file; any other
            // text overwrites it.
            if (strValue != "[]")
            {
                using (StreamWriter sAp = new StreamWriter(CommonData.File_TXT_TAH))
                {
                    sAp.Write(strValue);
                }
            }

            return "ok";
        }

        public static string SendRealTime(string CardNumber, string RecordTime, string IP, Stream RealPic)
        {
            MemoryStream ms = new MemoryStream();
            byte[] buffer = new byte[655350];
            int count = 0;
            count = RealPic.Read(buffer, 0, buffer.Length);
            while (count > 0)
            {
                ms.Write(buffer, 0, count);
                count = RealPic.Read(buffer, 0, buffer.Length);
            }
            // The picture travels on as Base64 text; an empty stream gives an empty string.
            string strValue = Convert.ToBase64String(ms.ToArray());

            //旋转

            strValue = RotatePhoto(strValue);

            RecordTime = Type_A_MachineManager.ParseTime(RecordTime);

            // The card number also fills the enroll number, and the machine name is left empty;
            // only the IP identifies the terminal.
            RealtimeManager.RealTimeProcess_CardRecord(new CardRecord()
            {
                MachineType = AppEnum.MachineType.FaceMachine,
                MachineIP = IP,
                MachineName = string.Empty,
                CardNumber = CardNumber,
                EnrollNumber = CardNumber,
                RecordTime = RecordTime,
                RealTimePicture = strValue,
                Memo = string.Empty
            });


            return "ok";
        }

        private static string RotatePhoto(string OriginString)
        {
            string Result = string.Empty;
            try
            {
                if (OriginString.Length != 0)
                {
                    Image Photo = VELLENO.Common.USBCameraManager.GetImageFromStream(OriginString);
                    if (Photo != null)
                    {
                        Photo.RotateFlip(RotateFlipType.Rotate180FlipX);
                        Photo.RotateFlip(RotateFlipType.Rotate180FlipX);
                        MemoryStream ms = new MemoryStream();
                        // Whatever format came in, the result is JPEG-encoded Base64.
                        Photo.Save(ms, ImageFormat.Jpeg);
                        Result = Convert.ToBase64String(ms.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
            }
            return Result;
        }

        #region 获得设备固件
        /// <summary>
        /// Zips the AppConst.djc_Path folder in memory and returns it as a readable stream. It
        /// returns null if the folder is missing, zipping reports failure or anything throws.
        /// </summary>
        public static Stream GetResource_A()
        {
            Stream result = null;
            try
            {
                MemoryStream ms = new MemoryStream();
                ICSharpCode.SharpZipLib.Zip.ZipOutputStream s = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(ms);
                string filePath = AppConst.djc_Path;
                if (System.IO.Directory.Exists(filePath))
                {
                    bool IsSucceed = ZipManager.ZipFileDirectory(filePath, s, string.Empty);
                    // Finish writes the zip's closing directory, and Close also closes ms. That is
                    // why the bytes are copied into a new stream, which starts at position 0.
                    s.Finish();
                    s.Close();
                    if (IsSucceed)
                    {
                        result = new MemoryStream(ms.ToArray());
                        result.Position = 0;
                    }
                    else
                    {
                        result = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
            }

            try
            {
                // WebOperationContext.Current is null outside a web request; the empty catch lets
                // the method still return the result in that case.
                WebOperationContext.Current.OutgoingResponse.ContentType = "application/zip";
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// Works like GetResource_A, except that the entry-name transform is cleared and the folder
        /// path ends with a directory separator before it is passed to ZipManager.
        /// </summary>
        public static Stream GetResource_G()
        {
            Stream result = null;
            try
            {
                MemoryStream ms = new MemoryStream();
                ICSharpCode.SharpZipLib.Zip.ZipOutputStream s = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(ms);
                s.NameTransform = null;
                string filePath = AppConst.djc_Path + System.IO.Path.DirectorySeparatorChar;
                if (System.IO.Directory.Exists(filePath))
                {
                    bool IsSucceed = ZipManager.ZipFileDirectory(filePath, s, string.Empty);
                    s.Finish();
                    s.Close();
                    if (IsSucceed)
                    {
                        result = new MemoryStream(ms.ToArray());
                        result.Position = 0;
                    }
                    else
                    {
                        result = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
            }

            try
            {
                WebOperationContext.Current.OutgoingResponse.ContentType = "application/zip";
            }
            catch (Exception ex)
            {
            }
            return result;
        }
        #endregion

        #region 照片处理

        /// <summary>
        /// Clears PhotoStream and deletes the temporary folder, and only if that deletion succeeds
        /// writes each row's photos and zips the Photo folder. This method changes the table passed
        /// in, because it blanks its picture columns.
        /// </summary>
        public static void SavePhotoToFile(DataTable dt)
        {
            PhotoStream = null;

            if (DeleteFiles())
            {
                string s1 = CommonData.TempPhotoPathChild;
                s1 = CommonData.TempPhotoPathRelative;
                s1 = CommonData.TempPhotoPathEmployee;
                foreach (DataRow dr in dt.Rows)
                {
                    //保存家长照片到临时目录
                    string HolderSysNO = dr["HolderSysNO"].ToString().Trim();
                    string HolderType = dr["HolderType"].ToString().Trim();
                    string HolderPicture = dr["HolderPicture"].ToString();
                    string ChildSysNO = dr["ChildSysNO"].ToString().Trim();
                    string ChildPicture = dr["ChildPicture"].ToString();

                    // The holder photo goes to the folder for its holder type, and the child photo
                    // always uses type "1"; employee rows have an empty child id, so nothing is
                    // written for them.
                    SaveSinglePhotoToFile(HolderSysNO, HolderType, HolderPicture);
                    SaveSinglePhotoToFile(ChildSysNO, "1", ChildPicture);

                    // Blanking the pictures keeps the Base64 data out of the response
                    // GetPeopleInfo builds next.
                    dr["HolderPicture"] = string.Empty;
                    dr["ChildPicture"] = string.Empty;
                }
                dt.AcceptChanges();
                System.GC.Collect();
                MemoryStream ms = new MemoryStream();
                ICSharpCode.SharpZipLib.Zip.ZipOutputStream s = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(ms);
                bool IsSucceed = ZipManager.ZipFileDirectory(CommonData.TempFileFolderPath + "Photo", s, string.Empty);
                s.Finish();
                s.Close();
                // PhotoStream is only set when ZipManager reports success; otherwise it stays
                // null.
                if (IsSucceed)
                {
                    PhotoStream = new MemoryStream(ms.ToArray());
                    PhotoStream.Position = 0;
                }
                else
                {
                    PhotoStream = null;
                }
            }
        }

        /// <summary>
        /// Deletes the temporary folder with everything in it and resets the temporary path
        /// properties. It returns false, after logging, when the deletion throws, for example if a
        /// file inside is still open.
        /// </summary>
        private static bool DeleteFiles()
        {
            try
            {
                System.GC.Collect();
                if (Directory.Exists(CommonData.TempFileFolderPath))
                {
                    Directory.Delete(CommonData.TempFileFolderPath, true);
                }
                CommonData.TempPhotoPathChild = string.Empty;
                CommonData.TempPhotoPathEmployee = string.Empty;
                CommonData.TempPhotoPathRelative = string.Empty;
                CommonData.TempFileFolderPath = string.Empty;
                CommonData.TempFilePath = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
                return false;
            }
        }

        private static void SaveSinglePhotoToFile(string SysNO, string PhotoType, string PhotoString)
        {
            // An empty picture or id writes nothing.
            if (PhotoString == string.Empty || SysNO.Trim() == string.Empty)
            {
                return;
            }
            byte[] result = null;
            try
            {
                result = Convert.FromBase64String(PhotoString);
                // The picture is decoded and passed through ResetImageSize; if either step fails,
                // the photo is skipped without a log entry.
                result = VELLENO.Common.USBCameraManager.ResetImageSize(result, 340);
            }
            catch
            {
                return;
            }
            if (result != null)
            {
                string FileName = GetFileName(PhotoType, SysNO);
                if (FileName != string.Empty)
                {
                    // An existing file is kept. When one child appears in several relationship
                    // rows, the first photo written wins.
                    if (!File.Exists(FileName))
                    {
                        using (FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write))
                        {
                            fs.Write(result, 0, result.Length);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the photo path from the holder type: "1" uses the child folder, "2" the relative
        /// folder, and any other type the employee folder. For example, type "2" with id "15" gives
        /// TempPhotoPathRelative + "\15.jpg". An empty type or id returns an empty string.
        /// </summary>
        public static string GetFileName(string HolderType, string SysNO)
        {
            if (HolderType == string.Empty || SysNO == string.Empty)
            {
                return string.Empty;
            }

            string FileName = string.Empty;
            if (HolderType == "1")
            {
                FileName = CommonData.TempPhotoPathChild + "\\" + SysNO + ".jpg";
            }
            else if (HolderType == "2")
            {
                FileName = CommonData.TempPhotoPathRelative + "\\" + SysNO + ".jpg";
            }
            else
            {
                FileName = CommonData.TempPhotoPathEmployee + "\\" + SysNO + ".jpg";
            }
            return FileName;
        }
        #endregion

        #region 上传日志
        public static string UploadLog(Stream LogFile)
        {
            byte[] buffer = new byte[655350];
            int count = 0;
            // The first chunk is read on the request thread, and a body that starts out empty
            // shows no dialog at all.
            count = LogFile.Read(buffer, 0, buffer.Length);
            if (count > 0)
            {
                // Invoke waits for the form thread, so the request stays open until the dialog is
                // closed; this keeps LogFile readable while the rest of it is copied inside the
                // delegate.
                MainForm.Invoke(new Action(delegate()
                {
                    SaveFileDialog Saver = new SaveFileDialog();
                    Saver.Filter = "Excel files (*.zip)|*.zip";
                    Saver.FilterIndex = 0;
                    Saver.RestoreDirectory = true;
                    Saver.CreatePrompt = true;
                    Saver.Title = "保存为zip文件";
                    Saver.FileName = "AG型机日志文件" + DateTime.Now.ToString("_yyyyMMddHHmmss");
                    // If the dialog is cancelled, the uploaded log is dropped, and the reply is
                    // still "ok".
                    if (Saver.ShowDialog() == DialogResult.OK)
                    {
                        using (FileStream fs = File.Create(Saver.FileName))
                        {
                            try
                            {
                                while (count > 0)
                                {
                                    fs.Write(buffer, 0, count);
                                    count = LogFile.Read(buffer, 0, buffer.Length);
                                }
                            }
                            catch (Exception EX) { MsgManager.OnError(EX); }
                        }

                    }
                }));
            }
            return "ok";
        }
        #endregion
    }
}
