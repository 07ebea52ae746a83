/*
 * Collects a notice for one member and sends it when the page's button is pressed. The RowId
 * constructor builds the view model, OnShown binds it, and DoWork reads it back from
 * BindingContext. DoWork checks type, subject and content in that order and stops at the first
 * missing one with a message. Otherwise it sends the notice and closes the page on a success code.
 */
using NorreDor.HealthSteward.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberNoticeSendPage : StandardButtonPage
    {
        string _RowId = null;
        MemberNoticeSendViewModel _SendData = null;

        public MemberNoticeSendPage ()
		{
			InitializeComponent ();
            Initialize();
		}

        public MemberNoticeSendPage (string RowId)
        {
            InitializeComponent ();

            _RowId = RowId;
            // The member's row id travels inside the view model sent to the service.
            _SendData = new MemberNoticeSendViewModel() { MemberRowId = RowId };

            Initialize();
        }

        public void Initialize ()
        {
            ButtonText = "發送";
        }

        protected override void OnShown()
        {
            base.OnShown();

            // Binding waits until the page is shown, so fields fill from this model.
            BindingContext = _SendData;
        }

        protected async override System.Threading.Tasks.Task DoWork()
        {
            var SendData = BindingContext as MemberNoticeSendViewModel;
            // The enum's default value counts as no type chosen.
            if (SendData.NoticeType == default(HealthSteward.HospitalMemberNotice))
            {
                await ShowMessage("請輸入類別");
                return;
            }
            if(string.IsNullOrEmpty(SendData.Subject))
            {
                await ShowMessage("請輸入主旨");
                return;
            }
            if (string.IsNullOrEmpty(SendData.Content))
            {
                await ShowMessage("請輸入內容");
                return;
            }
            try
            {
                var DataResponse = await Services.MemberServices.SendMemberNotice(BindingContext as MemberNoticeSendViewModel);
                if (!await CheckAuthorization(DataResponse, true)) 
                    return;

                // Any code other than success keeps the page open so the user can retry.
                if (DataResponse.Code == DralaTix.Net.DataResponseStatus.Default.Success.Code)
                {
                    await Navigation.PopAsync();
                }
                else
                {
                    await ShowMessage("發送失敗，請重新操作");
                }
            }
            catch (System.Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
        }
    }
}
