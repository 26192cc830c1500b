using System.Collections.Generic;

namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// A dish (recipe) with its nutrients; the cloud keeps it as diet_menu_bs.
    /// </summary>
    public class DietMenu
    {
        public string SysNO { get; set; }
        public string FoodTypeSysNO { get; set; }
        public string Name { get; set; }
        public string Weight { get; set; }
        public string Step { get; set; }
        public string Property { get; set; }
        public string Tips { get; set; }
        public List<DietNutrition> NutritionList { get; } = new List<DietNutrition>();
    }
}
