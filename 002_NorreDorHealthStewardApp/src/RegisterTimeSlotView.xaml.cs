/*
 * Loads the clinic time slots for the division chosen in the bound OnlineRegisterViewModel, shows
 * them as collapsible date groups, and writes the slot the user taps back into that view model.
 * Fetched lists are cached per registration row and division, so re-expanding groups does not
 * refetch. A header tap rebuilds every group and toggles only the tapped date, so at most one
 * group is open at a time. Page and an OnlineRegisterViewModel BindingContext must both be set
 * before LoadData or any tap runs, since every path dereferences them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterTimeSlotView : ContentView
    {
        /// <summary>
        /// Host page used for messages, the loading indicator and authorization checks.
        /// </summary>
        public StandardPage Page { get; set; }

        /// <summary>
        /// Cache keyed as RowId and DivisionCode joined by an underscore, e.g. RowId 5 and division
        /// "A01" give "5_A01". Nothing here removes entries, so they last as long as the view.
        /// </summary>
        Dictionary<String, List<RegisterClinicInfoResponseViewModel>> _ClinicInfoData;

        public RegisterTimeSlotView()
        {
            InitializeComponent();

            _ClinicInfoData = new Dictionary<String, List<RegisterClinicInfoResponseViewModel>>();
        }

        /// <summary>
        /// Fills the header labels from the bound view model, then runs the shared load.
        /// </summary>
        public async Task<Boolean> LoadData()
        {
            var ByViewModel = this.BindingContext as OnlineRegisterViewModel;

            Label_OrganizationName.Text = ByViewModel.OrganizationName;
            Label_DivisionName.Text = ByViewModel.DivisionName;
            return await LoadData(ByViewModel);
        }

        public async Task<Boolean> LoadData(OnlineRegisterViewModel ByViewModel)
        {
            // Returns before the loading indicator is shown, so the finally block has nothing to
            // undo.
            if (String.IsNullOrEmpty(ByViewModel.DivisionCode))
            {
                await Page.ShowMessage("尚未選擇科別");
                return false;
            }

            // The finally block clears this on every exit, including the early return when the
            // fetch yields null.
            Page.ShowLoadingUI = true;
            try
            {
                var DataKey = String.Format("{0}_{1}", ByViewModel.RowId, ByViewModel.DivisionCode);

                var ListData = default(List<RegisterClinicInfoResponseViewModel>);
                if (_ClinicInfoData.Keys.Contains(DataKey))
                    ListData = _ClinicInfoData[DataKey];
                else
                {
                    ListData = await LoadPageData(ByViewModel);
                    // Null means the authorization check failed and the page already handled it.
                    // The list is not cached, so the next call retries.
                    if (ListData == null)
                    {
                        return false;
                    }

                    #region 快取資料
                    // Reached only when the key is absent, so Add cannot hit a duplicate key. An
                    // empty list is cached too, so later loads show the no-data message without
                    // refetching.
                    _ClinicInfoData.Add(DataKey, ListData);
                    #endregion
                }

                if (ListData != null && ListData.Count > 0)
                {
                    var MyCollection = new System.Collections.ObjectModel.ObservableCollection<RegisterClinicInfoGroupViewModel>();

                    // Groups start collapsed with only their date header. Rows are added when a
                    // header is tapped.
                    var GroupDatas =
                        from m in ListData
                        group m by new { m.ClinicDate, m.DayOfWeek } into g
                        select g;

                    foreach (var GroupData in GroupDatas)
                    {
                        var BindingListViewDataGroup = new RegisterClinicInfoGroupViewModel(GroupData.Key.ClinicDate, GroupData.Key.DayOfWeek);
                        MyCollection.Add(BindingListViewDataGroup);
                    }

                    // Assignment is posted to the main thread because it follows awaited work.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        ListView_ClinicInfo.ItemsSource = MyCollection;
                    });

                    return true;
                }
                else
                    await Page.ShowMessage("查無診間資料");
            }
            catch (Exception ex)
            {
                // Not awaited, so the error message is shown without waiting for logging.
                Logs.LogOfExceptionAsync(ex, false);
                await Page.ShowMessage("取得資料時發生錯誤，請稍後再試");
            }
            finally
            {
                Page.ShowLoadingUI = false;
            }

            // Reached after the no-data message or a caught error.
            return false;
        }

        /// <summary>
        /// Returns null when authorization fails, throws on any other non-OK status, and otherwise
        /// returns the response data. Callers catch and report the exception.
        /// </summary>
        async Task<List<RegisterClinicInfoResponseViewModel>> LoadPageData(OnlineRegisterViewModel ByViewModel)
        {
            try
            {
                var DataResponse = await OnlineRegisterServices.GetClinicInfoList(ByViewModel);

                if (!await Page.CheckAuthorization(DataResponse, true))
                    return null;

                // The bare exception is logged here and again by the caller, which shows its own
                // message.
                if (DataResponse.StatusCode != HttpStatusCode.OK)
                    throw new Exception();

                return DataResponse.Data;
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);

                throw;
            }
        }

        async void OnGroupHeaderTap(Object sender, EventArgs e)
        {
            try
            {
                // The header's ContentView carries the old group view model as its BindingContext.
                var BindingListViewDataGroup = (sender as ContentView).BindingContext as RegisterClinicInfoGroupViewModel;
                var BindingContext = BindingListViewDataGroup as RegisterClinicInfoGroupViewModel;

                var ByViewModel = this.BindingContext as OnlineRegisterViewModel;

                var DataKey = String.Format("{0}_{1}", ByViewModel.RowId, ByViewModel.DivisionCode);

                var ListData = default(List<RegisterClinicInfoResponseViewModel>);
                // On a cache miss the list is fetched again but not stored.
                if (_ClinicInfoData.Keys.Contains(DataKey))
                    ListData = _ClinicInfoData[DataKey];
                else
                    ListData = await LoadPageData(ByViewModel);

                if (ListData != null)
                {
                    var ClinicDateText = BindingContext.ClinicDateText;
                    // Read before rebuilding, because new group objects start collapsed and the
                    // old state decides the toggle.
                    var Expanded = BindingContext.Expanded;

                    var MyCollection = new System.Collections.ObjectModel.ObservableCollection<RegisterClinicInfoGroupViewModel>();

                    var GroupDatas =
                        from m in ListData
                        group m by new { m.ClinicDate, m.DayOfWeek } into g
                        select g;

                    // Every group is rebuilt; non-matching dates are forced closed.
                    foreach (var GroupData in GroupDatas)
                    {
                        var BindingViewModel = new RegisterClinicInfoGroupViewModel(GroupData.Key.ClinicDate, GroupData.Key.DayOfWeek);
                        if (BindingViewModel.ClinicDateText.Equals(ClinicDateText))
                        {
                            if (Expanded)
                                BindingViewModel.Expanded = false;
                            else
                            {
                                BindingViewModel.Expanded = true;

                                // One row per time slot and doctor pair. E.g. three records with
                                // slot 2 and the same doctor collapse into one row built from the
                                // first record.
                                var DataGroupDatas =
                                    from m in GroupData.ToList()
                                    where m.ClinicDate.Equals(BindingListViewDataGroup.ClinicDate)
                                    group m by new { m.TimeSlot, m.DoctorCode } into g
                                    select g;

                                foreach (var DataGroupData in DataGroupDatas)
                                {
                                    var DataViewModel = DataGroupData.FirstOrDefault();

                                    // Group back-reference lets the item tap recolor only this
                                    // row's siblings.
                                    var ClinicViewModel = new RegisterClinicInfoViewModel();
                                    ClinicViewModel.Group = BindingViewModel;
                                    // The highlight check below compares the view model's integer
                                    // TimeSlot, as text, with the row's TimeSlot string.
                                    ClinicViewModel.CopyFromObject(DataViewModel);

                                    //如果之前有設定過，則需要塗色
                                    if (ClinicViewModel.ClinicDate == ByViewModel.ClinicDate && ClinicViewModel.TimeSlot == ByViewModel.TimeSlot.ToString() && ClinicViewModel.DoctorCode == ByViewModel.DoctorCode)
                                        ClinicViewModel.BackColor = Color.DarkSeaGreen;
                                    else
                                        ClinicViewModel.BackColor = Color.White;

                                    BindingViewModel.Add(ClinicViewModel);
                                }
                            }
                        }
                        else
                            BindingViewModel.Expanded = false;

                        MyCollection.Add(BindingViewModel);
                    }

                    // Replacing the whole source is how expansion changes reach the list.
                    ListView_ClinicInfo.ItemsSource = MyCollection;

                    //重新設定捲軸的位置，保持在該列使用者所按的地方
                    ListView_ClinicInfo.ScrollTo(BindingListViewDataGroup, BindingListViewDataGroup, ScrollToPosition.Start, true);
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await Page.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Marks the tapped row and stores its clinic, date, doctor and slot as the current choice.
        /// </summary>
        void ListView_ClinicInfo_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var BindingViewModel = e.Item as RegisterClinicInfoViewModel;
            // Only rows in the tapped row's group are recolored. Other groups are collapsed
            // anyway, because a header tap closes every non-matching group.
            foreach (var ClinicViewModel in BindingViewModel.Group)
            {
                if (ClinicViewModel.Equals(BindingViewModel))
                    ClinicViewModel.BackColor = Color.DarkSeaGreen;
                else
                    ClinicViewModel.BackColor = Color.White;
            }

            var ByViewModel = this.BindingContext as OnlineRegisterViewModel;
            ByViewModel.ClinicCode = BindingViewModel.ClinicCode;
            ByViewModel.ClinicDate = BindingViewModel.ClinicDate;
            ByViewModel.DoctorCode = BindingViewModel.DoctorCode;
            ByViewModel.DoctorName = BindingViewModel.DoctorName;
            // Text slot converted to int, e.g. "3" becomes 3. The header tap compares it back as
            // text to restore the highlight.
            ByViewModel.TimeSlot = Convert.ToInt32(BindingViewModel.TimeSlot);
        }
    }
}
