/*
 * Describes a financial project group, the items that link it to projects, and the project records
 * themselves, all as jsonBase types. A group owns a list of items that its constructor creates
 * empty. Each item's constructor adds "id" to the inherited IgnoreList before any value is set.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Interface.Persistence
{
    public class FinancialProjectGroup_bs : jsonBase
    { 
        /// <summary>
        /// The group's id is a string, unlike the long ids used by the item and project types
        /// below, so values do not pass between them without conversion.
        /// </summary>
        private string _id;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _short_name;

        public string short_name
        {
            get { return _short_name; }
            set { _short_name = value; }
        }

        private List<FinancialProjectGroup_Item_bs> _projects;

        public List<FinancialProjectGroup_Item_bs> projects
        {
            get { return _projects; }
            set { _projects = value; }
        }
        public FinancialProjectGroup_bs()
        {
            // Starting with an empty list lets callers add items at once; the list stays non-null
            // unless something assigns null to projects.
            projects = new List<FinancialProjectGroup_Item_bs>();
        }
    }

    public class FinancialProjectGroup_Item_bs : jsonBase
    {
        public FinancialProjectGroup_Item_bs()
        {
            // Runs on every construction, so "id" is added to IgnoreList before any property is
            // set.
            IgnoreList.Add("id");
        }

        private long _id;

        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        private long _project_id;

        public long project_id
        {
            get { return _project_id; }
            set { _project_id = value; }
        }
    }

    public class FinancialProject_bs : jsonBase
    {
        private long _id;

        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        private long _parent_id;

        public long parent_id
        {
            get { return _parent_id; }
            set { _parent_id = value; }
        }
        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _short_name;

        public string short_name
        {
            get { return _short_name; }
            set { _short_name = value; }
        }
        /// <summary>
        /// The total is kept as text, so this class does no numeric rounding or range check on it.
        /// </summary>
        private string _total;

        public string total
        {
            get { return _total; }
            set { _total = value; }
        }

        private string _memo;

        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
    }
}
