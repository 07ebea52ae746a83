/*
 * Carries one calendar day's block colours and selected-state background image to a handler,
 * pre-filled from the default DateBlockStyle so a handler only needs to overwrite the values it
 * wants to change. Because of base(false), Handled starts as false until a handler sets it.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// 異動日期方塊的顏色事件引數
    /// </summary>
    public partial class ChangeDateBlockStyleEventArgs : HandledEventArgs
    {
        /// <summary>
        /// 該日起始時間
        /// </summary>
        public DateTime Date { get; }
        /// <summary>
        /// 選定時的背景圖
        /// </summary>
        public ImageSource SelectedBackgroundImage { get; set; }
        /// <summary>
        /// 文字顏色
        /// </summary>
        public Color ForeColor { get; set; }
        /// <summary>
        /// 背景顏色
        /// </summary>
        public Color BackColor { get; set; }
        /// <summary>
        /// 選定時的文字顏色
        /// </summary>
        public Color SelectedForeColor { get; set; }
        /// <summary>
        /// 選定時的背景顏色
        /// </summary>
        public Color SelectedBackColor { get; set; }
        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ByDate">日期</param>
        /// <param name="ByStyle">異動前的日期方塊預設樣式</param>
        public ChangeDateBlockStyleEventArgs(DateTime ByDate,DateBlockStyle ByStyle):base(false)
        {
            // The time of day is dropped, so a value at 15:30 becomes midnight of that same day.
            this.Date=ByDate.Date;
            // Each colour and the image are copied from ByStyle, so a handler that changes nothing
            // leaves the default look unchanged.
            this.ForeColor=ByStyle.ForeColor;
            this.BackColor=ByStyle.BackColor;
            this.SelectedForeColor=ByStyle.SelectedForeColor;
            this.SelectedBackColor=ByStyle.SelectedBackColor;
            this.SelectedBackgroundImage=ByStyle.SelectedBackgroundImage;
        }
    }
}
