/*
 * Builds a modal form for creating a member care group. Each time the page appears, it rebuilds
 * the member picker inside StackLayoutData. The right button checks the typed group name and the
 * picker's checked member seqs, then sends them through MemberServices.AddMemberGroupData and
 * closes the page only on an OK response. The right-button handler relies on OnAppearing having
 * already created _AddView. Both buttons leave through PopModalAsync.
 */
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberCareGroupAddPage : DualButtonPage
    {
        /// <summary>
        /// Recreated on every appearance, so checked members are not kept when the page disappears
        /// and reappears.
        /// </summary>
        private AddGroupMemberView _AddView;
        public MemberCareGroupAddPage()
        {
            InitializeComponent();

            RightButton.Text = "＋建立";
            LeftButton.Text = "取消";
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            Device.BeginInvokeOnMainThread(() =>
            {
                // Clearing first means only one picker is in the layout when OnAppearing runs
                // again.
                StackLayoutData.Children.Clear();
                _AddView = new AddGroupMemberView(this);
                StackLayoutData.Children.Add(_AddView);
            });
        }

        protected override async Task OnRightButtonClicked()
        {
            // Errors are collected so that they all show in one dialog; for example, an empty name
            // and no checked members give two lines.
            string strMessage = string.Empty;
            if (string.IsNullOrEmpty(GroupName.Text)) {
                strMessage += "請輸入群組名稱。\n";
            } else if (GroupName.Text.Length > 5){
                strMessage += "請輸入群組名稱不超過5個字。\n";
            }

            if (_AddView.CheckedMemberSeqs == null || _AddView.CheckedMemberSeqs.Count == 0) {
                strMessage += "請選擇此群組的會員。\n";
            }

            if (!string.IsNullOrEmpty(strMessage)) {
                await this.ShowMessage(strMessage);
                return;
            }

            MemberCareGroupRequestViewModel model = new MemberCareGroupRequestViewModel() {
                Name = GroupName.Text,
                MemberSeqs = _AddView.CheckedMemberSeqs
            };

            try {
                DralaTix.Net.DataResponse<string> Response = await MemberServices.AddMemberGroupData(model);
                // When the authorization check returns false, the handler stops and the page stays
                // open.
                if (!(await this.CheckAuthorization(Response, true))) {
                    return;
                }

                if (Response.StatusCode != System.Net.HttpStatusCode.OK) {
                    await this.ShowMessage("執行失敗");
                    return;
                }

                await Navigation.PopModalAsync();
            }catch(Exception ex) {
                // Any exception from the request is logged and shown, and the page stays open so
                // the user can try again.
                HealthSteward.Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
        }

        protected override async Task OnLeftButtonClicked()
        {
            await Navigation.PopModalAsync();
        }
    }
}
