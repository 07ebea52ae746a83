/*
 * Shows one day's diet records grouped by meal time, along with the day's eaten calories against a
 * goal and the calories burned walking. The constructor only stores the date in _Request. Each
 * OnAppearing builds a fresh _ViewModel and runs QueryData. QueryData fetches the day (GetData,
 * then TransToViewModel) and then builds the grouped list and progress bar (SetData). A date
 * change or a completed edit on a child page reruns QueryData against the same _Request and
 * _ViewModel. Because SetData is async void, QueryData returns before the progress animation ends.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 飲食：日顯示 (DietDatePage)
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DietDatePage : StandardPage
    {
        /// <summary>
        /// Created anew on every appearance; date changes and refreshes reuse and overwrite it.
        /// </summary>
        private DietDateRecordViewModel _ViewModel;
        /// <summary>
        /// Holds the date being shown; the date navigator and QueryData both read and write its
        /// Date.
        /// </summary>
        private DietDateRequestViewModel _Request;

        #region 自訂事件
        /// <summary>
        /// Raised when a child edit page reports an update, before this page reloads, so whoever
        /// opened this page can refresh too.
        /// </summary>
        public event EventHandler UpdateCompleted;
        #endregion 自訂事件

        /// <summary>
        /// Only records the date; loading waits for OnAppearing, when the page is on screen.
        /// </summary>
        public DietDatePage(DateTime ByDate)
        {
            InitializeComponent();
            _Request = new DietDateRequestViewModel() { Date = ByDate };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so coming back from a pushed page also reloads the day
            // from scratch.
            Initialize();
        }

        protected override void OnShown()
        {
            base.OnShown();
        }

        private async void Initialize()
        {
            try
            {
                ShowLoadingUI = true;
                _ViewModel = new DietDateRecordViewModel();
                await QueryData();
                // Bound after the query so the bindings first see a filled model.
                BindingContext = _ViewModel;
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async System.Threading.Tasks.Task QueryData()
        {
            await GetData();
            SetData();
        }

        private async System.Threading.Tasks.Task GetData()
        {
            DataResponse<DietDateRecordResponseViewModel> Response = await Services.DietServices.GetDateData(_Request);
            // On a failed authorization check the model is left as it was, but QueryData still
            // calls SetData on it.
            if (!await CheckAuthorization(Response, true))
            {
                return;
            }
            if (Response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                await TransToViewModel(Response.Data);
            }
            else
            {
                // Any status other than OK leaves this page; SetData still runs afterwards on the
                // unchanged model.
                await Navigation.PopAsync();
            }
        }

        private async void SetData()
        {
            Array Enums = Enum.GetValues(typeof(MealTimeType));
            var MealTimeCollection = new System.Collections.Generic.List<MealTime>();
            int TotalCalorie = 0;
            // Every meal time except Nutrition gets a group, even when it has no entries, so empty
            // sections still show.
            foreach (MealTimeType MealTimeType in Enums)
            {
                if (MealTimeType == MealTimeType.Nutrition)
                {
                    continue;
                }
                var MealTime = new MealTime();
                MealTime.Name = MealTimeType.Description();
                // The null-conditional operator copes with a response that had no meal list; such
                // groups stay empty.
                var List = _ViewModel.MealTimeList?.Where(o => o.MealTime == MealTimeType).ToList();
                if (List != null)
                {
                    foreach (var o in List)
                    {
                        var ViewModel = new DietMealTimeViewModel();
                        ViewModel.CopyFromObject(o);
                        // Example: breakfast entries of 300 and 200 plus one lunch entry of 500
                        // add up to a TotalCalorie of 1000.
                        TotalCalorie += o.TotalCalorie;
                        MealTime.Add(ViewModel);
                    }
                }
                MealTimeCollection.Add(MealTime);
            }
            StandardListView_MealList.IsGroupingEnabled = true;
            StandardListView_MealList.ItemsSource = MealTimeCollection;
            DateNavigationView_Date.CurrentDate = _ViewModel.CreateDate;
            // A goal of zero or less skips both setting Current and the progress animation.
            if (_ViewModel.Goal > 0)
            {
                _ViewModel.Current = TotalCalorie;
                double Progress = _ViewModel.GoalPercentage;
                // Animates to the view model's goal percentage over 1500 ms at constant speed.
                await ProgressBar.ProgressTo(Progress, 1500, Easing.Linear);
            }
        }

        private async System.Threading.Tasks.Task TransToViewModel(DietDateRecordResponseViewModel ByModel)
        {
            // Steps and walk time come from the walk service for the requested date, not from the
            // diet response.
            long TotalSteps = await Services.WalkServices.GetToalSteps(_Request.Date);
            double TotalMinutes = await Services.WalkServices.GetWalkHours(_Request.Date);
            // Distance comes from the step count and the current user's height, and the exercised
            // calories from walk time, distance and weight.
            double Distance = CalorieUtility.GetDistance(TotalSteps, App.CurrentUser.Height);
            double Weitght = App.CurrentUser.Weight;
            _ViewModel.Exercised = CalorieUtility.GetExercisedCalorie(TotalMinutes, Distance, Weitght);
            _ViewModel.CopyFromObject(ByModel);
            _ViewModel.MealTimeList = ByModel.MealTimeList;
        }

        private async void DateNavigationView_Date_DateChanged(object sender, EventArgs e)
        {
            try
            {
                ShowLoadingUI = true;
                // The navigator's date becomes the request date before querying, so the next
                // refresh uses the same day.
                _Request.Date = DateNavigationView_Date.CurrentDate;
                await QueryData();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void StandardListView_MealList_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            try
            {
                DietMealTimeViewModel ViewModel = ((DietMealTimeViewModel)e.SelectedItem);
                string RowId = ViewModel.RowId;
                // Records with a non-null photo open the photo page; the others open the manual
                // edit page. Both report back through DietPhotoPage_Refresh.
                if (ViewModel.Photo != null && ViewModel.Photo.Length >= 0)
                {
                    DietPhotoPage DietPhotoPage = new DietPhotoPage(RowId);
                    DietPhotoPage.UpdateCompleted += DietPhotoPage_Refresh;
                    await Navigation.PushAsync(DietPhotoPage);
                }
                else
                {
                    UpdateManualDietPage DietPhotoPage = new UpdateManualDietPage(RowId);
                    DietPhotoPage.UpdateCompleted += DietPhotoPage_Refresh;
                    await Navigation.PushAsync(DietPhotoPage);
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void DietPhotoPage_Refresh(object sender, EventArgs e)
        {
            try
            {
                // The parent is told first, then this page reloads the current date.
                UpdateCompleted?.Invoke(this, e);
                await QueryData();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        #region DataModel
        /// <summary>
        /// One group in the grouped list. Name is the meal-time label, and TotalCalorie adds up the
        /// group's entries each time it is read, giving 0 for an empty group.
        /// </summary>
        public class MealTime : ObservableCollection<DietMealTimeViewModel>
        {
            /// <summary>
            /// 時間帶
            /// </summary>
            public string Name { get; set; }
            public int TotalCalorie
            {
                get
                {
                    return Items.Sum(o => o.TotalCalorie);
                }
            }
        }
        #endregion DataModel
    }
}
