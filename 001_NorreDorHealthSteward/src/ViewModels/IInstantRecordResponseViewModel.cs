namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// Marks the instant (today's) responses of diet, sleep and walk; each declares its own Goal
    /// and Current, in its own type.
    /// </summary>
    public interface IInstantRecordResponseViewModel
    {
    }
}
