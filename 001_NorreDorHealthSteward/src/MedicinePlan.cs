namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 用藥計畫: what the medicine frequency page answers with; the app reads none of its fields yet.
    /// </summary>
    public class MedicinePlan
    {
    }
}
