/*
 * Lets the user edit a medicine's dosing frequency and hands the result back through the view
 * model it was given. The constructor reads the view model's values into the page's own properties
 * and weekday check boxes, then shows the grid for the current frequency type. DoWork writes the
 * edited values back into that same view model instance, with the day and hour numbers turned from
 * double to int and the check boxes folded into weekday flags. It then raises UpdateCompleted and
 * pops the page, so listeners see the finished values before navigation returns.
 */
using NorreDor.HealthSteward;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaTix.Json;
using DralaTix.XamarinApp;
using DralaTix.XamarinApp.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 用藥頻率
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MedicineFrequencyPage : NorreDor.HealthStewardApp.StandardButtonPage
    {
        /// <summary>
        /// 答案
        /// </summary>
        public Intermedium<MedicinePlan> Answer { set; get; }
        /// <summary>
        /// 起始日期
        /// </summary>
        public DateTime BeginDate { set; get; }
        /// <summary>
        /// 服用天數
        /// </summary>
        public double? DosingDays { set; get; }
        /// <summary>
        /// 間隔時間
        /// </summary>
        public double? HourInterval { set; get; }
        /// <summary>
        /// 頻率
        /// </summary>
        public MedicineFrequencyType FrequencyType { set; get; }
        /// <summary>
        /// 早上的時間
        /// </summary>
        public TimeSpan? Moring { set; get; }
        /// <summary>
        /// 中午的時間
        /// </summary>
        public TimeSpan? Noon { set; get; }
        /// <summary>
        /// 晚上的時間
        /// </summary>
        public TimeSpan? Evening { set; get; }
        /// <summary>
        /// 睡前的時間
        /// </summary>
        public TimeSpan? Sleep { set; get; }
        /// <summary>
        /// 間隔的起始時間
        /// </summary>
        public TimeSpan? BeginTime { set; get; }
        /// <summary>
        /// 間隔的結束時間
        /// </summary>
        public TimeSpan? EndTime { set; get; }
        /// <summary>
        /// 是否自訂
        /// </summary>
        public bool IsCustom { set; get; } = false;
        /// <summary>
        /// 是否循環
        /// </summary>
        public bool IsLoop { set; get; } = true;

        /// <summary>
        /// 設定完成：sender 是更新後的用藥頻率
        /// </summary>
        public event EventHandler UpdateCompleted;

        /// <summary>
        /// The same instance passed to the constructor; DoWork writes the edited values into it
        /// instead of creating a new one.
        /// </summary>
        private readonly ViewModels.MedicineFrequencyViewModel _ViewModel;

        /// <summary>
        /// The page binds to itself: it takes the frequency's values into its own properties, and
        /// hands them back in the same view model when 完成 is pressed.
        /// </summary>
        public MedicineFrequencyPage(ViewModels.MedicineFrequencyViewModel ByViewModel)
        {
            // Must run before the named controls (check boxes, grids) are touched below, or they
            // would still be null.
            InitializeComponent();
            this.ButtonText = "完成";

            this._ViewModel = ByViewModel;
            Commons.CopyFromObject(ByViewModel, this);
            // Set by hand after the general copy: the page holds these as double? while the view
            // model's Days is read from a differently named member.
            this.HourInterval = ByViewModel.HourInterval;
            this.DosingDays = ByViewModel.Days;
            // A null weekday value is treated as no flags, so every box starts unchecked.
            MedicineWeekDay WeekDay = ByViewModel.MedicineWeekDay ?? 0;
            foreach (var Item in this.WeekDayBoxes())
            {
                // Example: a value of Monday | Friday checks only CheckBox_Mon and CheckBox_Fri.
                Item.Item1.Checked = WeekDay.HasFlag(Item.Item2);
            }
            this.BindingContext = this;

            // Called directly so the grid matching the loaded FrequencyType is shown at start-up,
            // not only after the picker changes.
            this.EnumPicker_Frenquency_SelectedIndexChanged(this, EventArgs.Empty);
            ((Grid)CheckBox_Mon.Parent).IsVisible = this.IsCustom;
        }

        protected override async System.Threading.Tasks.Task DoWork()
        {
            // The general copy comes first; the lines after it then overwrite the members whose
            // types differ between page and view model.
            Commons.CopyFromObject(this, this._ViewModel);
            // Convert.ToInt32 rounds to the nearest even number on a half, so 2.5 becomes 2 and
            // 3.5 becomes 4; a null interval stays null.
            this._ViewModel.HourInterval = this.HourInterval.HasValue ? (int?)Convert.ToInt32(this.HourInterval.Value) : null;
            // An empty day count is stored as 0.
            this._ViewModel.Days = Convert.ToInt32(this.DosingDays ?? 0);
            MedicineWeekDay WeekDay = 0;
            foreach (var Item in this.WeekDayBoxes())
            {
                if (Item.Item1.Checked)
                    WeekDay |= Item.Item2;
            }
            // Weekdays are kept only when custom mode is on and at least one box is checked; e.g.
            // custom with Mon and Wed checked stores Monday | Wednesday, otherwise null.
            this._ViewModel.MedicineWeekDay = this.IsCustom && WeekDay != 0 ? (MedicineWeekDay?)WeekDay : null;

            // The sender is the view model, not the page, so handlers cast it to get the updated
            // frequency.
            this.UpdateCompleted?.Invoke(this._ViewModel, EventArgs.Empty);
            await this.Navigation.PopAsync();
        }

        /// <summary>
        /// The single box-to-flag mapping shared by the constructor and DoWork; a new array is
        /// built on each call.
        /// </summary>
        private Tuple<Control.CheckBoxView, MedicineWeekDay>[] WeekDayBoxes()
        {
            return new[]
            {
                Tuple.Create(CheckBox_Mon, MedicineWeekDay.Monday), Tuple.Create(CheckBox_Tue, MedicineWeekDay.Tuesday),
                Tuple.Create(CheckBox_Wed, MedicineWeekDay.Wednesday), Tuple.Create(CheckBox_Thu, MedicineWeekDay.Thursday),
                Tuple.Create(CheckBox_Fri, MedicineWeekDay.Friday), Tuple.Create(CheckBox_Sat, MedicineWeekDay.Saturday),
                Tuple.Create(CheckBox_Sun, MedicineWeekDay.Sunday)
            };
        }

        private void EnumPicker_Frenquency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the FrequencyType property, not the sender, so it can also be called with this
            // and EventArgs.Empty. Exactly one of the five grids is left visible.
            switch (this.FrequencyType)
            {
                //一日四次
                case MedicineFrequencyType.FourTimes:
                    {
                        Grid_ThreeTimes.IsVisible = false;
                        Grid_TwoTimes.IsVisible = false;
                        Grid_OneTimes.IsVisible = false;
                        Grid_NonBreaking.IsVisible = false;
                        Grid_FourTimes.IsVisible = true;
                    }
                    break;
                //一日三次
                case MedicineFrequencyType.ThreeTimes:
                    {
                        Grid_FourTimes.IsVisible = false;
                        Grid_TwoTimes.IsVisible = false;
                        Grid_OneTimes.IsVisible = false;
                        Grid_NonBreaking.IsVisible = false;
                        Grid_ThreeTimes.IsVisible = true;
                    }
                    break;
                //一日兩次
                case MedicineFrequencyType.TwoTimes:
                    {
                        Grid_FourTimes.IsVisible = false;
                        Grid_ThreeTimes.IsVisible = false;
                        Grid_OneTimes.IsVisible = false;
                        Grid_NonBreaking.IsVisible = false;
                        Grid_TwoTimes.IsVisible = true;
                    }
                    break;
                //一日一次
                case MedicineFrequencyType.OneTimes:
                    {
                        Grid_FourTimes.IsVisible = false;
                        Grid_ThreeTimes.IsVisible = false;
                        Grid_TwoTimes.IsVisible = false;
                        Grid_NonBreaking.IsVisible = false;
                        Grid_OneTimes.IsVisible = true;
                    }
                    break;
                //間隔給藥
                default:
                    {
                        Grid_FourTimes.IsVisible = false;
                        Grid_ThreeTimes.IsVisible = false;
                        Grid_TwoTimes.IsVisible = false;
                        Grid_OneTimes.IsVisible = false;
                        Grid_NonBreaking.IsVisible = true;
                    }
                    break;
            }
        }
        private void Switch_IsCustom_Toggled(object sender, ToggledEventArgs e)
        {
            // The weekday grid is found as the parent of CheckBox_Mon; if the sender is not a
            // Switch or that parent is not a Grid, nothing changes.
            if (sender is Switch target && CheckBox_Mon.Parent is Grid customGrid)
            {
                if (target.IsToggled) customGrid.IsVisible = true;
                else customGrid.IsVisible = false;
            }
        }
    }
}
