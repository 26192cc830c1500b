/*
 * Builds the local folder and file paths the client uses, all rooted at the executable's startup
 * folder. Most getters compose their path on first read, create the folder if it is missing, and
 * cache the string; later reads return the cache without checking the disk again, so a folder
 * deleted while the program runs is not recreated. Paths nest through one another: ImagePath sits
 * under SystemPath, the per-kind image folders and Temp sit under ImagePath, and the
 * batch-registration folders sit under TempFileFolderPath, so reading a child also creates its
 * parents first. The batch-registration properties also have setters that replace the cached value
 * outright.
 */
using System.Windows.Forms;

namespace VELLENO.Common
{
    public class CommonData
    {
        #region 系统路径
        private static string _SystemPath = string.Empty;
        /// <summary>
        /// 系统路径
        /// </summary>
        public static string SystemPath
        {
            get
            {
                // Startup folder plus a trailing backslash; every other path in this class is
                // appended to this value.
                if (_SystemPath == string.Empty)
                {
                    //获取系统路径
                    _SystemPath = Application.StartupPath + "\\";
                }
                return _SystemPath;
            }
        }

        private static string _ImagePath = string.Empty;
        /// <summary>
        /// 系统图片存储路径
        /// </summary>
        public static string ImagePath
        {
            get
            {
                if (_ImagePath == string.Empty)
                {
                    // The folder is created here once; it is the parent of the Student, Relative,
                    // Employee, Visitor and Temp folders below.
                    _ImagePath = SystemPath + "\\Images\\";
                    if (!System.IO.Directory.Exists(_ImagePath))
                    {
                        System.IO.Directory.CreateDirectory(_ImagePath);
                    }
                }
                return _ImagePath;
            }
        }

        /// <summary>
        /// 多相机配置文件
        /// </summary>
        private static string _MultiChannelFileName = string.Empty;
        public static string MultiChannelFileName
        {
            get
            {
                // Only the file path is built; unlike the folder getters nothing is created on
                // disk, so the file may not exist yet.
                if (_MultiChannelFileName == string.Empty)
                {
                    _MultiChannelFileName = SystemPath + "\\mc.cfg";
                }
                return _MultiChannelFileName;
            }
        }


        /// <summary>
        /// 语音播报配置文件
        /// </summary>
        private static string _TTSSettingFileName = string.Empty;
        public static string TTSSettingFileName
        {
            get
            {
                if (_TTSSettingFileName == string.Empty)
                {
                    // As with MultiChannelFileName, only the name is composed and no file is
                    // created.
                    _TTSSettingFileName = SystemPath + "\\ts.cfg";
                }
                return _TTSSettingFileName;
            }
        }

        private static string _TempTAHistory = string.Empty;
        /// <summary>
        /// 临时考勤历史文件目录
        /// </summary>
        public static string TempTAHistory
        {
            get
            {
                if (_TempTAHistory == string.Empty)
                {
                    // Parent folder for the two fixed file names returned by File_TXT_TAH and
                    // File_ZIP_TAH.
                    _TempTAHistory = SystemPath + "\\TAHistory\\";
                    if (!System.IO.Directory.Exists(_TempTAHistory))
                    {
                        System.IO.Directory.CreateDirectory(_TempTAHistory);
                    }
                }
                return _TempTAHistory;
            }
        }

        public static string File_TXT_TAH
        {
            get
            {
                // Recomputed on each read, but built on the cached TempTAHistory, whose first read
                // has already created the folder.
                return TempTAHistory + "taht.txt";
            }
        }

        public static string File_ZIP_TAH
        {
            get
            {
                return TempTAHistory + "tahz.zip";
            }
        }



        private static string _TempRecordPath = string.Empty;
        /// <summary>
        /// 文件上传临时目录
        /// </summary>
        public static string TempRecordPath
        {
            get
            {
                if (_TempRecordPath == string.Empty)
                {
                    // Nested inside TempImagePath, so reading this first triggers TempImagePath
                    // and ImagePath, creating Images and Temp before TempRecord.
                    _TempRecordPath = TempImagePath + "TempRecord\\";
                    if (!System.IO.Directory.Exists(_TempRecordPath))
                    {
                        System.IO.Directory.CreateDirectory(_TempRecordPath);
                    }
                }
                return _TempRecordPath;
            }
        }

