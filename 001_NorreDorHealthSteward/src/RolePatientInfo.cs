/*
 * Adds no members to RoleInfo; only its type tells it apart from other RoleInfo subclasses.
 */
namespace NorreDor.HealthSteward
{
    public class RolePatientInfo : RoleInfo
    { }
}
