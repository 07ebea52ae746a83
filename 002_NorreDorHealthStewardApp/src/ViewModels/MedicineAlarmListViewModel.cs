/*
 * Holds the list of medicine alarms for binding, on top of ViewModelBase.
 */
using NorreDor.HealthSteward.ViewModels;
using System.Collections.Generic;

namespace NorreDor.HealthStewardApp.ViewModels
{
    public class MedicineAlarmListViewModel : ViewModelBase
    {
        public List<MedicineAlarmViewModel> List { get; set; }
    }
}
