/*
 * Shows one member's details: each time the page appears it fetches the member record and a
 * summary of service blocks through MemberServices, makes the record the page's binding context,
 * and fills six block labels with a date, a count with a unit, or "--". The loaded record and
 * block summary are kept in fields. DoWork, the page's button action, uses them to build a list of
 * phone numbers to dial. The image handlers use them, or the row id, to push list pages or to open
 * evaluation details on the web site after a single sign-on call.
 */
using DralaTix.Net;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthStewardApp.ViewModels;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberDataDetailPage : StandardButtonPage
    {
        /// <summary>
        /// Row id given to the second constructor and passed on to the pages the image handlers
        /// push; it stays null when the parameterless constructor is used.
        /// </summary>
        private string _RowId;
        /// <summary>
        /// Request sent to both MemberServices calls in LoadData; its RowId is set only by the row
        /// id constructor.
        /// </summary>
        private MemberRequestViewModel _MemberRequestViewModel;
        /// <summary>
        /// Member record from the last successful GetMemberInfo call; null until then, and read by
        /// DoWork, the single sign-on handlers and the visit schedule page.
        /// </summary>
        private MemberViewModel _MemberReponseViewModel;
        /// <summary>
        /// Block summary from the second call in LoadData; the GDS and AD8 handlers read their
        /// sequence numbers from it.
        /// </summary>
        private MemberDetailBlockViewModel _BlockData;
        /// <summary>
        /// Base web site address, used as the prefix of the evaluation detail links.
        /// </summary>
        private string _HealthManagementWebUri;

        public MemberDataDetailPage()
        {
            InitializeComponent();
            _MemberRequestViewModel = new MemberRequestViewModel();
            _BlockData = null;

            Initialize();
        }

        public MemberDataDetailPage(string RowId)
        {
            InitializeComponent();
            _MemberRequestViewModel = new MemberRequestViewModel();
            _MemberRequestViewModel.RowId = RowId;
            _RowId = RowId;

            Initialize();
        }

        /// <summary>
        /// Sets the web site base address and the caption of the standard button; both constructors
        /// call it after InitializeComponent.
        /// </summary>
        public void Initialize()
        {
            string WebSiteUrl = Globals.GetWebSiteUrl();
            _HealthManagementWebUri = WebSiteUrl;

            ButtonText = "撥號";
        }

        /// <summary>
        /// Hides the phone popup and reloads on every appearance, so returning from a pushed page
        /// refreshes the labels; errors in LoadData are caught there, which matters for an async
        /// void override.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            ShowAlertView = false;

            await LoadData();
        }

        /// <summary>
        /// Does the same reset and reload as OnAppearing when the base page reports it has been
        /// shown.
        /// </summary>
        protected override async void OnShown()
        {
            base.OnShown();
            ShowAlertView = false;
            await LoadData();
        }

        /// <summary>
        /// Builds up to four dialable entries in a fixed order: member tel, member phone, contact
        /// phone, contact tel, each only when non-empty. For example, a member with only
        /// MemberPhone and a contact with only MemberContactPhone gives two entries, the member's
        /// first.
        /// </summary>
        protected override async System.Threading.Tasks.Task DoWork()
        {
            var CallPhoneData = new List<CallPhoneViewModel>();
            var PhoneData = new CallPhoneViewModel();

            // Reads the response loaded by LoadData; if this runs before a load has succeeded,
            // _MemberReponseViewModel is still null here and nothing is done.
            if (_MemberReponseViewModel == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(_MemberReponseViewModel.MemberTel))
            {
                PhoneData = new CallPhoneViewModel();
                PhoneData.Relationship = "本人";
                // The name is prefixed with "/" so it reads as a suffix after the relationship
                // text.
                PhoneData.MemberName = $"/{_MemberReponseViewModel.MemberName}";
                PhoneData.TelPhone = _MemberReponseViewModel.MemberTel;
                CallPhoneData.Add(PhoneData);
            }

            if (!string.IsNullOrEmpty(_MemberReponseViewModel.MemberPhone))
            {
                PhoneData = new CallPhoneViewModel();
                PhoneData.Relationship = "本人";
                PhoneData.MemberName = $"/{_MemberReponseViewModel.MemberName}";
                PhoneData.TelPhone = _MemberReponseViewModel.MemberPhone;
                CallPhoneData.Add(PhoneData);
            }

            if (!string.IsNullOrEmpty(_MemberReponseViewModel.MemberContactPhone))
            {
                PhoneData = new CallPhoneViewModel();
                PhoneData.Relationship = "連絡人";
                PhoneData.MemberName = $"/{_MemberReponseViewModel.MemberContactRelationship}";
                PhoneData.TelPhone = _MemberReponseViewModel.MemberContactPhone;
                CallPhoneData.Add(PhoneData);
            }

            if (!string.IsNullOrEmpty(_MemberReponseViewModel.MemberContactTel))
            {
                PhoneData = new CallPhoneViewModel();
                PhoneData.Relationship = "連絡人";
                PhoneData.MemberName = $"/{_MemberReponseViewModel.MemberContactRelationship}";
                PhoneData.TelPhone = _MemberReponseViewModel.MemberContactTel;
                CallPhoneData.Add(PhoneData);
            }

            // With at least one number the list is bound to PhoneLayout and the popup is shown;
            // with none, only an alert appears.
            if (CallPhoneData.Count() > 0)
            {
                PhoneLayout.ItemsSource = CallPhoneData;
                ShowAlertView = true;
            }
            else
            {
                await this.DisplayAlert("溫馨提醒", $"無此人連絡資訊", "我知道了");
            }
        }

        /// <summary>
        /// Closes the phone popup without dialing.
        /// </summary>
        private void StandardRaisedButton_Clicked(object sender, EventArgs e)
        {
            ShowAlertView = false;
        }

        /// <summary>
        /// Dials the number held by the tapped CallPhoneView; a sender of any other type is
        /// ignored. Xamarin.Essentials throws ArgumentNullException for a null or blank number and
        /// FeatureNotSupportedException on devices without a dialer; each error's message is shown
        /// in an alert.
        /// </summary>
        private async void CallMemberAction_Tapped(object sender, EventArgs e)
        {
            var _CallPhoneView = sender as CallPhoneView;
            if (_CallPhoneView != null)
            {
                try
                {
                    PhoneDialer.Open(_CallPhoneView.TelPhone);
                }
                catch (ArgumentNullException ex_1)
                {
                    await this.DisplayAlert("溫馨提醒", ex_1.Message, "我知道了");
                }
                catch (FeatureNotSupportedException ex_2)
                {
                    await this.DisplayAlert("溫馨提醒", ex_2.Message, "我知道了");
                }
                catch (Exception ex_3)
                {
                    await this.DisplayAlert("溫馨提醒", ex_3.Message, "我知道了");
                }
            }
        }

        /// <summary>
        /// Runs two service calls in sequence, member record first and block summary second. A
        /// failed authorization check stops the load at that point, and the finally block still
        /// clears the loading indicator.
        /// </summary>
        private async System.Threading.Tasks.Task LoadData()
        {
            ShowLoadingUI = true;

            try
            {
                DralaTix.Net.DataResponse<MemberViewModel> MemberDataResponse = await MemberServices.GetMemberInfo(_MemberRequestViewModel);
                if (!await CheckAuthorization(MemberDataResponse, true))
                {
                    return;
                }
                _MemberReponseViewModel = MemberDataResponse.Data;
                // Setting the binding context lets the XAML bindings show the record's fields.
                this.BindingContext = _MemberReponseViewModel;

                var _VisitRequestViewModel = new VisitRequestViewModel();
                _VisitRequestViewModel.MemberRowId = _MemberReponseViewModel.RowId;

                DralaTix.Net.DataResponse<MemberDetailBlockViewModel> DataResponse = await MemberServices.GetMemberDetailBlockData(_MemberRequestViewModel);
                if (!await CheckAuthorization(DataResponse, true))
                {
                    return;
                }

                // Each block label is written only when its value is present or positive;
                // otherwise the label shows "--".
                _BlockData = DataResponse.Data;
                // Labels are reset before being filled so values from an earlier load do not
                // remain when a field is now empty.
                VisitServiceContent.Text = "--";
                OnlineAnsContent.Text = "--";
                LongCareContent.Text = "--";
                GDSContent.Text = "--";
                DementiaContent.Text = "--";
                ExamineContent.Text = "--";
                if (_BlockData != null)
                {

                    if (_BlockData.NewestScheduleDate != null)
                    {
                        // Dates are shown as four-digit year, two-digit month and two-digit day
                        // separated by slashes.
                        VisitServiceContent.Text = _BlockData.NewestScheduleDate.Value.ToString("yyyy/MM/dd");
                    }

                    if (_BlockData.NoAnswerCount > 0)
                    {
                        // A count of 3 gives "3則"; zero or a negative count keeps "--".
                        OnlineAnsContent.Text = _BlockData.NoAnswerCount.ToString() + "則";
                    }

                    if (_BlockData.LongCareServiceCount > 0)
                    {
                        LongCareContent.Text = _BlockData.LongCareServiceCount.ToString() + "項";
                    }

                    if (_BlockData.GdsDateTime != null)
                    {
                        GDSContent.Text = _BlockData.GdsDateTime.Value.ToString("yyyy/MM/dd");
                    }

                    if (_BlockData.AD8DateTime != null)
                    {
                        DementiaContent.Text = _BlockData.AD8DateTime.Value.ToString("yyyy/MM/dd");
                    }

                    if (_BlockData.ExamineDate != null)
                    {
                        ExamineContent.Text = _BlockData.ExamineDate.Value.ToString("yyyy/MM/dd");
                    }
                }

                var _HealthReminderRequestViewModel = new HealthReminderRequestViewModel();
                _HealthReminderRequestViewModel.MemberRowId = _RowId;
            }
            catch (Exception ex)
            {
                // The exception is logged without awaiting, then a generic message is shown;
                // labels already written before the failure keep their values.
                Logs.LogOfExceptionAsync(ex, false);
                await base.ShowMessage("系統發生錯誤。");
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// Opens the consult list for this member's row id, filtered to the Reply status.
        /// </summary>
        private void ImageOnlineAns_Clicked(object sender, EventArgs e)
        {
            var ConsultHeadListRequestViewModel = new ConsultHeadListRequestViewModel();
            ConsultHeadListRequestViewModel.HospitalPatientRowId = _RowId;
            ConsultHeadListRequestViewModel.Status = ConsultStatus.Reply;

            this.Navigation.PushAsync(new ConsultListPage(ConsultHeadListRequestViewModel));
        }

        private void ImageLongCare_Clicked(object sender, EventArgs e)
        {
            this.Navigation.PushAsync(new LongCareServiceListPage(_RowId));
        }

        private async void ImageGDS_Clicked(object sender, EventArgs e)
        {
            // A label other than "--" means _BlockData was loaded with a GDS date, so the block
            // data is present before it is read below.
            if (string.IsNullOrEmpty(GDSContent.Text) || GDSContent.Text == "--")
            {
                await base.ShowMessage("查無近期評估資料");
                return;
            }

            var _SingleSignOnRequestViewModel = new SingleSignOnRequestViewModel()
            {
                TargetType = SigleSignOnTarget.GDS,
                TargetSeq = _BlockData.GdsSeq,
                MemberSeq = _MemberReponseViewModel.MemberSeq
            };

            // The single sign-on response data is appended to the URL path rather than sent as a
            // query.
            var Response = await AccountServices.SingleSignOnData(_SingleSignOnRequestViewModel);
            if (!await CheckAuthorization(Response, true))
            {
                return;
            }

            // The link is the base address plus "/Tools/EvaluationDetail/" plus the returned data,
            // opened in the system browser.
            await Launcher.OpenAsync(new Uri(_HealthManagementWebUri + "/Tools/EvaluationDetail/" + Response.Data));
        }

        /// <summary>
        /// Follows the same steps as the GDS handler, using the AD8 target, AD8 sequence number and
        /// dementia label.
        /// </summary>
        private async void ImageDementia_Clicked(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(DementiaContent.Text) || DementiaContent.Text == "--")
            {
                await base.ShowMessage("查無近期評估資料");
                return;
            }

            var _SingleSignOnRequestViewModel = new SingleSignOnRequestViewModel()
            {
                TargetType = SigleSignOnTarget.AD8,
                TargetSeq = _BlockData.AD8Seq,
                MemberSeq = _MemberReponseViewModel.MemberSeq
            };

            var Response = await AccountServices.SingleSignOnData(_SingleSignOnRequestViewModel);
            if (!await CheckAuthorization(Response, true))
            {
                return;
            }

            await Launcher.OpenAsync(new Uri(_HealthManagementWebUri + "/Tools/EvaluationDetail/" + Response.Data));
        }

        private void ImageExamine_Clicked(object sender, EventArgs e)
        {
            this.Navigation.PushAsync(new MemberExamineListPage(_RowId));
        }

        private void ImageMemberSet_Clicked(object sender, EventArgs e)
        {
            this.Navigation.PushAsync(new MemberSetDataPage(_RowId));
        }

        /// <summary>
        /// Passes the whole member record rather than the row id, so it is null if no load has
        /// succeeded yet.
        /// </summary>
        private void ImageVisitService_Clicked(object sender, EventArgs e)
        {
            this.Navigation.PushAsync(new VisitSchedulePage(_MemberReponseViewModel));
        }

        private void ImageNeedData_Clicked(object sender, EventArgs e)
        {
            this.Navigation.PushAsync(new MemberNeedCompleteDetailPage(_RowId));
        }

        /// <summary>
        /// Unlike CallMemberAction_Tapped, this reads the number from the sender's binding context;
        /// a context that is not a CallPhoneViewModel is ignored, and dialing errors are shown in
        /// the same alerts.
        /// </summary>
        private async void CallPhoneView_CallClicked(object sender, EventArgs e)
        {
            var _CallPhoneView = sender as ContentView;
            var _CallPhoneViewModel = _CallPhoneView.BindingContext as CallPhoneViewModel;
            if (_CallPhoneViewModel != null)
            {
                try
                {
                    PhoneDialer.Open(_CallPhoneViewModel.TelPhone);
                }
                catch (ArgumentNullException ex_1)
                {
                    await this.DisplayAlert("溫馨提醒", ex_1.Message, "我知道了");
                }
                catch (FeatureNotSupportedException ex_2)
                {
                    await this.DisplayAlert("溫馨提醒", ex_2.Message, "我知道了");
                }
                catch (Exception ex_3)
                {
                    await this.DisplayAlert("溫馨提醒", ex_3.Message, "我知道了");
                }          
            }
        }
    }
}
