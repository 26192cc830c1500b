/*
 * Holds one food's identifiers and nutrient figures as a plain data object for the persistence
 * layer. Every value, including the weights and every nutrient amount, is kept as text, so any
 * parsing or arithmetic is left to the code that reads them. The class has no logic beyond
 * pass-through properties and two constructors. The parameterless constructor leaves every
 * property null. The string-taking constructor pre-fills the nutrient values with "0" and leaves
 * the identifying fields null.
 */
namespace VELLENO.Interfaces.Persistence
{
    public class DietNutrition
    {
        /// <summary>
        /// Public field rather than a property, and the only member that starts as an empty string
        /// instead of null; nothing else in the class reads or sets it.
        /// </summary>
        public string preview_id = string.Empty;

        #region 变量
        /// <summary>
        /// Backing fields default to null; they are read and written only through the matching
        /// properties below.
        /// </summary>
        private string _SysNO;
        private string _FoodTypeSysNO;
        private string _Name;
        private string _AliasName;
        /// <summary>
        /// Weight and AvailableWeight are separate text values; no code here relates one to the
        /// other or to the nutrient amounts.
        /// </summary>
        private string _Weight;
        private string _AvailableWeight;
        /// <summary>
        /// From here to _Mn are the 26 nutrient values, the same set the second constructor zeroes.
        /// </summary>
        private string _Calorie;
        private string _Protein;
        private string _Fat;
        private string _Carbohydrate;
        private string _Ash;
        private string _Carotine;
        private string _Fibre;
        private string _Cholesterol;
        private string _VA;
        private string _VC;
        private string _VD;
        private string _VE;
        private string _VB1;
        private string _VB2;
        private string _VB3;
        private string _VB9;
        private string _Ca;
        private string _P;
        private string _K;
        private string _Na;
        private string _Mg;
        private string _Fe;
        private string _Zn;
        private string _Se;
        private string _Cu;
        private string _Mn;
        #endregion

        #region 属性
        /// <summary>
        /// Each property passes straight through to its field with no trimming, parsing or
        /// validation, so any string, including null or non-numeric text, is stored as given.
        /// </summary>
        public string SysNO
        {
            get { return _SysNO; }
            set { _SysNO = value; }
        }
        public string FoodTypeSysNO
        {
            get { return _FoodTypeSysNO; }
            set { _FoodTypeSysNO = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string AliasName
        {
            get { return _AliasName; }
            set { _AliasName = value; }
        }
        public string Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        public string AvailableWeight
        {
            get { return _AvailableWeight; }
            set { _AvailableWeight = value; }
        }
        public string Calorie
        {
            get { return _Calorie; }
            set { _Calorie = value; }
        }
        public string Protein
        {
            get { return _Protein; }
            set { _Protein = value; }
        }
        public string Fat
        {
            get { return _Fat; }
            set { _Fat = value; }
        }
        public string Carbohydrate
        {
            get { return _Carbohydrate; }
            set { _Carbohydrate = value; }
        }
        public string Ash
        {
            get { return _Ash; }
            set { _Ash = value; }
        }
        public string Carotine
        {
            get { return _Carotine; }
            set { _Carotine = value; }
        }
        public string Fibre
        {
            get { return _Fibre; }
            set { _Fibre = value; }
        }
        public string Cholesterol
        {
            get { return _Cholesterol; }
            set { _Cholesterol = value; }
        }
        public string VA
        {
            get { return _VA; }
            set { _VA = value; }
        }
        public string VC
        {
            get { return _VC; }
            set { _VC = value; }
        }
        public string VD
        {
            get { return _VD; }
            set { _VD = value; }
        }
        public string VE
        {
            get { return _VE; }
            set { _VE = value; }
        }
        public string VB1
        {
            get { return _VB1; }
            set { _VB1 = value; }
        }
        public string VB2
        {
            get { return _VB2; }
            set { _VB2 = value; }
        }
        public string VB3
        {
            get { return _VB3; }
            set { _VB3 = value; }
        }
        public string VB9
        {
            get { return _VB9; }
            set { _VB9 = value; }
        }
        public string Ca
        {
            get { return _Ca; }
            set { _Ca = value; }
        }
        public string P
        {
            get { return _P; }
            set { _P = value; }
        }
        public string K
        {
            get { return _K; }
            set { _K = value; }
        }
        public string Na
        {
            get { return _Na; }
            set { _Na = value; }
        }
        public string Mg
        {
            get { return _Mg; }
            set { _Mg = value; }
        }
        public string Fe
        {
            get { return _Fe; }
            set { _Fe = value; }
        }
        public string Zn
        {
            get { return _Zn; }
            set { _Zn = value; }
        }
        public string Se
        {
            get { return _Se; }
            set { _Se = value; }
        }
        public string Cu
        {
            get { return _Cu; }
            set { _Cu = value; }
        }
        public string Mn
        {
            get { return _Mn; }
            set { _Mn = value; }
        }
        #endregion

        /// <summary>
        /// Leaves all 32 backing fields null; callers that parse the numbers must allow for null
        /// when an object is built this way.
        /// </summary>
        public DietNutrition()
        {}

        /// <summary>
        /// Only the 26 nutrient properties are set, each to "0". SysNO, FoodTypeSysNO, Name,
        /// AliasName, Weight and AvailableWeight stay null, and preview_id keeps its empty string.
        /// </summary>
        public DietNutrition(string set)
        {
            // Assigns through the properties rather than the fields, which has the same effect
            // here because the setters do nothing else.
            Calorie = "0";
            Protein = "0";
            Fat = "0";
            Carbohydrate = "0";
            Ash = "0";
            Carotine = "0";
            Fibre = "0";
            Cholesterol = "0";
            VA = "0";
            VC = "0";
            VD = "0";
            VE = "0";
            VB1 = "0";
            VB2 = "0";
            VB3 = "0";
            VB9 = "0";
            // The same zeroing continues for Ca through Mn, so after this constructor no nutrient
            // property reads as null.
            Ca = "0";
            P = "0";
            K = "0";
            Na = "0";
            Mg = "0";
            Fe = "0";
            Zn = "0";
            Se = "0";
            Cu = "0";
            Mn = "0";
        }

    }
}
