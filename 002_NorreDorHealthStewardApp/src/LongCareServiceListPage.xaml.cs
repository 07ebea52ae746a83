/*
 * Builds the page's list of long-care services from the enum's fields, then, when the page is
 * shown, asks the server which services the member has and highlights those entries with their
 * remarks. The constructor that takes a member id must fill the local list first, because LoadData
 * only updates entries already in it. After the server result is merged, the whole list is bound
 * to the list view. Tapping a row requests a Survey single sign-on token and opens an external
 * page carrying it.
 */
using System;
using System.Collections.Generic;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using System.ComponentModel;
using System.Reflection;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LongCareServiceListPage : StandardPage
    {
        private string _MemberRowId;
        private List<LongCareServiceViewModel> _DataList;
        public LongCareServiceListPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The member id is kept for the server request made later in LoadData.
        /// </summary>
        public LongCareServiceListPage(string MemberRowId)
        {
            InitializeComponent();
            _MemberRowId = MemberRowId;
            _DataList = new List<LongCareServiceViewModel>();
            Initialize();
        }
        protected async override void OnShown()
        {
            base.OnShown();
            await LoadData();
        }
        private Type InternalType
        {
            get
            {
                return typeof(LongCareCenterMApplicationServiceEnum);
            }
        }
        public void Initialize()
        {           
            // A field is listed unless it has [Browsable(false)]; no attribute counts as visible.
            // Its label is the Description text if present, otherwise the field name. For example,
            // a field X with Description Y becomes ServiceCode X and ServiceName Y.
            string[] items = Enum.GetNames(InternalType);
            foreach (string item in items)
            {
                var enumField = InternalType.GetField(item);
                var browsable = enumField.GetCustomAttribute<BrowsableAttribute>();
                if (browsable == null || browsable.Browsable == true)
                {
                    string sDisplayName = enumField.Name;
                    var displayName = enumField.GetCustomAttribute<DescriptionAttribute>();
                    if (displayName != null)
                    {
                        sDisplayName = displayName.Description;
                    }
                    _DataList.Add(new LongCareServiceViewModel() { ServiceCode=item, ServiceName=sDisplayName });
                }
            }
        }
        private async Task LoadData()
        {
            try
            {
                this.ShowLoadingUI = true;
                MemberRequestViewModel Request = new MemberRequestViewModel();
                Request.RowId = _MemberRowId;
                List<MemberLongCareServiceViewModel> ResultList = null;
                var Response = await MemberServices.GetLongCareServiceListData(Request);
                // If the authorization check fails, the method returns without binding the list;
                // the finally block still turns the loading indicator off.
                if (await this.CheckAuthorization(Response, true))
                {
                    ResultList = Response.Data;
                }
                else
                {
                    return;
                }
                if (ResultList != null && ResultList .Count>0)
                {
                    foreach (var item in ResultList)
                    {
                        // Server entries are matched to local ones by service code, and codes with
                        // no local entry are skipped.
                        var index = this._DataList.FindIndex(x => x.ServiceCode == item.serviceCode);
                        if (index < 0)
                        {
                            continue;
                        }
                        // Each matched entry is replaced with a new object that keeps its code and
                        // name and adds a yellow background and the server's remark.
                        this._DataList[index] = new LongCareServiceViewModel()
                        {
                            ServiceCode = _DataList[index].ServiceCode,
                            BackGroundColor=Color.Yellow,
                            ServiceName = this._DataList[index].ServiceName,
                            ServiceRemark  = item.ServiceRemark
                        };
                    }
                }
                // Binding happens after all replacements, so the list view shows the merged state.
                this.MyListView.ItemsSource = this._DataList;
            }
            catch (Exception ex)
            {
                // The logging call is not awaited, and the error is then shown to the user.
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                this.ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// A Survey single sign-on token is requested, and only an authorized response has its Data
        /// appended to the evaluation-detail address opened by the system launcher.
        /// </summary>
        private async void MyListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            /// 以SSO方式運作
            DataResponse<string> Response = await AccountServices.SingleSignOnData(new SingleSignOnRequestViewModel
            {
                TargetType = SigleSignOnTarget.Survey
            });
            bool isAuthorized = await this.CheckAuthorization(Response, true);
            if (isAuthorized)
            {
                await Launcher.OpenAsync(new Uri("https://steward.health.example//Tools/EvaluationDetail/" + Response.Data));

            }
        }
    }
}
