/*
 * A bottom-placed OxyPlot category axis whose panning keeps the visible window inside the absolute
 * range and stops a drag past the first or last label. ViewMinimum and ViewMaximum are made public
 * with new so that Pan can set the window directly. Pan(delta) reaches non-public OxyPlot members
 * by reflection and hands the work to the base class when they can't be found. The Zoom and ZoomAt
 * overrides only forward to the base class.
 */
using System;
using System.Data.SqlTypes;
using System.Reflection;
using OxyPlot;
using OxyPlot.Axes;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// 水平軸的分類軸
    /// </summary>
    public class HorizontalCategoryAxis : CategoryAxis
    {
        /// <summary>
        /// 可視區的右側數值
        /// </summary>
        public new double ViewMaximum
        {
            get
            {
                return base.ViewMaximum;
            }
            set
            {
                base.ViewMaximum = value;
            }
        }
        /// <summary>
        /// 可視區的左側數值
        /// </summary>
        public new double ViewMinimum
        {
            get
            {
                return base.ViewMinimum;
            }
            set
            {
                base.ViewMinimum = value;
            }
        }
        /// <summary>
        /// 建構式
        /// </summary>
        public HorizontalCategoryAxis() : base()
        {
            // The axis is placed along the bottom of the plot.
            this.Position = AxisPosition.Bottom;
        }
        /// <summary>
        /// 變更縮放比例
        /// </summary>
        /// <param name="newScale">新縮放比例</param>
        public override void Zoom(double newScale)
        {
            base.Zoom(newScale);
        }
        /// <summary>
        /// 變更可視區域
        /// </summary>
        /// <param name="x0">可視區最低值</param>
        /// <param name="x1">可視區最高值</param>
        public override void Zoom(double x0, double x1)
        {
            base.Zoom(x0, x1);
        }
        /// <summary>
        /// 依據指定的縮放係數與中心點縮放可視區域
        /// </summary>
        /// <param name="factor">縮放係數</param>
        /// <param name="x">中心點</param>
        public override void ZoomAt(double factor, double x)
        {
            base.ZoomAt(factor, x);
        }
        /// <summary>
        /// 當前軸的平移
        /// </summary>
        /// <param name="delta">平移量</param>
        public override void Pan(double delta)
        {
            // The private field scale and the non-public UpdateActualMaxMin are looked up by name;
            // if either is missing, the base pan runs instead.
            Type axisClass = typeof(Axis);
            Type categoryAxisClass = typeof(CategoryAxis);
            FieldInfo scale = axisClass.GetField("scale", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo UpdateActualMaxMin = categoryAxisClass.GetMethod("UpdateActualMaxMin", BindingFlags.Instance | BindingFlags.NonPublic);
            if (scale == null || UpdateActualMaxMin == null)
            {
                base.Pan(delta);
                return;
            }
            // 1. Check and init the value of scale
            double localScale = 40;
            // A Scale of zero or less falls back to 40 screen units per category, so the division
            // below can't be by zero.
            if (Scale > 0)
            {
                localScale = Scale;
            }

            // 2. Calculate the panned distance
            double pannedDistance = delta / localScale;

            // Set back the actualminimum and actualmaximum
            double newActMin = ActualMinimum - pannedDistance;
            // Example: delta 80 at scale 40 gives 2, so the window [3, 8] becomes [1, 6]; a
            // positive delta moves it toward lower values.
            double newActMax = ActualMaximum - pannedDistance;

            //Avoid show empty data while panning
            if (newActMin < AbsoluteMinimum)
            {
                // Example: [1, 6] panned by 3 would become [-2, 3]; with AbsoluteMinimum 0 it
                // becomes [0, 5], which keeps the width unless that passes AbsoluteMaximum.
                newActMin = AbsoluteMinimum;
                newActMax = Math.Min(newActMin + ActualMaximum - ActualMinimum, AbsoluteMaximum);
            }
            if (newActMax > AbsoluteMaximum)
            {
                // The same clamp applies at the top end, holding the width where AbsoluteMinimum
                // allows it.
                newActMax = AbsoluteMaximum;
                newActMin = Math.Max(newActMax - (ActualMaximum - ActualMinimum), AbsoluteMinimum);
            }

            ViewMinimum = newActMin;
            ViewMaximum = newActMax;
            // Once the view is set, ActualMinimum and ActualMaximum are recomputed from it.
            UpdateActualMaxMin.Invoke(this, null);
        }
        /// <summary>
        /// 在此軸平移
        /// </summary>
        /// <param name="ppt">平移起始的螢幕座標</param>
        /// <param name="cpt">平移終止的螢幕座標</param>
        public override void Pan(ScreenPoint ppt, ScreenPoint cpt)
        {
            int actLabelCount = this.ActualLabels.Count;
            // A vertical axis uses the Y movement instead.
            double deltaX = this.IsHorizontal() ? cpt.X - ppt.X : cpt.Y - ppt.Y;
            if (deltaX>0)
            {
                //向右平移
                if (this.ViewMinimum <= 0)
                {
                    // The view is already at the first category, so a rightward drag is ignored.
                    return;
                }
            }
            else
            {
                //向左平移
                if (this.ViewMaximum >= actLabelCount)
                {
                    // A zero delta also reaches this branch, and the drag stops once the view's
                    // right edge reaches the label count.
                    return;
                }
            }
            base.Pan(ppt, cpt);
        }
    }
}
