using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorreDor.HealthSteward.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// Picks members to add to a care group (AddGroupMemberView, for the group of the request).
    /// 確定 hands the picked members' numbers on through CheckeMemberSeqs and CheckCompleted, and
    /// closes the page; the group's page adds them.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddGroupMemberPage : DualButtonPage
    {
        private readonly AddGroupMemberView _AddView;

        public event EventHandler CheckCompleted;

        public List<long> CheckeMemberSeqs
        {
            get { return _AddView.CheckedMemberSeqs; }
        }

        public AddGroupMemberPage(MemberCareGroupRequestViewModel ByModel)
        {
            InitializeComponent();

            LeftButton.Text = "取消";
            RightButton.Text = "確定";
            _AddView = new AddGroupMemberView(this, ByModel);
            StackLayoutData.Children.Add(_AddView);
        }

        protected override async Task OnLeftButtonClicked()
        {
            await Navigation.PopModalAsync();
        }

        protected override async Task OnRightButtonClicked()
        {
            await Navigation.PopModalAsync();
            CheckCompleted?.Invoke(this, EventArgs.Empty);
        }
    }
}
