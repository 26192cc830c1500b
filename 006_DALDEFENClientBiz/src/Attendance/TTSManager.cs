/*
 * Turns a speech template into the announcement for one card swipe by substituting the holder's
 * and the student's fields into fixed placeholders.
 */
using Interface.Persistence;
using Interface.Persistence.OldEntity;

namespace DALDEFEN.ClientBiz.Attendance
{
    /// <summary>
    /// 语音播报文本
    /// </summary>
    public class TTSManager
    {
        /// <summary>
        /// 把模板中的 [姓名]（刷卡人）、[关系]、[学生]、[班级] 换成本次刷卡的内容；教师刷卡时 [学生]、[班级] 取刷卡人本人
        /// </summary>
        /// <param name="Event">刷卡事件</param>
        /// <param name="Template">播报模板</param>
        /// <returns>播报文本</returns>
        public static string GetSpeakString(CardEvent Event, string Template)
        {
            User holder = Event.CardHolder;
            User student = Event.Student ?? holder;
            // A null field just deletes its placeholder, as String.Replace treats null; each
            // Replace also rescans text inserted by the earlier ones.
            return Template.Replace("[姓名]", holder.DisplayName).Replace("[关系]", holder.Relationship)
                .Replace("[学生]", student.DisplayName).Replace("[班级]", student.ClassName);
        }
    }
}
