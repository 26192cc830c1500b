/*
 * Classifies a file name as audio, text notification, image or video by its extension, and formats
 * the audio, image and video extension lists as text for display. Every check goes through
 * InnerCheck and every list goes through GetExts, and both work on the static arrays.
 */
namespace DALDEFEN.ClientBiz.Files.ExcelImport
{
    using System;
    using System.IO;

    public class CheckFile
    {
        private static string[] MusicTypes = new string[] { "mp3", "wav", "wma" };
        private static string[] NotificationTypes = new string[] { "txt" };
        private static string[] PhotoTypes = new string[] { "jpg", "jpeg", "png", "bmp", "gif" };
        private static string[] VideoTypes = new string[] { "avi", "wmv", "flv", "asf", "asx", "rm", "rmvb", "mpg", "mpeg", "3gp", "mov", "mp4", "m4v", "mkv", "vob" };

        public static bool CheckIsMusicFile(string FileName)
        {
            return InnerCheck(FileName, MusicTypes);
        }

        public static bool CheckIsNotificationFile(string FileName)
        {
            return InnerCheck(FileName, NotificationTypes);
        }

        public static bool CheckIsPhotoFile(string FileName)
        {
            return InnerCheck(FileName, PhotoTypes);
        }

        public static bool CheckIsVideoFile(string FileName)
        {
            return InnerCheck(FileName, VideoTypes);
        }

        /// <summary>
        /// Prefixes each extension with ", " and then drops the first two characters, so { "mp3",
        /// "wav", "wma" } gives "mp3, wav, wma". An empty array returns an empty string.
        /// </summary>
        private static string GetExts(string[] Exts)
        {
            string str = string.Empty;
            foreach (string str2 in Exts)
            {
                str = str + ", " + str2;
            }
            if (str.Length > 0)
            {
                str = str.Substring(2);
            }
            return str;
        }

        public static string GetMusicExts()
        {
            return GetExts(MusicTypes);
        }

        public static string GetPhotoExts()
        {
            return GetExts(PhotoTypes);
        }

        public static string GetVideoExts()
        {
            return GetExts(VideoTypes);
        }

        private static bool InnerCheck(string FileName, string[] Exts)
        {
            // Path.GetExtension keeps only the part after the last dot, so "Song.Final.MP3" gives
            // ".MP3" and then "mp3". Lowering the case makes the match case-insensitive, and a
            // name without an extension yields "", which matches no list.
            string str = Path.GetExtension(FileName).Replace(".", "").ToLower();
            foreach (string str2 in Exts)
            {
                if (str2 == str)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
