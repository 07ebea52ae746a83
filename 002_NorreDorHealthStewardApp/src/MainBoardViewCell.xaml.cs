/*
 * List cell that builds its content from its binding context, a tuple of the response view model,
 * one block's description and the home page. When the context changes, the block's Type string is
 * resolved to a view class in the app namespace and instantiated by reflection. If the block names
 * a BindingProperty, that property must exist on the response view model. The cell is then sized
 * from the block's RowSpan. A failed step returns early and leaves whatever content the cell
 * already holds.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using System;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainBoardViewCell : SortableVellCell
    {
        public MainBoardViewCell()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();


            if (BindingContext == null)
            {
                return;
            }

            // Any context that is not exactly this three-item tuple is ignored.
            var _Source = this.BindingContext as Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage>;
            if (_Source == null)
            {
                return;
            }

            var _ViewModel = _Source.Item1;
            var _BlockViewModel = _Source.Item2;
            var HomePage = _Source.Item3;


            if (string.IsNullOrEmpty(_BlockViewModel.Type))
            {
                return;
            }

            var _Content = CreateView(_ViewModel, _BlockViewModel, HomePage);
            if (_Content == null)
            {
                return;
            }
            // Height grows in steps of 15 per RowSpan before device scaling. For example, RowSpan
            // 4 gives a base length of 60.
            double height = Globals.GetScaleLengthSize(_BlockViewModel.RowSpan * 15);
            this.Height = height;
            // On iOS the height is also requested on the container and the block view, in addition
            // to the cell Height.
            if (Device.RuntimePlatform == Device.iOS)
            {
                ContentView_Main.HeightRequest = height;
                _Content.HeightRequest = height;
            }
            
            this.ContentView_Main.Content = _Content;
            // Asks the owning list to re-measure the cell now that its content and height have
            // changed.
            this.ForceUpdateSize();
        }

        private MainBoardBlockView CreateView(MainBoardResponseViewModel ByViewModel, MainBoardBlockViewModel ByBlockViewModel, HomePage ByPage)
        {
            // The name is namespace-qualified but not assembly-qualified, so Type.GetType searches
            // only the calling assembly and the core library. The class also needs a public
            // parameterless constructor for Activator.CreateInstance.
            Type _ViewType = Type.GetType("NorreDor.HealthStewardApp." + ByBlockViewModel.Type);
            if (_ViewType == null)
            {
                return null;
            }

            MainBoardBlockView _Content = Activator.CreateInstance(_ViewType) as MainBoardBlockView;
            if (_Content == null)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(ByBlockViewModel.BindingProperty))
            {
                // GetProperty finds only public properties by exact name. A missing one drops the
                // whole block.
                var _Property = ByViewModel.GetType().GetProperty(ByBlockViewModel.BindingProperty);
                if (_Property == null)
                {
                    return null;
                }


                if (_Content is MeasureDataBlockView)
                {
                    var _DataSource = ((MeasureDataBlockView)_Content).OnlyFromLocalDb;
                }

                if (_Content is ApplyCareMemberProgressBlockView)
                {
                    var model = (ApplyCareMemberProgressResponseViewModel)_Property.GetValue(ByViewModel, null);

                    MatchServices.IsMatchedOrNeedMatched(model.OldHospitalCode, model.ApplyCareMemberStatus);

                    // Applications that are closed or unaccepted get no progress block at all.
                    if (model.ApplyCareMemberStatus == MemberCareApplyStatus.Closed || model.ApplyCareMemberStatus == MemberCareApplyStatus.Unaccepted)
                    {
                        return null;
                    }
                    
                }
            }

            // These are assigned after creation because Activator builds the view through its
            // parameterless constructor.
            _Content.HomePage = ByPage;
            _Content.Margin = CardStyle.MarginAround;

            return _Content;
        }

    }
}
