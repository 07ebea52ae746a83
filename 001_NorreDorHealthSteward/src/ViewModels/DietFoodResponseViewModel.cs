namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 食物: the same fields as a food of a sub-category.
    /// </summary>
    public class DietFoodResponseViewModel : DietSubCategoryResponseViewModel
    {
    }
}
