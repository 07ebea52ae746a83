/*
 * Wraps a date-interval enum picker and start and end date pickers into one search-condition view
 * that holds no state of its own. The constructor builds the XAML, sets the defaults and hooks the
 * pickers' events, then scales the fonts. Each picker event is raised again through a public event
 * with the same sender and arguments, so listeners get the inner picker as sender.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NorreDor.HealthSteward;
using DralaTix.XamarinApp;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecordPageSearchConditionView : ContentView
    {
        /// <summary>
        /// 開始日期事件
        /// </summary>
        public event EventHandler<DateChangedEventArgs> StartDateSelected;
    
        public event EventHandler<DateChangedEventArgs> EndDateSelected;

        public event EventHandler DateIntervalSelectedIndexChanged;

        /// <summary>
        /// 回傳開始日期值
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return this.DatePicker_StartDate.Date;
            }
            set
            {
                // Once the constructor has finished, setting this fires StartDateSelected through
                // the hooked picker event, just as a user pick does.
                this.DatePicker_StartDate.Date = value;
            }
        }

        /// <summary>
        /// 回傳結束日期值
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return this.DatePicker_EndDate.Date;
            }
            set
            {
                this.DatePicker_EndDate.Date = value;
            }
        }

        public DateIntervalType DateInterval
        {
            get
            {
                // This unboxing cast needs the picker's SelectedValue to hold a DateIntervalType.
                return (DateIntervalType)this.EnumPicker_DateInterval.SelectedValue;
            }
            set
            {
                this.EnumPicker_DateInterval.SelectedValue = value;
            }
        }

        public RecordPageSearchConditionView()
        {
            InitializeComponent();
            this.SetPickerData();

            // Fonts are scaled after InitializeComponent, because the pickers only exist once the
            // XAML has been built.
            this.EnumPicker_DateInterval.FontSize = Globals.GetScaleFontSize(16d);
            this.DatePicker_StartDate.FontSize = Globals.GetScaleFontSize(16d);
            this.DatePicker_EndDate.FontSize = Globals.GetScaleFontSize(16d);
        }

        /// <summary>
        /// 設定Picker資料清單
        /// </summary>
        private void SetPickerData()
        {
            //設定下拉選單預設
            this.EnumPicker_DateInterval.SelectedIndex = 0;
            // The default index is set before the handler is attached, so this setup raises no
            // DateIntervalSelectedIndexChanged.
            this.EnumPicker_DateInterval.SelectedIndexChanged += EnumPicker_DateInterval_SelectedIndexChanged;

            // AddMonths clamps to the end of the month, so on 31 March the default start becomes
            // 28 or 29 February.
            this.DatePicker_StartDate.Date = DateTime.Now.AddMonths(-1);
            this.DatePicker_EndDate.Date = DateTime.Now;

            // The dates are set before these handlers are attached, so the defaults fire neither
            // public date event.
            this.DatePicker_StartDate.DateSelected += DatePicker_StartDate_DateSelected;
            this.DatePicker_EndDate.DateSelected += DatePicker_EndDate_DateSelected;
        }

        /// <summary>
        /// 開始日期事件
        /// </summary>
        private void DatePicker_StartDate_DateSelected(object sender, DateChangedEventArgs e)
        {
            StartDateSelected?.Invoke(sender, e);
        }

        private void DatePicker_EndDate_DateSelected(object sender, DateChangedEventArgs e)
        {
            EndDateSelected?.Invoke(sender, e);
        }

        private void EnumPicker_DateInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateIntervalSelectedIndexChanged?.Invoke(sender, e);
        }
    }
}
