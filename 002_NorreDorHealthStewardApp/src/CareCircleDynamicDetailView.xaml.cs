/*
 * Shows one care-circle member's detail page. The constructor stores the account row id and the
 * add-measure flag, then starts loading member info and recent measurements without waiting for
 * them. The loaded member record is bound to the member box and kept for the footer dial button,
 * whose DoWork offers the member's own mobile number and opens the phone dialer. Recent
 * measurements fill the list, and tapping a row's more link opens a history page for that
 * measurement type, passing along the same row id and flag. GetChart turns measurement records
 * into an OxyPlot line chart with one series per code.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using DralaTix.Net;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace NorreDor.HealthStewardApp
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class CareCircleDynamicDetailView : StandardButtonPage
    {
        /// <summary>
        /// Sent to both service calls and copied into every history-page request, so it has to be
        /// set before Initialize runs.
        /// </summary>
        private string _AccountRowId = string.Empty; // 帳戶RowID
        private List<CareCircleMeasureViewModel> _MeasureListData; //數值清單
        private MemberViewModel _ResponseViewModel; // 撥打電話用
        /// <summary>
        /// Not used on this page; it is forwarded unchanged to the history pages opened from the
        /// list.
        /// </summary>
        private bool _CanAddMeasureFlag; // 是否可以新增數值

        public CareCircleDynamicDetailView(string ByAccountRowId, bool ByCanAddMeasureFlag)
        {
            InitializeComponent();

            _AccountRowId = ByAccountRowId;
            _CanAddMeasureFlag = ByCanAddMeasureFlag;
            // Initialize is async void, so construction returns before any data arrives; load
            // errors are caught and shown inside LoadData.
            Initialize();
        }

        private async void Initialize()
        {
            ButtonText = "撥號";
            ShowFooter = true;

            await LoadData();
        }

        private async Task LoadData()
        {
            try
            {
                //讀取親友資訊
                DataResponse<MemberViewModel> DataResponse = await CareCircleServices.GetAccountInfoByRowid(_AccountRowId);
                // A failed authorization check is treated the same as a member with no data.
                if (!await CheckAuthorization(DataResponse, true))
                {
                    _ResponseViewModel = null;
                }
                else
                {
                    _ResponseViewModel = DataResponse.Data;
                }
                // Covers both failed authorization and a null Data payload. After this the field
                // is never null, so DoWork's null guard only fires if the button is pressed before
                // loading reaches this point.
                if (_ResponseViewModel == null)
                {
                    _ResponseViewModel = new MemberViewModel();
                }
                BoxView_MemberData.BindingContext = _ResponseViewModel;

                // Runs only after the member box is bound. An exception here reaches the catch
                // below, where it is logged and shown to the user.
                await LoadMeasureData();
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
        }

        private async Task LoadMeasureData()
        {
            // The finally block turns this off again whether the load succeeds or throws.
            ShowLoadingUI = true;
            try
            {
                DataResponse<List<CareCircleMeasureResponseViewModel>> DataResponse = await CareCircleServices.GetCareCircleMeasureRecentData(_AccountRowId);
                if (!await CheckAuthorization(DataResponse, true))
                {
                    _MeasureListData = null;
                }
                else
                {
                    _MeasureListData = CareCircleServices.ToMeasureViewModel(DataResponse.Data);
                }
                // A new collection is always assigned, so a failed authorization or a null list
                // shows an empty list instead of keeping earlier items.
                ObservableCollection<CareCircleMeasureViewModel> ItemsSource = new ObservableCollection<CareCircleMeasureViewModel>();
                if (_MeasureListData != null)
                {
                    foreach (CareCircleMeasureViewModel item in _MeasureListData)
                    {
                        ItemsSource.Add(item);
                    }
                }
                ListView_MeasureData.ItemsSource = ItemsSource;
            }
            catch
            {
                throw;
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        private async void OnMeasureListMore_Tapped(object sender, EventArgs e)
        {
            // The sender is the tapped view cell, and its BindingContext is that row's
            // measurement.
            CareCircleMeasureViewModel SselectdModel = (CareCircleMeasureViewModel)((CareCircleDynamicDetailViewCell)sender).BindingContext;
            MemberRequestViewModel RequestDataModel = new MemberRequestViewModel();
            RequestDataModel.RowId = _AccountRowId;
            RequestDataModel.RowIdSourceType = LinkRowIdSourceType.CareCircle;
            RequestDataModel.AddMeasureSourceType = AddMeasureSourceType.CareCircle;
            RequestDataModel.CareCircleCanAddMeasureFlag = _CanAddMeasureFlag;
            // Codes "1" and "11" both open the blood pressure page. Any code not listed here
            // leaves the tap with no effect.
            switch (SselectdModel.MeasureType)
            {
                case "1":
                case "11": //血壓
                    await Navigation.PushAsync(new MemberBloodPressurePage(RequestDataModel));
                    break;
                case "2": //血糖
                    await Navigation.PushAsync(new MemberBloodGlucosePage(RequestDataModel));
                    break;

                case "10": //BMI
                    await Navigation.PushAsync(new MemberBmiPage(RequestDataModel));
                    break;
            }
        }

        protected async override Task DoWork()
        {
            if (_ResponseViewModel == null)
            {
                await DisplayAlert("溫馨提醒", "無連絡資訊", "我知道了");
                return;
            }
            List<string> ActionList = new List<string>();
            // Only the member's own mobile number becomes a choice, so the sheet has at most one
            // entry.
            if (!string.IsNullOrEmpty(_ResponseViewModel.MemberPhone))
            {
                string Tmp = "本人 \n" + _ResponseViewModel.MemberName + " (手機)  " + _ResponseViewModel.MemberPhone;
                ActionList.Add(Tmp);
            }
            if (ActionList.Count > 0)
            {
                string Action = await DisplayActionSheet("撥號", "取消", null, ActionList.ToArray());
                // The sheet returns the cancel text when cancel is chosen and can return null when
                // it is dismissed.
                if (!string.IsNullOrEmpty(Action) && Action != "取消")
                {
                    // The entry contains one ')' after the mobile label, so splitting gives the
                    // name part and the number with its two leading spaces still attached. If the
                    // member name itself contains ')', there are more than two parts and nothing
                    // is dialed.
                    string[] Arr = Action.Split(')');
                    string PhoneNumber = null;
                    if (Arr.Length == 2)
                    {
                        PhoneNumber = Arr[1];
                    }
                    if (!string.IsNullOrEmpty(PhoneNumber))
                    {
                        // Each catch only shows the exception message in the same alert.
                        try
                        {
                            PhoneDialer.Open(PhoneNumber);
                        }
                        catch (ArgumentNullException ex)
                        {
                            await DisplayAlert("溫馨提醒", ex.Message, "我知道了");
                        }
                        catch (FeatureNotSupportedException ex)
                        {
                            await DisplayAlert("溫馨提醒", ex.Message, "我知道了");
                        }
                        catch (Exception ex)
                        {
                            await DisplayAlert("溫馨提醒", ex.Message, "我知道了");
                        }
                    }
                }
            }
            else
            {
                await DisplayAlert("溫馨提醒", "無此人連絡資訊", "我知道了");
            }
        }

        #region 報表相關

        private PlotModel GetChart(List<CareCircleMeasureRecordResponseViewModel> ByList)
        {
            // Series take colors in group order, one color per series.
            List<OxyColor> ColorList = new List<OxyColor>()
            {
                OxyColors.Orange,
                OxyColors.LawnGreen,
                OxyColors.LawnGreen,
                OxyColors.Pink,
                OxyColors.Blue
            };

            // A null or empty list gives null instead of an empty chart.
            if ((ByList != null) && (ByList.Count > 0))
            {
                // 依Code分組
                var MultipleSeriesList = ByList.GroupBy(m => m.Code).Select(
                  g => new
                  {
                      g.Key,
                      List = g.ToList().OrderBy(x => x.ExamineDateTime),
                  }
                );

                // ViewMaximum 5 sets the initially visible category range to end at index 5.
                HorizontalCategoryAxis XAxis = new HorizontalCategoryAxis()
                {
                    MinorStep = 1,
                    TitleFontSize = 8,
                    AxisDistance = 0,
                    ViewMaximum = 5,
                };

                // The Y axis never shows values below zero. MaximumPadding 1 adds headroom equal
                // to the data range above the highest value. Zooming is allowed but panning is
                // not.
                LinearAxis YAxis = new LinearAxis()
                {
                    AbsoluteMinimum = 0,
                    MaximumPadding = 1,
                    MinimumPadding = 0,
                    TitleFontSize = 8,
                    AxisDistance = 0,
                    IsPanEnabled = false,
                    IsZoomEnabled = true,
                };

                PlotModel Model = new OxyPlot.PlotModel();
                Model.Axes.Add(XAxis);
                Model.Axes.Add(YAxis);
                int ColorIndex = 0;
                foreach (var item in MultipleSeriesList)
                {
                    // LabelFormatString "{1}" labels each point with its Y value.
                    LineSeries Series = new LineSeries()
                    {
                        MarkerType = MarkerType.Circle,
                        MarkerSize = 1,
                        LabelFormatString = "{1}",
                        MarkerStroke = ColorList[ColorIndex],
                        MarkerFill = ColorList[ColorIndex],
                        Color = ColorList[ColorIndex],
                    };
                    // The X position is the record's index after the time sort, not its actual
                    // date.
                    int IndexX = 0;
                    foreach (CareCircleMeasureRecordResponseViewModel m in item.List)
                    {
                        double Tmp;
                        // Values that do not parse are skipped, but the index still advances. For
                        // example, "120", "abc", "130" produce points at 0 and 2, leaving a gap at
                        // 1.
                        if (double.TryParse(m.Value, out Tmp))
                        {
                            DataPoint d = new DataPoint(IndexX, Tmp);
                            Series.Points.Add(d);
                        }
                        IndexX++;
                    }
                    Model.Series.Add(Series);
                    ColorIndex++;
                }
                // Resets the axes so their ranges fit the newly added series.
                Model.ResetAllAxes();
                return Model;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
