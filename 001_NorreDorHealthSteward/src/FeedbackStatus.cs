/*
 * Feedback state; New is 0, so an unset value reads New.
 */
namespace NorreDor.HealthSteward
{
  public enum FeedbackStatus
    {
        New = 0,
        Replied = 1
    }
}
