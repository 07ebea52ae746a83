/*
 * A member walk page that can be built from either a request or a response view model. Each of
 * those constructors loads the XAML, copies the model's RowId into PatientRowId and keeps the
 * model in its own field, leaving the other field null.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;


namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberWalkPage : WalkPage
    {
        MemberRequestViewModel _RequestViewModel;
        MemberReponseViewModel _ResponseViewModel;


        /// <summary>
        /// Leaves PatientRowId and both view model fields unset.
        /// </summary>
        public MemberWalkPage()
        {
            InitializeComponent();
        }

        public MemberWalkPage(MemberRequestViewModel ByViewModel)
        {
            InitializeComponent();

            Initialize(ByViewModel);
        }

        public MemberWalkPage(MemberReponseViewModel ByViewModel)
        {
            InitializeComponent();

            Initialize(ByViewModel);
        }

        /// <summary>
        /// Shared by both model overloads, so PatientRowId is set the same way whichever model is
        /// passed.
        /// </summary>
        void Initialize(string ByRowId)
        {
            PatientRowId = ByRowId;


        }

        void Initialize(MemberRequestViewModel ByViewModel)
        {
            Initialize(ByViewModel.RowId);

            _RequestViewModel = ByViewModel;

        }

        void Initialize(MemberReponseViewModel ByViewModel)
        {
            Initialize(ByViewModel.RowId);

            _ResponseViewModel = ByViewModel;
        }


    }
}
