/*
 * Shows an organization's divisions in a grouped list and records the division the user picks.
 * LoadData fetches the division rows for a row id through LoadPageData, caches them in
 * _DivisionData, and shows one collapsed header per trimmed MajorName. Tapping a header rebuilds
 * the whole list from the same rows, so that only the tapped group is open. Tapping an item writes
 * its code and name back to the bound OnlineRegisterViewModel. Page and a BindingContext of that
 * type must be set before any of these run.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterDivisionView : ContentView
    {
        /// <summary>
        /// Used for every message, the loading indicator and the authorization check, so it must be
        /// assigned before LoadData is called.
        /// </summary>
        public StandardPage Page { get; set; }
        /// <summary>
        /// Division rows per row id, so each organization is fetched at most once per view; an
        /// empty list is cached too.
        /// </summary>
        private Dictionary<string, List<RegisterDivisionResponseViewModel>> _DivisionData;
        public RegisterDivisionView()
        {
            InitializeComponent();
            _DivisionData = new Dictionary<string, List<RegisterDivisionResponseViewModel>>();
        }
        /// <summary>
        /// Shows the organization name from the bound view model, then loads the divisions for its
        /// RowId.
        /// </summary>
        public async Task<bool> LoadData()
        {
            OnlineRegisterViewModel VM = BindingContext as OnlineRegisterViewModel;

            Label_OrganizationName.Text = VM.OrganizationName;

            return await LoadData(VM.RowId);
        }
        public async Task<bool> LoadData(string ByRowId)
        {
            // A missing row id shows a message and returns false without touching the loading
            // indicator.
            if (string.IsNullOrEmpty(ByRowId))
            {
                await Page.ShowMessage("尚未選擇院所");
                return false;
            }

            Page.ShowLoadingUI = true;
            
            try
            {
                List<RegisterDivisionResponseViewModel> ResponseData;
                if (_DivisionData.Keys.Contains(ByRowId))
                {
                    ResponseData = _DivisionData[ByRowId];
                }
                else
                {
                    // A null result means the authorization check failed, so nothing is cached and
                    // the next call asks again.
                    ResponseData = await LoadPageData(ByRowId);
                    if (ResponseData == null)
                        return false;

                    _DivisionData.Add(ByRowId, ResponseData);
                }

                // An empty list falls through to the not-found message; because it was cached,
                // every later call shows that message without fetching.
                if (ResponseData != null && ResponseData.Count > 0)
                {
                    ObservableCollection<RegisterDivisionGroupViewModel> Data = new ObservableCollection<RegisterDivisionGroupViewModel>();

                    // One header per distinct MajorName; rows that differ only in spaces around
                    // the name still give separate headers with the same trimmed text.
                    foreach (var g in ResponseData.GroupBy(m => new { m.MajorName }).Select(g => g))
                    {
                        RegisterDivisionGroupViewModel VM = new RegisterDivisionGroupViewModel(g.Key.MajorName.Trim());

                        Data.Add(VM);
                    }

                    // The list is updated on the UI thread, because the await above may resume
                    // elsewhere.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        ListView_Division.ItemsSource = Data;
                    });

                    return true;
                }
                else
                {
                    await Page.ShowMessage("查無科別資料");
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);

                await Page.ShowMessage("取得資料時發生錯誤，請稍後再試");
            }
            finally
            {
                // Runs on every path out of the try, including the early return after a failed
                // authorization, so the indicator is always cleared.
                Page.ShowLoadingUI = false;
            }

            return false;
        }
        /// <summary>
        /// Returns null when the authorization check fails and throws on any status other than OK;
        /// LoadData turns the throw into an error message.
        /// </summary>
        private async Task<List<RegisterDivisionResponseViewModel>> LoadPageData(string ByRowId)
        {
            try
            {
                var DataResponse = await OnlineRegisterServices.GetDivisionList(ByRowId);

                if (await Page.CheckAuthorization(DataResponse, true) == false)
                    return null;

                if (DataResponse.StatusCode != HttpStatusCode.OK)
                    throw new Exception();

                return DataResponse.Data;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Works as an accordion: the whole list is rebuilt, and the tapped group flips its state
        /// while every other group is closed.
        /// </summary>
        private async void OnGroupHeaderTap(object sender, EventArgs e)
        {
            try
            {
                var SenderView = sender as ContentView;
                RegisterDivisionGroupViewModel SenderGroupVM = SenderView.BindingContext as RegisterDivisionGroupViewModel;
                OnlineRegisterViewModel PageVM = this.BindingContext as OnlineRegisterViewModel;

                List<RegisterDivisionResponseViewModel> ResponseData;
                if (_DivisionData.Keys.Contains(PageVM.RowId))
                {
                    ResponseData = _DivisionData[PageVM.RowId];
                }
                else
                {
                    ResponseData = await LoadPageData(PageVM.RowId);
                    if (ResponseData == null)
                        return;
                }

                string SenderGroupName = SenderGroupVM.Name;

                // The state from before the tap decides whether the group opens or closes.
                bool PrevExpanded = SenderGroupVM.Expanded;

                ObservableCollection<RegisterDivisionGroupViewModel> NewData = new ObservableCollection<RegisterDivisionGroupViewModel>();

                foreach (var g in ResponseData.GroupBy(m => new { m.MajorName }).Select(g => g))
                {
                    RegisterDivisionGroupViewModel VM = new RegisterDivisionGroupViewModel(g.Key.MajorName.Trim());

                    // The MajorName is trimmed before it is compared with the group's Name, which
                    // was trimmed too, so a name with leading or trailing spaces still matches.
                    if (g.Key.MajorName.Trim().Equals(SenderGroupName))
                    {
                        if (PrevExpanded)
                        {
                            VM.Expanded = false;
                        }
                        else
                        {
                            VM.Expanded = true;

                            // Rows are grouped by MinorCode and MinorName together, so duplicate
                            // rows give one item; for example (A,01,X), (A,01,X) and (A,02,Y) give
                            // two items under A.
                            foreach (var x in g.ToList().Where(m => m.MajorName.Trim().Equals(SenderGroupName)).GroupBy(m => new { Code = m.MinorCode, Name = m.MinorName }).Select(g => g))
                            {
                                RegisterDivisionViewModel m = new RegisterDivisionViewModel();

                                m.Group = VM;
                                m.Code = x.Key.Code;
                                m.Name = x.Key.Name.Trim();

                                // Marks the division already stored in the page view model, so a
                                // selection stays visible after groups are reopened.
                                if (m.Code == PageVM.DivisionCode)
                                {
                                    m.BackColor = Color.DarkSeaGreen;
                                }
                                else
                                {
                                    m.BackColor = Color.White;
                                }

                                VM.Add(m);
                            }
                        }
                    }
                    else
                    {
                        VM.Expanded = false;
                    }

                    NewData.Add(VM);
                }

                ListView_Division.ItemsSource = NewData;
                ListView_Division.ScrollTo(SenderGroupVM, SenderGroupVM, ScrollToPosition.Start, true);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);

                await Page.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Only siblings in the tapped item's group are recolored; other groups have no items
        /// because they are collapsed.
        /// </summary>
        private void ListView_Division_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var VM = e.Item as RegisterDivisionViewModel;
            foreach (var tVM in VM.Group)
            {
                if (tVM.Equals(VM))
                {
                    tVM.BackColor = Color.DarkSeaGreen;
                }
                else
                {
                    tVM.BackColor = Color.White;
                }
            }

            OnlineRegisterViewModel OnlineRegisterVM = this.BindingContext as OnlineRegisterViewModel;

            // Stores the choice on the page view model, which OnGroupHeaderTap reads when it
            // rebuilds a group.
            OnlineRegisterVM.DivisionCode = VM.Code;
            OnlineRegisterVM.DivisionName = VM.Name;
        }
    }

    
}
