/*
 * Describes one menu dish: ids including former_id and food_type_id, its name and weight as text,
 * arrangement and store codes, a list of nutrition entries, and recipe, property and tips text.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
    public class diet_menu_bs : jsonBase
    {
        /// <summary>
        /// Only recipe, property and tips start as empty strings. name and weight stay null, and
        /// nutrition_units stays null until a list is assigned, so callers must check it before
        /// adding.
        /// </summary>
        public diet_menu_bs()
        {
            this.recipe = string.Empty;
            this.property = string.Empty;
            this.tips = string.Empty;
        }
        private long _id;

        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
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
        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _weight;

        public string weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        /// <summary>
        /// arrange_type and store_type are raw longs; no enum or range check limits which codes can
        /// be stored.
        /// </summary>
        private long _arrange_type;

        public long arrange_type
        {
            get { return _arrange_type; }
            set { _arrange_type = value; }
        }

        /// <summary>
        /// Holds DietNutritionPreview_bs items rather than diet_nutrition_bs, so the two nutrition
        /// shapes are separate types.
        /// </summary>
        private List<DietNutritionPreview_bs> _nutrition_units;

        public List<DietNutritionPreview_bs> nutrition_units
        {
            get { return _nutrition_units; }
            set { _nutrition_units = value; }
        }

        private long _store_type;

        public long store_type
        {
            get { return _store_type; }
            set { _store_type = value; }
        }

        private string _recipe;

        public string recipe
        {
            get { return _recipe; }
            set { _recipe = value; }
        }
        private string _property;

        public string property
        {
            get { return _property; }
            set { _property = value; }
        }
        private string _tips;

        public string tips
        {
            get { return _tips; }
            set { _tips = value; }
        }
    }
}
