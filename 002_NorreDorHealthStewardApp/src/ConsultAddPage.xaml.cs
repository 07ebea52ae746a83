/*
 * Lets a member submit a consultation question (title, category, content) through ConsultServices
 * and closes the page when the server answers OK. Before submitting, CheckServiceTime compares the
 * current time with the optional station's open days and hours, and a notice is shown when outside
 * them. IsConsultAddDataValid then checks the inputs. The _Loading flag stops a second submission
 * and blocks the back button while a request is running. Listeners of AddComplete get the chosen
 * category as the sender.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Collections.Generic;
using System.Net;
using DralaTix.Net;
using DralaTix.XamarinApp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConsultAddPage : StandardButtonPage
    {
        /// <summary>
        /// True only while a submission request is in flight. Set and cleared in OnConfirmClicked.
        /// </summary>
        bool _Loading = false;
        public event EventHandler AddComplete;
        /// <summary>
        /// Stays null when the parameterless constructor is used, and then CheckServiceTime always
        /// reports the station as open.
        /// </summary>
        HealthStationDataViewModel _StationData = null;
        public ConsultAddPage()
        {
            InitializeComponent();
        }
        public ConsultAddPage(HealthStationDataViewModel ByModel)
        {
            InitializeComponent();
            _StationData = ByModel;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so the picker's item list is rebuilt each time the page is
            // shown.
            Initialize();
        }
        private void Initialize()
        {
            ShowLoadingUI = true;
            Button.IsVisible = true;
            Button.Text = "發問";
            ShowLoadingUI = false;

            Picker_Category.ItemsSource = GetCategoryOptions();
        }
        private List<ConsultCategoryOptionViewModel> GetCategoryOptions()
        {
            return new List<ConsultCategoryOptionViewModel>()
            {
                new ConsultCategoryOptionViewModel()
                {
                    Category = ConsultCategory.自我檢測,
                },
                new ConsultCategoryOptionViewModel()
                {
                    Category = ConsultCategory.據點活動,
                },
                new ConsultCategoryOptionViewModel()
                {
                    Category = ConsultCategory.其他
                }
            };
        }
        protected override async void OnConfirmClicked(object sender, EventArgs e)
        {
            if (!CheckServiceTime()) {
                await ShowMessage("親愛的會員，您好~現在為下班時間，醫療小管家據點人員將於上班時間為您服務，謝謝您。");
            }

            string ErrorMsg = string.Empty;
            // All failed checks are reported together in one message, not only the first one.
            if (!IsConsultAddDataValid(out ErrorMsg))
            {
                await ShowMessage(ErrorMsg);
                return;
            }
            // Checked after validation so an invalid form still shows its errors even while a
            // request is running.
            if (_Loading)
            {
                return;
            }
            try
            {
                _Loading = true;
                ShowLoadingUI = true;
                ConsultCategoryOptionViewModel consultCategoryOptionViewModel = (ConsultCategoryOptionViewModel)Picker_Category.SelectedItem;
                DataResponse<bool> response = await ConsultServices.AddNewConsultQuestion(new HealthSteward.ViewModels.ConsultQuestionRequestViewModel()
                {
                    Category = consultCategoryOptionViewModel.Category,
                    Content = ContentTextArea.Text,
                    Title = TitleEntry.Text
                });
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage(response.Message);
                    return;
                }
                else {
                    // The category value, not the page, is passed as the sender, so handlers must
                    // cast the sender to ConsultCategory.
                    AddComplete?.Invoke(consultCategoryOptionViewModel.Category, e);

                    await Navigation.PopAsync();
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                // The finally block also runs on the early return for a non-OK status, so the UI
                // is always unlocked.
                _Loading = ShowLoadingUI = false;
            }
        }
        protected override bool OnBackButtonPressed()
        {
            if (_Loading)
            {
                // Returning true consumes the back press, so the page cannot be left while a
                // submission is pending.
                return true;
            }
            return base.OnBackButtonPressed();
        }
        private bool IsConsultAddDataValid(out string ErrorMsg)
        {
            ErrorMsg = string.Empty;
            ConsultCategoryOptionViewModel consultCategoryOptionViewModel = (ConsultCategoryOptionViewModel)Picker_Category.SelectedItem;
            if (string.IsNullOrEmpty(TitleEntry.Text))
            {
                ErrorMsg += "主旨不可空白\n";
            }
            // A category value of zero or below counts as not selected, the same as a null
            // selection.
            if (consultCategoryOptionViewModel == null || consultCategoryOptionViewModel.Category <= 0) {
                ErrorMsg += "諮詢類型未選擇\n";
            }
            if (string.IsNullOrEmpty(ContentTextArea.Text))
            {
                ErrorMsg += "內容不可空白\n";
            }
            return string.IsNullOrEmpty(ErrorMsg);
        }

        private bool CheckServiceTime() {
            DateTime now = DateTime.Now;
            if (_StationData == null) { return true; }
            // OpenDay is read as a bitmask with Monday at bit 0 through Sunday at bit 6. For
            // example, 31 means Monday to Friday.
            int openDay = (int)_StationData.OpenDay;
            int currentDay = 0;
            switch (now.DayOfWeek) {
                case DayOfWeek.Friday:
                    currentDay = 1 << 4;
                    break;
                case DayOfWeek.Monday:
                    currentDay = 1 << 0;
                    break;
                case DayOfWeek.Saturday:
                    currentDay = 1 << 5;
                    break;
                case DayOfWeek.Sunday:
                    currentDay = 1 << 6;
                    break;
                case DayOfWeek.Thursday:
                    currentDay = 1 << 3;
                    break;
                case DayOfWeek.Tuesday:
                    currentDay = 1 << 1;
                    break;
                case DayOfWeek.Wednesday:
                    currentDay = 1 << 2;
                    break;
            }
            if (currentDay > 0) {
                // All bits of the day must be set. For example, OpenDay 31 on Wednesday gives 31 &
                // 4 = 4, so the hours are checked next.
                if ((openDay & currentDay) == currentDay) {
                    // OpenTime is expected as "HH:mm-HH:mm". If there is no '-', the station
                    // counts as open all day on its open days.
                    string[] openTime = _StationData.OpenTime.Split('-');
                    if (openTime.Length > 1) {

                        string[] start = openTime[0].Split(':');
                        string[] end = openTime[1].Split(':');

                        DateTime s = DateTime.Now.Date.AddHours(int.Parse(start[0])).AddMinutes(int.Parse(start[1]));
                        DateTime e = DateTime.Now.Date.AddHours(int.Parse(end[0])).AddMinutes(int.Parse(end[1]));
                        // The start is inclusive and the end is exclusive. With "09:00-17:30",
                        // 17:29 is open and 17:30 is closed.
                        if (now >= s && now < e)
                        {
                            return true;
                        }
                        else {
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            }
            else {
                return false;
            }
        }
    }
}
