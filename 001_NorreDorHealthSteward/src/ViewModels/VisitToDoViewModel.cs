/*
 * One to-do item of a visit, linked by VisitRecordSeq, with its text and status.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class VisitToDoViewModel
    {
        public string RowId { get; set; }
        public long VisitRecordSeq { get; set; }
        public string Content { get; set; }
        public ToDoStatus Status { get; set; }
    }
}