        private static string _TempImagePath = string.Empty;
        /// <summary>
        /// 图片临时存储目录
        /// </summary>
        public static string TempImagePath
        {
            get
            {
                if (_TempImagePath == string.Empty)
                {
                    _TempImagePath = ImagePath + "Temp\\";
                    if (!System.IO.Directory.Exists(_TempImagePath))
                    {
                        System.IO.Directory.CreateDirectory(_TempImagePath);
                    }
                }
                return _TempImagePath;
            }
        }
        /// <summary>
        /// A fixed file name, so each write replaces the previous temporary image.
        /// GDI+ and the camera open it natively, so it carries the system's path separator.
        /// </summary>
        public static string TempImageBMP
        {
            get
            {
                return (TempImagePath + "TempImage.bmp").Replace('\\', System.IO.Path.DirectorySeparatorChar);
            }
        }
        public static string TempImageJPG
        {
            get
            {
                // Same fixed-name rule as TempImageBMP, so each write replaces the previous JPEG.
                return (TempImagePath + "TempImage.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar);
            }
        }

        private static string _StudentImagePath = string.Empty;
        /// <summary>
        /// 学生图片存储目录
        /// </summary>
        public static string StudentImagePath
        {
            get
            {
                if (_StudentImagePath == string.Empty)
                {
                    // Student, Relative, Employee and Visitor folders all follow this
                    // create-once-and-cache pattern directly under ImagePath.
                    _StudentImagePath = ImagePath + "Student\\";
                    if (!System.IO.Directory.Exists(_StudentImagePath))
                    {
                        System.IO.Directory.CreateDirectory(_StudentImagePath);
                    }
                }
                return _StudentImagePath;
            }
        }

        private static string _RelativeImagePath = string.Empty;
        /// <summary>
        /// 亲属图片存储目录
        /// </summary>
        public static string RelativeImagePath
        {
            get
            {
                if (_RelativeImagePath == string.Empty)
                {
                    _RelativeImagePath = ImagePath + "Relative\\";
                    if (!System.IO.Directory.Exists(_RelativeImagePath))
                    {
                        System.IO.Directory.CreateDirectory(_RelativeImagePath);
                    }
                }
                return _RelativeImagePath;
            }
        }

        private static string _EmployeeImagePath = string.Empty;
        /// <summary>
        /// 职工图片存储目录
        /// </summary>
        public static string EmployeeImagePath
        {
            get
            {
                if (_EmployeeImagePath == string.Empty)
                {
                    _EmployeeImagePath = ImagePath + "Employee\\";
                    if (!System.IO.Directory.Exists(_EmployeeImagePath))
                    {
                        System.IO.Directory.CreateDirectory(_EmployeeImagePath);
                    }
                }
                return _EmployeeImagePath;
            }
        }

        private static string _VisitorImagePath = string.Empty;
        /// <summary>
        /// 访客图片存储目录
        /// </summary>
        public static string VisitorImagePath
        {
            get
            {
                if (_VisitorImagePath == string.Empty)
                {
                    _VisitorImagePath = ImagePath + "Visitor\\";
                    if (!System.IO.Directory.Exists(_VisitorImagePath))
                    {
                        System.IO.Directory.CreateDirectory(_VisitorImagePath);
                    }
                }
                return _VisitorImagePath;
            }
        }

        private static string _TempRegisterPath = string.Empty;
        /// <summary>
        /// 临时注册图片目录
        /// </summary>
        public static string TempRegisterPath
        {
            get
            {
                if (_TempRegisterPath == string.Empty)
                {
                    // This is the same Temp folder as TempImagePath; the file name is appended
                    // after the directory check, so the cached value is a full file path rather
                    // than a folder, and every registration reuses that one file.
                    _TempRegisterPath = ImagePath + "Temp\\";
                    if (!System.IO.Directory.Exists(_TempRegisterPath))
                    {
                        System.IO.Directory.CreateDirectory(_TempRegisterPath);
                    }
                    _TempRegisterPath += "TempRegister.jpg";
                }
                return _TempRegisterPath;
            }
        }


        #endregion

        #region 批量注册
        /// <summary>
        /// 临时文件路径
        /// </summary>
        private static string _TempFileFolderPath = string.Empty;
        /// <summary>
        /// 临时文件夹路径
        /// </summary>
        public static string TempFileFolderPath
        {
            get
            {
                if (_TempFileFolderPath == string.Empty)
                {
                    // The setter stores any value without creating the folder, and TempFilePath
                    // and the Photo paths cache whatever they read first, so changing this
                    // afterwards does not move them. Setting string.Empty restores this default on
                    // the next read.
                    _TempFileFolderPath = ImagePath + "Temp\\TempFile\\";
                    if (!System.IO.Directory.Exists(_TempFileFolderPath))
                    {
                        System.IO.Directory.CreateDirectory(_TempFileFolderPath);
                    }
                }
                return _TempFileFolderPath;
            }
            set { _TempFileFolderPath = value; }
        }

        /// <summary>
        /// 临时压缩文件路径
        /// </summary>
        private static string _TempFilePath = string.Empty;
        /// <summary>
        /// 临时文件路径
        /// </summary>
        public static string TempFilePath
        {
            get
            {
                if (_TempFilePath == string.Empty)
                {
                    // No directory check is needed: reading TempFileFolderPath has already created
                    // the folder.
                    _TempFilePath = TempFileFolderPath + "TempPhoto.zip";
                }
                return _TempFilePath;
            }
            set { _TempFilePath = value; }
        }

        /// <summary>
        /// 服务器照片存放目录-学生照片
        /// </summary>
        private static string _TempPhotoPathChild = string.Empty;
        /// <summary>
        /// 服务器照片存放目录-学生照片
        /// </summary>
        public static string TempPhotoPathChild
        {
            get
            {
                if (_TempPhotoPathChild == string.Empty)
                {
                    // Example: with the default folder this becomes
                    // Images\Temp\TempFile\Photo\Child\ under the startup folder, and
                    // CreateDirectory makes the Photo level too.
                    _TempPhotoPathChild = TempFileFolderPath + "Photo\\Child\\";
                    if (!System.IO.Directory.Exists(_TempPhotoPathChild))
                    {
                        System.IO.Directory.CreateDirectory(_TempPhotoPathChild);
                    }
                }
                return _TempPhotoPathChild;
            }
            set { _TempPhotoPathChild = value; }
        }

        /// <summary>
        /// 服务器照片存放目录-亲属照片
        /// </summary>
        private static string _TempPhotoPathRelative = string.Empty;
        /// <summary>
        /// 服务器照片存放目录-亲属照片
        /// </summary>
        public static string TempPhotoPathRelative
        {
            get
            {
                if (_TempPhotoPathRelative == string.Empty)
                {
                    _TempPhotoPathRelative = TempFileFolderPath + "Photo\\Relative\\";
                    if (!System.IO.Directory.Exists(_TempPhotoPathRelative))
                    {
                        System.IO.Directory.CreateDirectory(_TempPhotoPathRelative);
                    }
                }
                return _TempPhotoPathRelative;
            }
            set { _TempPhotoPathRelative = value; }
        }

        /// <summary>
        /// 服务器照片存放目录-职工照片
        /// </summary>
        private static string _TempPhotoPathEmployee = string.Empty;
        /// <summary>
        /// 服务器照片存放目录-职工照片
        /// </summary>
        public static string TempPhotoPathEmployee
        {
            get
            {
                if (_TempPhotoPathEmployee == string.Empty)
                {
                    _TempPhotoPathEmployee = TempFileFolderPath + "Photo\\Employee\\";
                    if (!System.IO.Directory.Exists(_TempPhotoPathEmployee))
                    {
                        System.IO.Directory.CreateDirectory(_TempPhotoPathEmployee);
                    }
                }
                return _TempPhotoPathEmployee;
            }
            set { _TempPhotoPathEmployee = value; }
        }
        #endregion

        /// <summary>
        /// 学生媒体文件根目录
        /// </summary>
        public static string StudentMediaBasePath
        {
            get
            {
                // Path.Combine with a single argument returns it unchanged, so this is a fixed
                // absolute path that ignores SystemPath and is not created here.
                return System.IO.Path.Combine("D:\\Drarerex\\Media");
            }
        }
    }
}
