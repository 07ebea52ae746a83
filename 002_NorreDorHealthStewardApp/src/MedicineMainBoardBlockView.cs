/*
 * Fills a home-board block with when the next medicine is due, or the no-data text when none is
 * due; a tap opens the medicine alarm list.
 */
using System;
using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 儀表板-用藥: when the next medicine is due (the board's Medicine), and a tap to the medicine
    /// alarms.
    /// </summary>
    public class MedicineMainBoardBlockView : DataBlockView
    {
        public MedicineMainBoardBlockView()
        {
            this.NoDataText = "尚無用藥提醒";
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Only the board tuple of response, block and home page fills the block; any other
            // context leaves it as it was.
            if (!(this.BindingContext is Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage> Source))
                return;
            var Medicine = Source.Item1.Medicine;
            // A null Medicine or empty time text shows the no-data text and leaves Value
            // unchanged.
            this.ShowNoData = Medicine == null || string.IsNullOrEmpty(Medicine.DateTimeText);
            if (!this.ShowNoData)
                this.Value = Medicine.DateTimeText;
        }

        protected override async void OnTapped()
        {
            await this.HomePage.Navigation.PushAsync(new MedicineAlarmListPage());
        }
    }
}
