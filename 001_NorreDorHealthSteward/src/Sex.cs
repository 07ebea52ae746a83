/*
 * Female is 0, so an unset value reads as Female; Unknow is -1.
 */
namespace NorreDor.HealthSteward
{
    public enum Sex
    {
        Unknow = -1,

        Female = 0,

        Male = 1
    }
}
