/*
 * Shows evaluation items in a Xamarin.Forms list. A bindable property feeds the list: its change
 * callback sets the new collection as the list's items source. Tapping an item pushes a detail
 * page for that item's row id. The list's load-more event is passed on to subscribers of
 * OnLoadMore.
 */
using System;
using System.Collections.ObjectModel;
using NorreDor.HealthSteward.ViewModels;
using Service = NorreDor.HealthSteward;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EvaluationListView : MemberDetailView
    {
        public EvaluationListView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The property is registered as "EvaluationListData", the same name as its CLR wrapper, so
        /// XAML bindings resolve to it.
        /// </summary>
        public static readonly BindableProperty EvaluationProperty =
            BindableProperty.Create("EvaluationListData", typeof(ObservableCollection<EvaluationListViewModel>), typeof(EvaluationListView), default(EvaluationListView),
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: (sender, oldValue, newValue) =>
                {
                    var view = sender as EvaluationListView;

                    // A null value leaves the previous items source in place, so the list is not
                    // cleared.
                    if (newValue != null)
                    {
                        view.listView_Member.ItemsSource = (ObservableCollection<EvaluationListViewModel>)newValue;
                    }
                });

        public ObservableCollection<EvaluationListViewModel> EvaluationListData
        {
            get { return (ObservableCollection<EvaluationListViewModel>)GetValue(EvaluationProperty); }
            set { SetValue(EvaluationProperty, value); }
        }

        public void Initialize(string MemberRowId)
        {

        }

        private async void listView_Member_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            EvaluationListViewModel item = e.Item as EvaluationListViewModel;
            await Navigation.PushAsync(new EvaluationDetailPage(item.RowId, true));
        }

        public event EventHandler OnLoadMore;

        /// <summary>
        /// The list's sender is kept, but the original event args are replaced with
        /// EventArgs.Empty. Nothing is raised when no handler is subscribed.
        /// </summary>
        void ListView_Member_LoadMore(object sender, EventArgs e)
        {
            if (OnLoadMore != null)
            {
                OnLoadMore(sender, EventArgs.Empty);
            }
        }
    }
}
