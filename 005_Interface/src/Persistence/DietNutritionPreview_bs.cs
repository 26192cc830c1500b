/*
 * Holds one nutrient amount of a recipe preview: the recipe-nutrient id, the nutrient id and the
 * amount as text.
 */
namespace Interface.Persistence
{
    public class DietNutritionPreview_bs : jsonBase
    {
        public DietNutritionPreview_bs()
        {
            // Setting nutrition_id to 0 repeats the default. What matters is that weight starts as
            // an empty string instead of null, while id keeps its default of 0.
            nutrition_id = 0;
            weight = "";
        }

        long _id;
        long _nutrition_id;
        /// <summary>
        /// weight is text, so amounts with units or decimals are stored as given and nothing here
        /// parses them.
        /// </summary>
        string _weight;
        /// <summary>
        /// 食谱营养素id
        /// </summary>
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 营养素id
        /// </summary>
        public long nutrition_id
        {
            get { return _nutrition_id; }
            set { _nutrition_id = value; }
        }
        /// <summary>
        /// 含量
        /// </summary>
        public string weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
    }
}
