namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// The diet trend: the record trend of diet heads.
    /// </summary>
    public interface IDietTrendResponseViewModel<TTrendModel> : IRecordTrendResponseViewModel<TTrendModel>
    {
    }
}
