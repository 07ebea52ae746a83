/*
 * Shows a searchable, paged list of members with checkboxes, used for picking members to add to a
 * care group. Constructors that receive a page call Initialize, which fills the eligibility
 * picker, creates the list and selection collections, and loads the first page. The keyword,
 * picker and load-more handlers change the shared _MemberRequest and call LoadData, which appends
 * results to _SearchData. The _Loading flag keeps those handlers from overlapping. The source page
 * handles authorization checks, the loading indicator and error messages.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddGroupMemberView : ContentView
    {
        /// <summary>
        /// Page number sent in the request; it is reset to 1 by each new search and advanced by
        /// load-more.
        /// </summary>
        private int _CurrentPage;
        /// <summary>
        /// Set while a handler's load is running; other handlers return at once instead of starting
        /// a second request.
        /// </summary>
        private bool _Loading;
        /// <summary>
        /// 來源頁面，當控制顯示或隱藏Loading視窗時，需做用
        /// </summary>
        private StandardPage _SourcePage;

        /// <summary>
        /// Bound to listView_Member; LoadData only adds items, so callers clear it first when
        /// results should be replaced.
        /// </summary>
        private ObservableCollection<MemberReponseViewModel> _SearchData;

        /// <summary>
        /// 勾選的會員序號，需自行賦值，元件只能做暫存。
        /// </summary>
        public List<long> CheckedMemberSeqs { get; private set; }

        /// <summary>
        /// Holds the current filters and page index, and is reused by every load.
        /// </summary>
        private MemberRequestViewModel _MemberRequest { get; set; }

        /// <summary>
        /// 當無法確定SourcePage時使用。
        /// </summary>
        public AddGroupMemberView() : base()
        {
            InitializeComponent();
            _MemberRequest = new MemberRequestViewModel();
        }

        public AddGroupMemberView(StandardPage ByPage) : base()
        {
            InitializeComponent();
            _SourcePage = ByPage;
            _MemberRequest = new MemberRequestViewModel();
            Initialize();
        }

        /// <summary>
        /// Sets the group's RowId on the request, so member queries are made for that care group.
        /// </summary>
        public AddGroupMemberView(StandardPage ByPage, MemberCareGroupRequestViewModel ByModel) : base()
        {
            InitializeComponent();
            _SourcePage = ByPage;
            _MemberRequest = new MemberRequestViewModel
            {
                CareGroupRowId = ByModel.RowId
            };
            Initialize();
        }

        /// <summary>
        /// Runs once per view. Authorization is checked before any collection is created, and a
        /// failed check returns before the first page is loaded.
        /// </summary>
        public async void Initialize()
        {
            _CurrentPage = 1;

            try
            {
                DataResponse<List<MemberShipViewModel>> DataResponse = await Services.MemberServices.GetMemberShipData();
                if (!await _SourcePage.CheckAuthorization(DataResponse, true))
                {
                    return;
                }

                CaseValue.ItemsSource = DataResponse.Data;
                CaseValue.Title = "收案資格";
                _SearchData = new ObservableCollection<MemberReponseViewModel>();
                CheckedMemberSeqs = new List<long>();
                listView_Member.ItemsSource = _SearchData;

                await LoadData();
            }
            catch (Exception ex)
            {
                NorreDor.HealthSteward.Logs.LogOfExceptionAsync(ex, false);
                await _SourcePage.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Fetches one page with the current _MemberRequest and appends it, keeping earlier pages
        /// in the list.
        /// </summary>
        private async Task LoadData()
        {
            try
            {
                _SourcePage.ShowLoadingUI = true;

                List<ViewModels.MemberViewModel> Members = null;

                DataResponse<List<ViewModels.MemberViewModel>> DataResponse = await Services.MemberServices.GetMemberList(_MemberRequest);
                // On a failed authorization check the method returns early, and the finally block
                // still hides the loading indicator.
                if (!await _SourcePage.CheckAuthorization(DataResponse, true))
                {
                    return;
                }

                Members = DataResponse.Data;


                if (Members != null)
                {
                    foreach (ViewModels.MemberViewModel item in Members)
                    {
                        // Members picked earlier are shown checked again, so selections survive a
                        // new search or picker change.
                        if (CheckedMemberSeqs.Contains(item.MemberSeq))
                        {
                            item.DataChecked = true;
                        }

                        _SearchData.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                NorreDor.HealthSteward.Logs.LogOfExceptionAsync(ex, false);
                await _SourcePage.ShowMessage("系統發生錯誤。");
            }
            finally
            {
                // Runs on success, early return and error alike, so the indicator never stays on.
                _SourcePage.ShowLoadingUI = false;
            }
        }

        private async void KeyWords_EntryCompleted(object sender, EventArgs e)
        {
            if (_Loading)
            {
                return;
            }
            _Loading = true;

            _CurrentPage = 1;

            try
            {
                // Cleared before loading because a new search starts again at page 1.
                _SearchData.Clear();

                // An empty box sends a null keyword, which drops the keyword filter instead of
                // searching for an empty string.
                if (!string.IsNullOrEmpty(KeyWords.Text))
                {
                    _MemberRequest.KeyWords = KeyWords.Text;
                }
                else
                {
                    _MemberRequest.KeyWords = null;
                }

                _MemberRequest.PageIndex = _CurrentPage;
                await LoadData();
            }
            catch
            {
            }
            finally
            {
                _Loading = false;
            }
        }

        private async void CaseValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading)
            {
                return;
            }
            _Loading = true;

            _CurrentPage = 1;

            try
            {
                _SearchData.Clear();

                // With no item selected, the filter value is reset to 0.
                MemberShipViewModel Model = CaseValue.SelectedItem as MemberShipViewModel;
                if (Model != null)
                {
                    _MemberRequest.CaseValue = Model.CaseValue;
                }
                else
                {
                    _MemberRequest.CaseValue = 0;
                }

                _MemberRequest.PageIndex = _CurrentPage;
                await LoadData();
            }
            catch (Exception ex)
            {
                NorreDor.HealthSteward.Logs.LogOfExceptionAsync(ex, false);
            }
            finally
            {
                _Loading = false;
            }
        }

        /// <summary>
        /// Queued on the main thread. When the box is checked, the selection is replaced by the
        /// MemberSeq of every row loaded so far. Unchecking does not change the selection.
        /// </summary>
        private void SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Control.CheckBoxView Check = sender as Control.CheckBoxView;
                ObservableCollection<MemberReponseViewModel> MemberViewModels = listView_Member.ItemsSource as ObservableCollection<MemberReponseViewModel>;

                if (Check.Checked)
                {
                    CheckedMemberSeqs.Clear();

                    foreach (MemberReponseViewModel item in MemberViewModels)
                    {
                        CheckedMemberSeqs.Add(item.MemberSeq);
                    }
                }
            });
        }

        private void CheckBoxView_CheckedChanged(object sender, EventArgs e)
        {
            // Checkbox changes that arrive while a load is running are ignored.
            if (_Loading)
            {
                return;
            }

            Control.CheckBoxView View = sender as Control.CheckBoxView;

            if (View != null)
            {
                long MemberSeq = (long)View.ItemValue;

                // Adding only when no match exists and removing only when one does keeps each
                // MemberSeq in the list at most once.
                IEnumerable<long> Matchs = CheckedMemberSeqs.Where(x => x == MemberSeq);
                if (View.Checked)
                {
                    if (!Matchs.Any())
                    {
                        CheckedMemberSeqs.Add(MemberSeq);
                    }
                }
                else
                {
                    if (Matchs.Any())
                    {
                        CheckedMemberSeqs.Remove(MemberSeq);
                    }
                }
            }
        }

        private void ListView_Member_ItemTapped(object sender, ItemTappedEventArgs e)
        {
        }

        /// <summary>
        /// Increments the page before loading; e.g. after the first page, _CurrentPage goes from 1
        /// to 2 and page 2 is appended below the existing rows.
        /// </summary>
        private async void ListView_Member_LoadMore(object sender, EventArgs e)
        {
            if (_Loading)
            {
                return;
            }
            _Loading = true;

            _CurrentPage += 1;

            try
            {
                _MemberRequest.PageIndex = _CurrentPage;
                await LoadData();
            }
            catch
            {

            }
            finally
            {
                _Loading = false;
            }

        }
    }
}
