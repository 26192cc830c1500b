/*
 * Holds the numeric codes stored for students: gender Male is 1 and day-care type StayAtDay is 1.
 */
namespace VELLENO.Common
{
    /// <summary>
    /// 学生相关代码值
    /// </summary>
    public static class CommonUtil
    {
        public enum StudentGender
        {
            Male = 1
        }

        public enum StudentType
        {
            /// <summary>
            /// 日托
            /// </summary>
            StayAtDay = 1
        }
    }
}
