/*
 * Asks for one day's walking record, identified by the query date, a patient row id and a device
 * id; QueryDate is a full DateTime, so any time part travels with it.
 */
using System;
using DralaTix;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    public class WalkInstantRequestViewModel : ViewModelBase, IWalkInstantRequestViewModel
    {
        /// <summary>
        /// 要查詢此日的紀錄
        /// </summary>
        public DateTime QueryDate { get; set; }

        /// <summary>
        /// 就診人名子項目主鍵
        /// </summary>
        public string HospitalPatientRowId { get; set; }

        /// <summary>
        /// 裝置ID(iOS&Android) 
        /// </summary>
        public string DeviceId { get; set; }
    }
}
