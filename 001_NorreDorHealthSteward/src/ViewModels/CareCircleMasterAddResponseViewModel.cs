/*
 * An empty response type with no members and no base class.
 */
using DralaTix;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    public class CareCircleMasterAddResponseViewModel
    {
    }
}
