namespace Interface.Persistence
{
    /// <summary>
    /// 班次用户类型（WorkShift_User.user_type），取值同刷卡用户类型：2 学生，3 员工
    /// </summary>
    public enum WorkShiftUserType
    {
        type_student = 2,
        type_employee = 3
    }
}
