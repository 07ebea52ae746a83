/*
 * Summarizes one consultation: title, category, creation time, row id and current page, plus a
 * status, rate score and rate time that are nullable and stay null until set.
 */
using System;

namespace NorreDor.HealthSteward.ViewModels
{
    public class ConsultHeadResponseViewModel : ViewModelBase, IConsultHeadResponseViewModel
    {
        public string Title { get; set; }

        public ConsultCategory Category { get; set; }

        public ConsultStatus? Status { get; set; }

        public int? RateScore { get; set; }

        public DateTime? RateDateTime { get; set; }

        public int CurrentPage { get; set; }
        public string RowId { get; set; }

        public DateTime CreateDateTime { get; set; }
    }
}
