/*
 * Kinds of rating image; Custom is zero and so is the default value.
 */
namespace NorreDor.HealthStewardApp.Control
{
    public enum RatingImageType
    {
        Custom = 0,
        Star = 1,
        Heart = 2,
    }
}
