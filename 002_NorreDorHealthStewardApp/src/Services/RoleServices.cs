/*
 * Decides whether a role belongs to the admin group by its position in a fixed role list.
 */
using System;
using System.Collections.Generic;

namespace NorreDor.HealthStewardApp.Services
{
    public static class RoleServices
    {
        //身份別，經過送審的身份別
        private readonly static List<HealthSteward.Role> _RoleList = new List<HealthSteward.Role>
        {
            HealthSteward.Role.None,
            HealthSteward.Role.Guardian,
            HealthSteward.Role.Nurse,
            HealthSteward.Role.Caregiver,
            HealthSteward.Role.Informant,
            HealthSteward.Role.MedicalInstitution,
            HealthSteward.Role.HealthcareOrganization,
            HealthSteward.Role.Manufacturer,
            HealthSteward.Role.UTSystem
        };


        public static bool IsInAdminGroup(HealthSteward.Role ByRole)
        {
            // IndexOf gives 0 for None and -1 for a role not in the list, so both give false; for
            // example, Guardian at index 1 gives true.
            return _RoleList.IndexOf(ByRole) > 0;
        }

    }
}
