/*
 * Pairs one student, or one employee, with that person's WorkShift entries; neither class derives
 * from jsonBase.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
    public class Student_WorkShift
    {
        public StudentInfo student { get; set; } 
        /// <summary>
        /// The list stays null until assigned.
        /// </summary>
        public List<WorkShift> workShiftList { get; set; }
    }

    public class Employee_WorkShift
    {
        public EmployeeInfo_bs employee { get; set; } 
        public List<WorkShift> workShiftList { get; set; }
    }
}
