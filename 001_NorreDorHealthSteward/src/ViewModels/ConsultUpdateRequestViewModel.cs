/*
 * Plain carrier of consult fields: two long sequence keys plus content, category and title, with
 * no defaults or validation.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class ConsultUpdateRequestViewModel
    {
        public long AccountMasterSeq { get; set; }
        public long AccountMasterRoleSeq { get; set; }
        public string Content { get; set; }
        public ConsultCategory Category { get; set; }
        public string Title { get; set; }
    }
}
