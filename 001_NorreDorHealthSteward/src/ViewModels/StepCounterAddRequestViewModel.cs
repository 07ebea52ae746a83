/*
 * Batches step readings for upload: a device id and platform, plus a list of readings, each with a
 * date, a date-time, a step count and an uploaded flag.
 */
using System;
using System.Collections.Generic;
using DralaTix;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    public class StepCounterAddRequestViewModel : IStepCounterAddRequestViewModel
    {
        public List<StepCounterRequestViewModel> List { get; set; }

        public string DeviceId { get; set; }
        public RuntimePlatformType Platform { get; set; }
    }

    public class StepCounterRequestViewModel : ViewModelBase, IStepCounterRequestViewModel
    {

        public DateTime WriteDate { get; set; }

        public DateTime WriteDateTime { get; set; }

        /// <summary>
        /// Step is a long, so large cumulative counts fit without overflow.
        /// </summary>
        public long Step { get; set; }

        /// <summary>
        /// 是否已上傳
        /// </summary>
        public bool Uploaded { get; set; }
    }
}
