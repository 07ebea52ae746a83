using NorreDor.HealthSteward.ViewModels;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 會員血壓紀錄: the blood pressure history of the member the request names (for staff or a relative), to
    /// look at only.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberBloodPressurePage : BloodPressurePage
    {
        public MemberBloodPressurePage(MemberRequestViewModel ByViewModel)
        {
            InitializeComponent();

            this.Request.RowId = ByViewModel.RowId;
            this.Request.RowIdSourceType = ByViewModel.RowIdSourceType;
            this.CanEdit = false;
            this.ShowAddButton = false;
        }
    }
}
