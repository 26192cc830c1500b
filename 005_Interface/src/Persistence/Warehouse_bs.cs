/*
 * Describes a warehouse by id, name and memo, together with a list of Warehouse_Employee_bs
 * entries.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
    /// <summary>
    /// There is no constructor, so employees starts null and nothing, not even id, goes into
    /// IgnoreList, unlike Warehouse_Employee_bs. Callers must create the list before adding
    /// entries.
    /// </summary>
    public class Warehouse_bs : jsonBase
    {
        private long idField;
        private string nameField;
        private string memoField;
        private List<Warehouse_Employee_bs> employeesField;

        public long id
        {
            get { return idField; }
            set { idField = value; }
        }

        public string name
        {
            get{ return nameField; }
            set{ nameField = value; }
        }

        public string memo
        {
            get { return memoField; }
            set { memoField = value; }
        }

        public List<Warehouse_Employee_bs> employees
        {
            get { return employeesField; }
            set { employeesField = value; }
        }
    }
}
