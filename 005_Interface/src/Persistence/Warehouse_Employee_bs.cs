/*
 * Pairs a row id with an employee_id; these entries fill Warehouse_bs.employees.
 */
namespace Interface.Persistence
{
    public class Warehouse_Employee_bs : jsonBase
    {
        private long idField;
        private long employee_idField;

        /// <summary>
        /// Only "id" is added to the inherited IgnoreList; employee_id is not.
        /// </summary>
        public Warehouse_Employee_bs()
        {
            IgnoreList.Add("id");
        }

        public long id
        {
            get { return idField; }
            set { idField = value; }
        }

        public long employee_id
        {
            get { return employee_idField; }
            set { employee_idField = value; }
        }
    }
}
