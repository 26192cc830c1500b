/*
 * Classifies file names as music, video, photo or plain-text notification files by extension, and
 * builds comma-separated lists of the accepted extensions. Each public check hands one fixed
 * extension array to a shared matcher, and each list getter hands one to a shared joiner.
 */
#region

using System;
using System.IO;

#endregion

namespace DALDEFEN.ClientBiz.Attendance
{
    public class CheckFile
    {
        private static string[] MusicTypes = { "mp3", "wav", "wma" };

        private static string[] VideoTypes = { "avi", "wmv", "flv", "asf", "asx", "rm", "rmvb", "mpg", "mpeg", "3gp", "mov", "mp4", "m4v", "mkv", "vob" };
        
        private static string[] PhotoTypes = { "jpg", "jpeg", "png", "bmp", "gif" };

        private static string[] NotificationTypes = { "txt" };

        public static bool CheckIsMusicFile(string FileName)
        {
            return InnerCheck(FileName,MusicTypes);
        }

        public static bool CheckIsVideoFile(string FileName)
        {
            return InnerCheck(FileName, VideoTypes);
        }

        public static bool CheckIsPhotoFile(string FileName)
        {
            return InnerCheck(FileName, PhotoTypes);
        }

        public static bool CheckIsNotificationFile(string FileName)
        {
            return InnerCheck(FileName, NotificationTypes);
        }

        private static bool InnerCheck(string FileName, string[] Exts)
        {
            // For "Song.MP3" this gives "mp3", so matching ignores case. A name without an
            // extension yields an empty string, which matches no entry. A null name makes the
            // Replace call throw.
            string ext = Path.GetExtension(FileName).Replace(".", "").ToLower();
            foreach (string e in Exts)
            {
                if (e == ext)
                {
                    return true;
                }
            }
            return false;
        }

        public static string GetMusicExts()
        {
            return GetExts(MusicTypes);
        }

        public static string GetVideoExts()
        {
            return GetExts(VideoTypes);
        }
        
        public static string GetPhotoExts()
        {
            return GetExts(PhotoTypes);
        }

        private static string GetExts(string[] Exts)
        {
            string exts = string.Empty;
            foreach (string e in Exts)
            {
                exts += ", " + e;
            }
            if (exts.Length > 0)
            {
                // Every entry was prefixed with ", ", so dropping two characters removes only the
                // leading separator: {"mp3","wav","wma"} becomes "mp3, wav, wma". An empty array
                // returns an empty string.
                exts = exts.Substring(2);
            }
            return exts;
        }

    }
}
