using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// The conversation being read: the request for its pages plus its rating and status.
    /// </summary>
    public class ConsultConversationViewModel : ConsultBodyRequestViewModel
    {
        public int Score { get; set; }
        public ConsultStatus? Status { get; set; }
    }

    /// <summary>
    /// A message of the conversation.
    /// </summary>
    public class ConsultMessageViewModel : ConsultBodyResponseViewModel
    {
    }

    /// <summary>
    /// A category to ask a question under, shown by its description.
    /// </summary>
    public class ConsultCategoryOptionViewModel : ViewModelBase
    {
        public ConsultCategory Category { get; set; }
        public string Text { get { return Category.Description(); } }
    }
}
