namespace VELLENO.Common
{
    public static class appEnum
    {
        /// <summary>
        /// 学生档案历史的LogType（1入学 2升级 3毕业 4转班 5退学）
        /// </summary>
        public enum HistoryOperationType
        {
            班级转园 = 4,
            退学 = 5
        }
    }
}
