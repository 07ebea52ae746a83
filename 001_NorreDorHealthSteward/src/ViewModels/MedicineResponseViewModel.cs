namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 藥品資料: the same fields that the add or update request sends.
    /// </summary>
    public class MedicineResponseViewModel : MedicineAddUpdateRequestViewModel
    {
    }
}
