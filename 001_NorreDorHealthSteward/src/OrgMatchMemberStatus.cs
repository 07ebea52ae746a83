/*
 * Organization match decision codes 1 and 2; the default 0 has no name.
 */
namespace NorreDor.HealthSteward
{
    public enum OrgMatchMemberStatus
    {
        Cancel = 1, // 不媒合
        Match = 2 // 媒合
    }
}
