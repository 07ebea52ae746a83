/*
 * Collects food items with portion counts and a meal date and time, then submits them as one diet
 * record. The add button opens a food selector modally, and its completion adds the chosen food
 * and count as a row in the list. The amount picker keeps each row's count current, and the delete
 * icon removes rows. The page's work action checks the input, posts row id and count pairs, raises
 * UpdateCompleted on success and pops the page.
 */
using FFImageLoading.Svg.Forms;
using NorreDor.HealthSteward;
using static NorreDor.HealthSteward.Logs;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DietManualPage : StandardButtonPage
    {
        public event EventHandler UpdateCompleted;
        /// <summary>
        /// Backs the ListView through the ItemsSource assignment in the constructor, so rows added
        /// or removed here appear in the list.
        /// </summary>
        private ObservableCollection<Item> _ItemsSource;

        public DietManualPage()
        {
            InitializeComponent();
            
            this.ShowAddButton = true;

            _ItemsSource = new ObservableCollection<Item>();
            this.ListView.ItemsSource = _ItemsSource;
        }

        protected override void OnShown()
        {
            base.OnShown();
        }

        protected override async Task DoWork()
        {
            // These checks run before the loading indicator is shown, so returning here needs no
            // cleanup.
            if (_ItemsSource.Count == 0)
            {
                await ShowMessage("至少需新增一項飲食項目");
                return;
            }

            // Only the date parts are compared, so any time later today passes while tomorrow is
            // rejected.
            if (this.MealDateTimeView.Date.Date > DateTime.Now.Date)
            {
                await ShowMessage("日期不可大於今日");
                return;
            }

            await base.SetLoadingVisibleAsync(true);
            // Every exit from this block, including the zero-count return, passes through finally,
            // which hides the loading indicator.
            try
            {
                var InputModel = new DietAddRequestViewModel();
                InputModel.Date = this.MealDateTimeView.Date;
                InputModel.MealTime = this.MealDateTimeView.MealTime;
                InputModel.Amount = new List<Tuple<string, int>>();
                foreach (var Item in _ItemsSource)
                {
                    // Convert.ToInt32 rounds ties to even, so 2.5 becomes 2 and 0.4 becomes 0; a
                    // zero count aborts the submission before anything is sent.
                    int Amount = System.Convert.ToInt32(Item.Amount);

                    if (Amount == 0)
                    {
                        await ShowMessage("請選擇 " + Item.Name + " 的份數");
                        return;
                    }

                    InputModel.Amount.Add(new Tuple<string, int>(Item.ViewMode.RowId, Amount));
                }

                var Response = await DietServices.AddDiet(InputModel);
                if (Response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    await ShowMessage(Response.Message);
                    return;
                }

                // Listeners are notified only after an OK status and before the page is popped.
                if (UpdateCompleted != null)
                    UpdateCompleted.Invoke(this, EventArgs.Empty);

                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                Logger.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                await base.SetLoadingVisibleAsync(false);
            }
        }

        protected override void DoAdd()
        {
            base.DoAdd();

            // A new selector is created on each press, so each selector page gets exactly one
            // Completed handler.
            var Page = new FoodSelectorPage();
            Page.Completed += Page_Completed;
            Navigation.PushModalAsync(new ExtendNavigationPage(Page));
        }

        private void Page_Completed(object sender, System.EventArgs e)
        {
            var Page = sender as FoodSelectorPage;

            // If the selector completes without a selected item, no row is added.
            if (Page.SelectedItem == null)
                return;

            var Item = new Item(Page.SelectedItem);
            Item.Amount = Page.CountData;
            _ItemsSource.Add(Item);
        }

        private async void OnItemDelete(object sender, System.EventArgs e)
        {
            try
            {
                var Target = (sender as SvgCachedImage).BindingContext as Item;

                if (Target == null)
                    return;

                if (_ItemsSource.Count == 1)
                {
                    _ItemsSource.Clear();
                    return;
                }

                _ItemsSource.Remove(Target);
            }
            catch (Exception ex)
            {
                await Logger.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
        }

        private void OnAmountChanged(object sender, System.EventArgs e)
        {
            var Target = sender as NumericPickerView;

            // The picker must sit directly in a StackLayout whose BindingContext is the row's
            // Item; the value written back here is the count DoWork later reads.
            var ViewMode = (Target.Parent as StackLayout).BindingContext as Item;

            if (ViewMode != null)
                ViewMode.Amount = Target.Value;
        }

        /// <summary>
        /// Wraps one selected food's view model with an editable count; PropertyChanged on Amount
        /// lets bound views refresh when the count changes.
        /// </summary>
        private class Item : INotifyPropertyChanged
        {
            private DietSubCategoryResponseViewModel _ViewModel;

            public DietSubCategoryResponseViewModel ViewMode
            {
                get { return _ViewModel; }
            }

            private decimal _Amount;

            public decimal Amount
            {
                get { return _Amount; }
                set
                {
                    _Amount = value;
                    OnPropertyChanged("Amount");
                }
            }

            public string Name
            {
                get { return _ViewModel.Name; }
            }

            public Item(DietSubCategoryResponseViewModel ByViewModel)
            {
                _ViewModel = ByViewModel;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string ByPropertyName)
            {
                if (PropertyChanged != null)
                { PropertyChanged(this, new PropertyChangedEventArgs(ByPropertyName)); }
            }
        }
    }
}
