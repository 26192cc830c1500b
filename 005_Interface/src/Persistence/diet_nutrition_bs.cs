/*
 * Models one nutrition record: identifiers, names, weights and a set of nutrient amounts, with
 * further values grouped into the nested Vitamin and Metal objects. Every amount, including those
 * inside the nested types, is a string, so units and numeric format are left to whoever fills
 * them. None of the three classes declares a constructor, so every string and both nested objects
 * start null until assigned.
 */
namespace Interface.Persistence
{
    public class diet_nutrition_bs : jsonBase
    {
        private long _id;

        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// former_id and food_type_id are plain longs that default to 0 when unset, so an unset id
        /// cannot be told apart from an explicit 0.
        /// </summary>
        private long _former_id;

        public long former_id
        {
            get { return _former_id; }
            set { _former_id = value; }
        }
        private long _food_type_id;

        public long food_type_id
        {
            get { return _food_type_id; }
            set { _food_type_id = value; }
        }
        /// <summary>
        /// alias is a separate string from name; nothing fills it from name, so it stays null when
        /// unset.
        /// </summary>
        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _alias;

        public string alias
        {
            get { return _alias; }
            set { _alias = value; }
        }
        /// <summary>
        /// weight and available_weight are separate strings; nothing here keeps available_weight at
        /// or below weight or derives one from the other.
        /// </summary>
        private string _weight;

        public string weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        private string _available_weight;

        public string available_weight
        {
            get { return _available_weight; }
            set { _available_weight = value; }
        }

        /// <summary>
        /// Each nutrient string is stored exactly as set, with no parsing, so "12.5" and "12.5g"
        /// are both accepted.
        /// </summary>
        private string _calorie;

        public string calorie
        {
            get { return _calorie; }
            set { _calorie = value; }
        }
        private string _protein;

        public string protein
        {
            get { return _protein; }
            set { _protein = value; }
        }
        private string _fat;

        public string fat
        {
            get { return _fat; }
            set { _fat = value; }
        }
        private string _carbohydrate;

        public string carbohydrate
        {
            get { return _carbohydrate; }
            set { _carbohydrate = value; }
        }
        private string _ash;

        public string ash
        {
            get { return _ash; }
            set { _ash = value; }
        }

        private string _carotine;

        public string carotine
        {
            get { return _carotine; }
            set { _carotine = value; }
        }
        private string _fibre;

        public string fibre
        {
            get { return _fibre; }
            set { _fibre = value; }
        }
        private string _cholesterol;

        public string cholesterol
        {
            get { return _cholesterol; }
            set { _cholesterol = value; }
        }
        /// <summary>
        /// vitamin is null on a new instance, so reading vitamin.va without first assigning a
        /// Vitamin throws NullReferenceException.
        /// </summary>
        private Vitamin _vitamin;

        public Vitamin vitamin
        {
            get { return _vitamin; }
            set { _vitamin = value; }
        }
        private string _p;

        public string p
        {
            get { return _p; }
            set { _p = value; }
        }
        /// <summary>
        /// metal starts null like vitamin; assign a Metal instance before setting any of its
        /// fields.
        /// </summary>
        private Metal _metal;

        public Metal metal
        {
            get { return _metal; }
            set { _metal = value; }
        }
        /// <summary>
        /// store_type is a plain long with no range check.
        /// </summary>
        private long _store_type;

        public long store_type
        {
            get { return _store_type; }
            set { _store_type = value; }
        }
    }

    /// <summary>
    /// Groups twelve values as strings. A Vitamin carries no link back to its owning
    /// diet_nutrition_bs, so one instance can be assigned to several records, and a change made
    /// through one shows in all.
    /// </summary>
    public class Vitamin : jsonBase
    {
        private string _va;

        public string va
        {
            get { return _va; }
            set { _va = value; }
        }
        private string _vd;

        public string vd
        {
            get { return _vd; }
            set { _vd = value; }
        }
        private string _vc;

        public string vc
        {
            get { return _vc; }
            set { _vc = value; }
        }
        private string _ve;

        public string ve
        {
            get { return _ve; }
            set { _ve = value; }
        }
        private string _vb1;

        public string vb1
        {
            get { return _vb1; }
            set { _vb1 = value; }
        }
        private string _vb2;

        public string vb2
        {
            get { return _vb2; }
            set { _vb2 = value; }
        }
        /// <summary>
        /// vb1 to vb12 are separate properties with no shared storage; the numbering skips some
        /// values, so there is no vb4, vb7 or vb8 property to fill.
        /// </summary>
        private string _vb3;

        public string vb3
        {
            get { return _vb3; }
            set { _vb3 = value; }
        }
        private string _vb5;

        public string vb5
        {
            get { return _vb5; }
            set { _vb5 = value; }
        }
        private string _vb6;

        public string vb6
        {
            get { return _vb6; }
            set { _vb6 = value; }
        }
        private string _vb9;

        public string vb9
        {
            get { return _vb9; }
            set { _vb9 = value; }
        }
        private string _vb12;

        public string vb12
        {
            get { return _vb12; }
            set { _vb12 = value; }
        }
        private string _vh;

        public string vh
        {
            get { return _vh; }
            set { _vh = value; }
        }
    }

    /// <summary>
    /// Groups eleven string values under short lower-case names; like Vitamin it is a reference
    /// type, so assigning the same instance to two records makes them share it.
    /// </summary>
    public class Metal : jsonBase
    {
        private string _k;

        public string k
        {
            get { return _k; }
            set { _k = value; }
        }
        private string _ca;

        public string ca
        {
            get { return _ca; }
            set { _ca = value; }
        }
        private string _na;

        public string na
        {
            get { return _na; }
            set { _na = value; }
        }
        private string _mg;

        public string mg
        {
            get { return _mg; }
            set { _mg = value; }
        }
        private string _fe;

        public string fe
        {
            get { return _fe; }
            set { _fe = value; }
        }
        private string _zn;

        public string zn
        {
            get { return _zn; }
            set { _zn = value; }
        }
        private string _se;

        public string se
        {
            get { return _se; }
            set { _se = value; }
        }

        /// <summary>
        /// Each of these strings is independent; none is computed from another or checked against a
        /// total.
        /// </summary>
        private string _cu;

        public string cu
        {
            get { return _cu; }
            set { _cu = value; }
        }
        private string _mn;

        public string mn
        {
            get { return _mn; }
            set { _mn = value; }
        }
        private string _cr;

        public string cr
        {
            get { return _cr; }
            set { _cr = value; }
        }
        private string _mo;

        public string mo
        {
            get { return _mo; }
            set { _mo = value; }
        }
    }
}
