/*
 * Bundles the outcome of an exam download, a message, and the list of member exam entries that
 * were downloaded into one result object.
 */
using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    public class DownloadMemberExamViewModel
    {
        public ExamDownloadResult Result { get; set; }
        public string Message { get; set; }
        public List<MemberExamViewModel> Datas { get; set; }
    }
}
