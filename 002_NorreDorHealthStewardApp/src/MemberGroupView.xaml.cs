/*
 * Builds three stacked column charts that compare female and male counts for a member group, by
 * age range, by disease type and by lifestyle type. The constructor starts an async initializer
 * that stores the owning page and awaits LoadData. LoadData turns on the page's loading indicator,
 * gets a MemberGroupViewModel from StatisticsServices, and passes it to LoadChart on the main
 * thread. LoadChart repeats one pattern per chart: the female list supplies the category labels
 * and bottom bars, the male list stacks on those categories by position, and per-category totals
 * size the vertical axis.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{	
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class MemberGroupView : ContentView
	{
        /// <summary>
        /// The owning page, assigned in Initialize. It drives the loading indicator and error
        /// messages, and it is passed to StatisticsServices.GetGroupData.
        /// </summary>
        public StandardPage Page { get; set; }
		public MemberGroupView (StandardPage ByPage)
		{
			InitializeComponent ();
            // Initialize is async void and is not awaited, so the constructor returns before the
            // data arrives. Page and ShowLoadingUI are still set synchronously, because they run
            // before the first await.
            Initialize(ByPage);
		}

        private async void Initialize(StandardPage ByPage)
        {
            Page = ByPage;
            await LoadData();
        }

        protected async Task LoadData()
        {
            Page.ShowLoadingUI = true;
            try
            {
                var Result = await LoadPageData();
                // A null result means the service returned nothing, or LoadPageData already logged
                // and showed the error. The finally block still clears the loading indicator.
                if (Result == null)
                    return;

                // The queued delegate runs later on the UI thread, outside this try block. The
                // finally block may therefore clear the loading indicator before the charts are
                // assigned.
                Device.BeginInvokeOnMainThread(() =>
                {
                    LoadChart(Result);
                });
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await Page.ShowErrorMessage(ex);
            }
            finally
            {
                Page.ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// Catches its own exceptions and returns null in that case. LoadData then stops without
        /// showing a second message.
        /// </summary>
        async Task<MemberGroupViewModel> LoadPageData()
        {
            MemberGroupViewModel ViewModel = null;
            try
            {
                ViewModel = await StatisticsServices.GetGroupData(Page);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await Page.ShowErrorMessage(ex);
            }
            return ViewModel;
        }

        void LoadChart(MemberGroupViewModel ByViewModel)
        {

            #region 年齡層
            PlotModel AgePlotModel = new PlotModel();

            // Category positions on this axis come from the order in which labels are added below.
            HorizontalCategoryAxis HorizontalCategoryAxis = new HorizontalCategoryAxis()
            {
                IsZoomEnabled = false,
                ViewMaximum = 5
            };

            ColumnSeries ColumnSeriesF = new ColumnSeries()
            {
                IsStacked = true,
                FillColor = OxyColors.Orange,
                LabelPlacement = LabelPlacement.Middle,
                LabelFormatString = "{0}"
            };

            ColumnSeries ColumnSeriesM = new ColumnSeries()
            {
                IsStacked = true,
                FillColor = OxyColors.LawnGreen,
                LabelPlacement = LabelPlacement.Middle,
                LabelFormatString = "{0}"
            };

            // Maps each age range to its female plus male total. It is used only to find the
            // tallest stacked column for the vertical axis. Add throws if the female list repeats
            // an age range.
            Dictionary<AgeRange, double> AgeRange = new Dictionary<AgeRange, double>();
            foreach (var Item in ByViewModel.FemaleAgeList)
            {
                HorizontalCategoryAxis.Labels.Add(Globals.Description(Item.AgeRangeType));
                // The item gets no explicit category index, so OxyPlot places it at its position
                // in the series. Female item i therefore sits under label i.
                ColumnSeriesF.Items.Add(new ColumnItem(Item.Count));
                AgeRange.Add(Item.AgeRangeType, Item.Count);
            }

            // Index is the male item's position in its list. Each male bar lands on the category
            // at the same position as the female item, so both lists must share the same category
            // order.
            int Index = 0;
            foreach (var Item in ByViewModel.MaleAgeList)
            {
                // A zero male count adds no bar, which avoids a "0" label in the middle of the
                // stack. Index still advances so later bars stay aligned. For example, male counts
                // 3, 0, 5 put bars on categories 0 and 2.
                if (Item.Count == 0)                
                    Index++;
                else
                {
                    ColumnSeriesM.Items.Add(new ColumnItem(Item.Count, Index));
                    Index++;

                    // A male count is added to the total only when the female list already has
                    // that age range. Other ranges do not affect the axis maximum.
                    if (AgeRange.ContainsKey(Item.AgeRangeType))
                        AgeRange[Item.AgeRangeType] = AgeRange[Item.AgeRangeType] + Item.Count;
                }
            }

            HorizontalCategoryAxis.Position = AxisPosition.Bottom;
            AgePlotModel.Axes.Add(HorizontalCategoryAxis);
            AgePlotModel.Series.Add(ColumnSeriesF);
            AgePlotModel.Series.Add(ColumnSeriesM);

            Axis Axis = new LinearAxis()
            {
                Position = AxisPosition.Left,
                IsPanEnabled = false,
                IsZoomEnabled = false
            };

            // This replaces the LinearAxis built just above; only the axis returned here is added
            // to the plot. If one range has 4 females and 6 males, the call is CalculateAxis(10,
            // 0, Left) when 10 is the largest total. Max throws on an empty female list.
            Axis = Globals.CalculateAxis(AgeRange.Select(x => x.Value).Max(), 0, AxisPosition.Left);
            AgePlotModel.Axes.Add(Axis);
            PlotView_Age.Model = AgePlotModel;
            #endregion

            #region 疾病別

            // Disease-type chart, built with the same female-then-male stacking and totals pattern
            // as the age chart.
            PlotModel SelfDiseasePlotModel = new PlotModel();

            HorizontalCategoryAxis HorizontalCategoryAxis1 = new HorizontalCategoryAxis()
            {
                IsZoomEnabled = false,
                ViewMaximum = 5
            };

            ColumnSeries ColumnSeries1F = new ColumnSeries()
            {
                IsStacked = true,
                FillColor = OxyColors.Orange,
                LabelPlacement = LabelPlacement.Middle,
                LabelFormatString = "{0}"
            };

            ColumnSeries ColumnSeries1M = new ColumnSeries()
            {
                IsStacked = true,
                FillColor = OxyColors.LawnGreen,
                LabelPlacement = LabelPlacement.Middle,
                LabelFormatString = "{0}"
            };

            // Holds female plus male totals per disease type. It only sizes the vertical axis, and
            // duplicate female disease types make Add throw.
            Dictionary<DiseaseType, double> DiseaseType = new Dictionary<DiseaseType, double>();
            foreach (var Item in ByViewModel.FemaleDiseaseList)
            {
                HorizontalCategoryAxis1.Labels.Add(Globals.Description(Item.DiseaseType));
                ColumnSeries1F.Items.Add(new ColumnItem(Item.Count));
                DiseaseType.Add(Item.DiseaseType, Item.Count);
            }

            // Reset so that male disease items align with female categories from position 0.
            Index = 0;
            foreach (var Item in ByViewModel.MaleDiseaseList)
            {
                if (Item.Count == 0)
                    Index++;
                else
                {
                    ColumnSeries1M.Items.Add(new ColumnItem(Item.Count, Index));
                    Index++;

                    if (DiseaseType.ContainsKey(Item.DiseaseType))
                        DiseaseType[Item.DiseaseType] = DiseaseType[Item.DiseaseType] + Item.Count;
                }
            }

            HorizontalCategoryAxis1.Position = AxisPosition.Bottom;
            SelfDiseasePlotModel.Axes.Add(HorizontalCategoryAxis1);
            SelfDiseasePlotModel.Series.Add(ColumnSeries1F);
            SelfDiseasePlotModel.Series.Add(ColumnSeries1M);

            Axis Axis1 = new LinearAxis()
            {
                Position = AxisPosition.Left,
                IsPanEnabled = false,
                IsZoomEnabled = false
            };

            // As with the age chart, the axis comes from the largest disease-type total, and the
            // LinearAxis above is discarded.
            Axis1 = Globals.CalculateAxis(DiseaseType.Select(x => x.Value).Max(), 0, AxisPosition.Left);
            SelfDiseasePlotModel.Axes.Add(Axis1);
            PlotView_SelfDisease.Model = SelfDiseasePlotModel;
            #endregion

            #region 生活型態

            // Lifestyle chart, following the same pattern and shown in PlotView_SelfLife.
            PlotModel LifePlotModel = new PlotModel();

            HorizontalCategoryAxis HorizontalCategoryAxis2 = new HorizontalCategoryAxis()
            {
                IsZoomEnabled = false,
                ViewMaximum = 5
            };

            ColumnSeries ColumnSeries2F = new ColumnSeries()
            {
                IsStacked = true,
                FillColor = OxyColors.Orange,
                LabelPlacement = LabelPlacement.Middle,
                LabelFormatString = "{0}"
            };

            // Of the six series, only this one sets FontSize, scaled by Globals.GetScaleFontSize
            // from 10.
            ColumnSeries ColumnSeries2M = new ColumnSeries()
            {
                IsStacked = true,
                FillColor = OxyColors.LawnGreen,
                FontSize = Globals.GetScaleFontSize(10),
                LabelPlacement = LabelPlacement.Middle,
                LabelFormatString = "{0}"
            };

            Dictionary<LifeType, double> LifeType = new Dictionary<LifeType, double>();
            foreach (var Item in ByViewModel.FemaleLifeList)
            {
                HorizontalCategoryAxis2.Labels.Add(Globals.Description(Item.LifeType));
                ColumnSeries2F.Items.Add(new ColumnItem(Item.Count));
                LifeType.Add(Item.LifeType, Item.Count);
            }

            // Reset so that male lifestyle items align with female categories by list position.
            Index = 0;
            foreach (var Item in ByViewModel.MaleLifeList)
            {
                if (Item.Count == 0)
                    Index++;
                else
                {
                    ColumnSeries2M.Items.Add(new ColumnItem(Item.Count, Index));
                    Index++;

                    if (LifeType.ContainsKey(Item.LifeType))
                        LifeType[Item.LifeType] = LifeType[Item.LifeType] + Item.Count;
                }
            }

            HorizontalCategoryAxis2.Position = AxisPosition.Bottom;
            LifePlotModel.Axes.Add(HorizontalCategoryAxis2);
            LifePlotModel.Series.Add(ColumnSeries2F);
            LifePlotModel.Series.Add(ColumnSeries2M);

            Axis Axis2 = new LinearAxis()
            {
                Position = AxisPosition.Left,
                IsPanEnabled = false,
                IsZoomEnabled = false
            };

            // The tallest lifestyle stack sets the axis range through Globals.CalculateAxis,
            // starting from 0.
            Axis2 = Globals.CalculateAxis(LifeType.Select(x => x.Value).Max(), 0, AxisPosition.Left);
            LifePlotModel.Axes.Add(Axis2);
            PlotView_SelfLife.Model = LifePlotModel;
            #endregion
        }
    }
}
