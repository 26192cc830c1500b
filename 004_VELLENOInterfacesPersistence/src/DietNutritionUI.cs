/*
 * Bundles eleven double-valued figures, one settable property per figure. No totals, units or
 * checks are computed here.
 */
namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// No constructor is declared, so every value starts at 0.0. A stored zero therefore cannot be
    /// told apart from a figure that was never set.
    /// </summary>
    public class DietNutritionUI
    {
        private double _calorie;
        public double Calorie
        {
            set { _calorie = value; }
            get { return _calorie; }
        }
        private double _protein;
        public double Protein
        {
            set { _protein = value; }
            get { return _protein; }
        }
        private double _fat;
        public double Fat
        {
            set { _fat = value; }
            get { return _fat; }
        }
        private double _carbohydrate;
        public double Carbohydrate
        {
            set { _carbohydrate = value; }
            get { return _carbohydrate; }
        }
        private double _fibre;
        public double Fibre
        {
            set { _fibre = value; }
            get { return _fibre; }
        }
        /// <summary>
        /// VA, VC, VE, Ca, Fe and Zn follow the same pattern as the properties above: plain doubles
        /// stored exactly as given. Negative, NaN or infinite values are accepted unchanged.
        /// </summary>
        private double _va;
        public double VA
        {
            set { _va = value; }
            get { return _va; }
        }
        private double _vc;
        public double VC
        {
            set { _vc = value; }
            get { return _vc; }
        }
        private double _ve;
        public double VE
        {
            set { _ve = value; }
            get { return _ve; }
        }
        private double _ca;
        public double Ca
        {
            set { _ca = value; }
            get { return _ca; }
        }
        private double _fe;
        public double Fe
        {
            set { _fe = value; }
            get { return _fe; }
        }
        private double _zn;
        public double Zn
        {
            set { _zn = value; }
            get { return _zn; }
        }
    }
}
