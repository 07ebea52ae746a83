namespace DralaTix
{
    using System;

    /// <summary>
    /// 單位度量公用類別
    /// </summary>
    /// <seealso href="http://developer.android.com/guide/practices/ui_guidelines/icon_design_dps.html"/>
    public static class DimensionMetricsUtilitys
    {
        /// <summary>
        /// 初始化 <see cref="DimensionMetricsUtilitys"/> 類別
        /// </summary>
        static DimensionMetricsUtilitys()
        {
        }

        /// <summary>
        /// 將Px轉換成Dp
        /// </summary>
        /// <param name="ByPx">像素</param>
        /// <param name="ByDpi">螢幕密度</param>
        /// <returns>設備密度</returns>
        public static double PxToDpByDpi(double ByPx, double ByDpi)
        {
            // Every public conversion rounds only once, at the end, to
            // Environments.Display.Precision. The internal helpers stay unrounded so that chained
            // steps do not build up rounding error.
            return Math.Round(PxToDpByDpiInternal(ByPx, ByDpi), Environments.Display.Precision);
        }

        /// <summary>
        /// 將Px轉換成Sp
        /// </summary>
        /// <param name="ByPx">像素</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByDensityScaleRatio">縮放像素</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        public static double PxToSpByDpi(double ByPx, double ByDpi, double ByDensityScaleRatio)
        {
            return Math.Round(PxToSpByDpiInternal(ByPx, ByDpi, ByDensityScaleRatio), Environments.Display.Precision);
        }

        /// <summary>
        /// 將Dp轉換成Sp
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDensityScaleRatio">縮放像素</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        public static double DpToSp(double ByDp, double ByDensityScaleRatio)
        {
            return Math.Round(DpToSpInternal(ByDp, ByDensityScaleRatio), Environments.Display.Precision);
        }

        /// <summary>
        /// 將Px轉換成Dp
        /// </summary>
        /// <param name="ByPx">像素</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <returns>設備密度</returns>
        public static double PxToDpByDensity(double ByPx, double ByDensity)
        {
            return Math.Round(PxToDpByDensityInternal(ByPx, ByDensity), Environments.Display.Precision);
        }

        /// <summary>
        /// 將Px轉換成Sp
        /// </summary>
        /// <param name="ByPx">像素</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <param name="ByScaledDensity">縮放像素</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        public static double PxToSpByDensity(double ByPx, double ByDensity, double ByScaledDensity)
        {
            return Math.Round(PxToSpByDensityInternal(ByPx, ByDensity, ByScaledDensity), Environments.Display.Precision);
        }

        /// <summary>
        /// 將Dp轉換成Sp
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <param name="ByScaledDensity">縮放像素</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        public static double DpToSpByDensity(double ByDp, double ByDensity, double ByScaledDensity)
        {
            return Math.Round(DpToSpByDensityInternal(ByDp, ByDensity, ByScaledDensity), Environments.Display.Precision);
        }

        /// <summary>
        /// 將Sp轉換成Dp
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <param name="ByScaledDensity">縮放像素</param>
        /// <returns>設備密度</returns>
        public static double SpToDpByDensity(double ByDp, double ByDensity, double ByScaledDensity)
        {
            return Math.Round(SpToDpByDensityInternal(ByDp, ByDensity, ByScaledDensity), Environments.Display.Precision);
        }

        #region SpToSp

        /// <summary>
        /// 取得縮放不依賴於密度的像素
        /// </summary>
        /// <param name="BySp">縮放不依賴於密度的像素</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByRealDpi">實體窗口密度</param>
        /// <param name="ByMode">縮放密度模式</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        public static double SpToSp(double BySp, double ByDpi, double ByRealDpi, ScaleIndependentPixelMode ByMode)
        {
            // All three ratios are passed as 1 so they have no effect. NoScale divides by 1 and
            // skips its adjustment, and Relative multiplies by Floor(10)/10, which is 1.
            return Math.Round(SpToSpInternal(BySp, ByDpi, ByRealDpi, 1, 1, 1, ByMode), Environments.Display.Precision);
        }

        /// <summary>
        /// 取得縮放不依賴於密度的像素
        /// </summary>
        /// <param name="BySp">縮放不依賴於密度的像素</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByRealDpi">實體窗口密度</param>
        /// <param name="ByDensityScaleRatio">實體螢幕密度縮放比</param>
        /// <param name="ByDpScaleRatio">實體窗口密度縮放比</param>
        /// <param name="ByMode">縮放密度模式</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        public static double SpToSp(double BySp, double ByDpi, double ByRealDpi, double ByRealDensityScaleRatio, double ByDensityScaleRatio, double ByDpScaleRatio, ScaleIndependentPixelMode ByMode)
        {
            // The public parameter order is (real ratio, density ratio), but the internal method
            // takes (density ratio, real ratio). The swap here is what lines the values up.
            return Math.Round(SpToSpInternal(BySp, ByDpi, ByRealDpi, ByDensityScaleRatio, ByRealDensityScaleRatio, ByDpScaleRatio, ByMode), Environments.Display.Precision);
        }

        /// <summary>
        /// 取得縮放不依賴於密度的像素
        /// </summary>
        /// <param name="BySp">縮放不依賴於密度的像素</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByRealDpi">實體窗口密度</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <param name="ByRealDensity">實體螢幕密度</param>
        /// <param name="ByRealDp">非密度像素</param>
        /// <param name="ByStandardDp">制定從非密度像素1英吋</param>
        /// <param name="ByMode">縮放密度模式</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        public static double SpToSp(double BySp, double ByDpi, double ByRealDpi, double ByDensity, double ByScaledDensity, double ByRealDensity, int ByRealDp, double ByStandardDp, ScaleIndependentPixelMode ByMode)
        {
            // Ratios are derived from raw densities, then the ratio-based overload does the
            // scaling.
            return Math.Round(SpToSpInternal(BySp, ByDpi, ByRealDpi, ByDensity, ByScaledDensity, ByRealDensity, ByRealDp, ByStandardDp, ByMode), Environments.Display.Precision);
        }
        #endregion SpToSp

        #region DpToDp

        /// <summary>
        /// 取得設備密度
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByRealDpi">實體窗口密度</param>
        /// <param name="ByMode">設備密度模式</param>
        /// <returns>設備密度</returns>
        public static double DpToDp(double ByDp, double ByDpi, double ByRealDpi, DeviceIndependentPixelMode ByMode)
        {
            // The literal 1 binds to the double ByDpScaleRatio overload, which makes Relative mode
            // a no-op.
            return Math.Round(DpToDpInternal(ByDp, ByDpi, ByRealDpi, 1, ByMode), Environments.Display.Precision);
        }

        /// <summary>
        /// 取得設備密度
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByRealDpi">實體窗口密度</param>
        /// <param name="ByRealDp">非密度像素</param>
        /// <param name="ByStandardDp">標準非密度像素</param>
        /// <param name="ByMode">設備密度模式</param>
        /// <returns>設備密度</returns>
        public static double DpToDp(double ByDp, double ByDpi, double ByRealDpi, int ByRealDp, double ByStandardDp, DeviceIndependentPixelMode ByMode)
        {
            return Math.Round(DpToDpInternal(ByDp, ByDpi, ByRealDpi, ByRealDp, ByStandardDp, ByMode), Environments.Display.Precision);
        }

        /// <summary>
        /// 取得設備密度
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByRealDpi">實體窗口密度</param>
        /// <param name="ByDpScaleRatio">實體窗口密度縮放比</param>
        /// <param name="ByMode">設備密度模式</param>
        /// <returns>設備密度</returns>
        public static double DpToDp(double ByDp, double ByDpi, double ByRealDpi, double ByDpScaleRatio, DeviceIndependentPixelMode ByMode)
        {
            return Math.Round(DpToDpInternal(ByDp, ByDpi, ByRealDpi, ByDpScaleRatio, ByMode), Environments.Display.Precision);
        }

        #endregion DpToDp

        /// <summary>
        /// 將Dp轉換成Px
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <returns>像素</returns>
        public static double DpToPxByDpi(double ByDp, double ByDpi)
        {
            return Math.Round(DpToPxByDpiInternal(ByDp, ByDpi), Environments.Display.Precision);
        }

        /// <summary>
        /// 將Sp轉換成Px
        /// </summary>
        /// <param name="BySp">縮放不依賴於密度的像素</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByDensityScaleRatio">縮放像素</param>
        /// <returns>像素</returns>
        public static double SpToPxByDpi(double BySp, double ByDpi, double ByDensityScaleRatio)
        {
            return Math.Round(SpToPxByDpiInternal(BySp, ByDpi, ByDensityScaleRatio), Environments.Display.Precision);
        }

        /// <summary>
        /// 將Dp轉換成Px
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <returns>像素</returns>
        public static double DpToPxByDensity(double ByDp, double ByDensity)
        {
            return Math.Round(DpToPxByDensityInternal(ByDp, ByDensity), Environments.Display.Precision);
        }

        /// <summary>
        /// 將Sp轉換成Px
        /// </summary>
        /// <param name="BySp">縮放不依賴於密度的像素</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <param name="ByScaledDensity">縮放像素</param>
        /// <returns>像素</returns>
        public static double SpToPxByDensity(double BySp, double ByDensity, double ByScaledDensity)
        {
            return Math.Round(SpToPxByDensityInternal(BySp, ByDensity, ByScaledDensity), Environments.Display.Precision);
        }

        /// <summary>
        /// 將Px轉換成Dp
        /// </summary>
        /// <param name="ByPx">像素</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <returns>設備密度</returns>
        private static double PxToDpByDpiInternal(double ByPx, double ByDpi)
        {
            double RealDensity = GetRealDensityByDpiInternal(ByDpi);
            // Px divided by the density factor. For example 300 px at density 1.5 gives 200 dp.
            return ByPx / RealDensity;
        }

        /// <summary>
        /// 將Px轉換成Sp
        /// </summary>
        /// <param name="ByPx">像素</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByDensityScaleRatio">縮放像素</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        private static double PxToSpByDpiInternal(double ByPx, double ByDpi, double ByDensityScaleRatio)
        {
            double DpiDensity = PxToDpByDpiInternal(ByPx, ByDpi);
            // Sp is derived as dp times the scale ratio. SpToPxByDpiInternal divides by the same
            // ratio, so it reverses this step.
            return DpiDensity * ByDensityScaleRatio;
        }

        /// <summary>
        /// 將Dp轉換成Sp
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDensityScaleRatio">縮放像素</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        private static double DpToSpInternal(double ByDp, double ByDensityScaleRatio)
        {
            return ByDp * ByDensityScaleRatio;
        }

        private static double SpToDpInternal(double BySp, double ByDensityScaleRatio)
        {
            return BySp / ByDensityScaleRatio;
        }

        /// <summary>
        /// 將Px轉換成Dp
        /// </summary>
        /// <param name="ByPx">像素</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <returns>設備密度</returns>
        private static double PxToDpByDensityInternal(double ByPx, double ByDensity)
        {
            return ByPx / ByDensity;
        }

        /// <summary>
        /// 將Px轉換成Sp
        /// </summary>
        /// <param name="ByPx">像素</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <param name="ByScaledDensity">縮放像素</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        private static double PxToSpByDensityInternal(double ByPx, double ByDensity, double ByScaledDensity)
        {
            double DpDensity = PxToDpByDensityInternal(ByPx, ByDensity);
            double DensityScaleRatio = GetDensityScaleRatioByDensityInternal(ByDensity, ByScaledDensity);
            return DpDensity / DensityScaleRatio;
        }

        /// <summary>
        /// 將Dp轉換成Sp
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <param name="ByScaledDensity">縮放像素</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        private static double DpToSpByDensityInternal(double ByDp, double ByDensity, double ByScaledDensity)
        {
            double DensityScaleRatio = GetDensityScaleRatioByDensityInternal(ByDensity, ByScaledDensity);
            return ByDp * DensityScaleRatio;
        }

        /// <summary>
        /// 將Sp轉換成Dp
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <param name="ByScaledDensity">縮放像素</param>
        /// <returns>設備密度</returns>
        private static double SpToDpByDensityInternal(double ByDp, double ByDensity, double ByScaledDensity)
        {
            double DensityScaleRatio = GetDensityScaleRatioByDensityInternal(ByDensity, ByScaledDensity);
            return ByDp / DensityScaleRatio;
        }

        /// <summary>
        /// 取得實體窗口密度縮放比
        /// </summary>
        /// <param name="ByDp">寬度像素</param>
        /// <param name="ByStandardDp">標準寬度像素</param>
        /// <returns>實體窗口密度縮放比</returns>
        private static double GetDpScaleRatioByDpInternal(double ByDp, double ByStandardDp)
        {
            // The int real dp widens to double, so this is real division. For example 540 over 360
            // gives 1.5.
            double RatioResult = ByDp / ByStandardDp;
            return RatioResult;
        }

        /// <summary>
        /// 取得實體螢幕密度縮放比
        /// </summary>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByScaledDpi">縮放螢幕密度</param>
        /// <returns>實體螢幕密度縮放比</returns>
        private static double GetDensityScaleRatioByDpiInternal(double ByDpi, double ByScaledDpi)
        {
            // Divides dpi by scaled dpi, which is the opposite operand order to
            // GetDensityScaleRatioByDensityInternal.
            double RatioResult = ByDpi / ByScaledDpi;
            return RatioResult;
        }

        /// <summary>
        /// 取得實體螢幕密度縮放比
        /// </summary>
        /// <param name="ByDensity">窗口密度</param>
        /// <param name="ByScaledDensity">縮放螢幕密度</param>
        /// <returns>實體螢幕密度縮放比</returns>
        private static double GetDensityScaleRatioByDensityInternal(double ByDensity, double ByScaledDensity)
        {
            // Scaled density over density. For example density 2 and scaled density 2.5 give 1.25.
            // Density must be non-zero, otherwise the result is infinity or NaN, not an exception.
            double RatioResult = ByScaledDensity / ByDensity;
            return RatioResult;
        }

        /// <summary>
        /// 取得實體螢幕密度
        /// </summary>
        /// <param name="ByDpi">窗口密度</param>
        /// <returns>實體螢幕密度</returns>
        private static double GetRealDensityByDpiInternal(double ByDpi)
        {
            // Density factor is dpi relative to Environments.Display.Ppi. For example, if Ppi were
            // 160, then 240 dpi would give 1.5.
            double RealDisplayDensity = ByDpi / Convert.ToDouble(Environments.Display.Ppi);
            return RealDisplayDensity;
        }

        /// <summary>
        /// 取得實體螢幕密度縮放比
        /// </summary>
        /// <param name="ByRealDpi">實體窗口密度</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <returns>實體螢幕密度縮放比</returns>
        private static double GetRealDensityScaleRatioByDpInternal(double ByRealDpi, double ByDensity)
        {
            double RealDisplayDensity = GetRealDensityByDpiInternal(ByRealDpi);

            // Real density is passed in the scaled slot, so the ratio is real density over window
            // density.
            double RatioResult = GetDensityScaleRatioByDensityInternal(ByDensity, RealDisplayDensity);
            return RatioResult;
        }

        #region SpToSp

        /// <summary>
        /// 取得縮放不依賴於密度的像素
        /// </summary>
        /// <param name="BySp">縮放不依賴於密度的像素</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByRealDpi">實體窗口密度</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <param name="ByScaledDensity">縮放螢幕密度</param>
        /// <param name="ByRealDensity">實體螢幕密度</param>
        /// <param name="ByRealDp">非密度像素</param>
        /// <param name="ByStandardDp">制定從非密度像素1英吋</param>
        /// <param name="ByMode">縮放密度模式</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        /// <seealso cref="SpToSpInternal(double, double, double, double, double, double, ScaleIndependentPixelMode)"/>
        /// <seealso cref="GetDensityScaleRatioByDensityInternal(double, double)"/>
        /// <seealso cref="GetDpScaleRatioByDpInternal(double, double)"/>
        private static double SpToSpInternal(double BySp, double ByDpi, double ByRealDpi, double ByDensity, double ByScaledDensity, double ByRealDensity, int ByRealDp, double ByStandardDp, ScaleIndependentPixelMode ByMode)
        {
            double DensityScaleRatio = GetDensityScaleRatioByDensityInternal(ByDensity, ByScaledDensity);
            // Real density over window density, and it is used only by the NoScale adjustment
            // below.
            double RealDensityScaleRatio = GetDensityScaleRatioByDensityInternal(ByDensity, ByRealDensity);
            // Width ratio used by Relative mode, for example 540 over 360 gives 1.5.
            double DpScaleRatio = GetDpScaleRatioByDpInternal(ByRealDp, ByStandardDp);

            return SpToSpInternal(BySp, ByDpi, ByRealDpi, DensityScaleRatio, RealDensityScaleRatio, DpScaleRatio, ByMode);
        }

        /// <summary>
        /// 取得縮放不依賴於密度的像素
        /// </summary>
        /// <param name="BySp">縮放不依賴於密度的像素</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByRealDpi">實體窗口密度</param>
        /// <param name="ByDensityScaleRatio">實體螢幕密度縮放比</param>
        /// <param name="ByRealDensityScaleRatio">螢幕密度縮放比</param>
        /// <param name="ByDpScaleRatio">實體窗口密度縮放比</param>
        /// <param name="ByMode">縮放密度模式</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        private static double SpToSpInternal(double BySp, double ByDpi, double ByRealDpi, double ByDensityScaleRatio, double ByRealDensityScaleRatio, double ByDpScaleRatio, ScaleIndependentPixelMode ByMode)
        {
            double RealDpiConvert;

            // To be scaled
            if ((ByMode & ScaleIndependentPixelMode.Explicit) == ScaleIndependentPixelMode.Explicit)
            {
                if (ByRealDpi > ByDpi)
                {
                    // When the real dpi exceeds the window dpi, the two factors cancel, so sp
                    // comes out unchanged. Explicit therefore only ever scales down.
                    double Temp = ByRealDpi / ByDpi;
                    RealDpiConvert = ((BySp / ByDpi) * ByRealDpi) / Temp;
                }
                else
                {
                    // Scales by real dpi over window dpi. For example 10 sp with dpi 96 and real
                    // dpi 72 gives 7.5.
                    RealDpiConvert = (BySp / ByDpi) * ByRealDpi;
                }
            }
            else
            {
                RealDpiConvert = BySp;
            }

            // To be scaled without density
            if ((ByMode & ScaleIndependentPixelMode.NoScale) == ScaleIndependentPixelMode.NoScale)
            {
                // Removes the user font-scale ratio, so the text does not grow with the density
                // scale.
                RealDpiConvert /= ByDensityScaleRatio;
                // For large text (20 sp or more) on screens whose real density ratio is below
                // 0.85, the size is shrunk further by that ratio plus 0.05, rounded to one
                // decimal. The shrink is skipped whenever the scale ratio is exactly 1.
                if (ByDensityScaleRatio != 1 && ByRealDensityScaleRatio < 0.85 && BySp >= 20)
                {
                    // For example a ratio of 0.62 gives Round(0.67, 1), which is 0.7.
                    double Temp = Math.Round(ByRealDensityScaleRatio + 0.05, 1);
                    RealDpiConvert *= Temp;
                }
            }

            // To be scaled relative to Dp
            if ((ByMode & ScaleIndependentPixelMode.Relative) == ScaleIndependentPixelMode.Relative)
            {
                // The width ratio is floored to one decimal before it is applied, so 1.37 acts as
                // 1.3. This keeps small width differences from changing font sizes.
                RealDpiConvert *= Math.Round(Math.Floor(ByDpScaleRatio * 10) / 10, 1);
            }
            // To be scaled down on a screen narrower than the standard width
            else if ((ByMode & ScaleIndependentPixelMode.Small) == ScaleIndependentPixelMode.Small && ByDpScaleRatio < 1)
            {
                RealDpiConvert *= Math.Round(Math.Floor(ByDpScaleRatio * 10) / 10, 1);
            }

            return RealDpiConvert;
        }

        #endregion SpToSp

        #region DpToDp

        /// <summary>
        /// 取得設備密度
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByRealDpi">實體窗口密度</param>
        /// <param name="ByRealDp">非密度像素</param>
        /// <param name="ByStandardDp">標準非密度像素</param>
        /// <param name="ByMode">設備密度模式</param>
        /// <returns>設備密度</returns>
        /// <seealso cref="DpToDpInternal(double, double, double, double, DeviceIndependentPixelMode)"/>
        /// <seealso cref="GetDpScaleRatioByDpInternal(double, double)"/>
        private static double DpToDpInternal(double ByDp, double ByDpi, double ByRealDpi, int ByRealDp, double ByStandardDp, DeviceIndependentPixelMode ByMode)
        {
            // Derives the width ratio from real and standard dp, then defers to the ratio-based
            // overload.
            double DpScaleRatio = GetDpScaleRatioByDpInternal(ByRealDp, ByStandardDp);

            return DpToDpInternal(ByDp, ByDpi, ByRealDpi, DpScaleRatio, ByMode);
        }

        /// <summary>
        /// 取得設備密度
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByRealDpi">實體窗口密度</param>
        /// <param name="ByDpScaleRatio">實體窗口密度縮放比</param>
        /// <param name="ByMode">設備密度模式</param>
        /// <returns>設備密度</returns>
        private static double DpToDpInternal(double ByDp, double ByDpi, double ByRealDpi, double ByDpScaleRatio, DeviceIndependentPixelMode ByMode)
        {
            double RealDpiConvert;
            if ((ByMode & DeviceIndependentPixelMode.Explicit) == DeviceIndependentPixelMode.Explicit)
            {
                // Same cancellation as for sp: a higher real dpi leaves dp unchanged, and a lower
                // one scales it down by real over window dpi.
                if (ByRealDpi > ByDpi)
                {
                    double Temp = ByRealDpi / ByDpi;
                    RealDpiConvert = ((ByDp / ByDpi) * ByRealDpi) / Temp;
                }
                else
                {
                    RealDpiConvert = (ByDp / ByDpi) * ByRealDpi;
                }
            }
            else
            {
                RealDpiConvert = ByDp;
            }

            if ((ByMode & DeviceIndependentPixelMode.Relative) == DeviceIndependentPixelMode.Relative)
            {
                // Unlike SpToSpInternal, the width ratio is used unfloored here, so dp follows the
                // exact ratio.
                RealDpiConvert *= ByDpScaleRatio;
            }

            return RealDpiConvert;
        }

        #endregion DpToDp

        /// <summary>
        /// 將Dp轉換成Px
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <returns>像素</returns>
        private static double DpToPxByDpiInternal(double ByDp, double ByDpi)
        {
            double RealDensity = GetRealDensityByDpiInternal(ByDpi);
            // Multiplying by the density factor is the inverse of PxToDpByDpiInternal. 200 dp at
            // 1.5 gives 300 px.
            return ByDp * RealDensity;
        }

        /// <summary>
        /// 將Sp轉換成Px
        /// </summary>
        /// <param name="BySp">縮放不依賴於密度的像素</param>
        /// <param name="ByDpi">窗口密度</param>
        /// <param name="ByDensityScaleRatio">縮放像素</param>
        /// <returns>像素</returns>
        private static double SpToPxByDpiInternal(double BySp, double ByDpi, double ByDensityScaleRatio)
        {
            double Px = DpToPxByDpiInternal(BySp, ByDpi);
            // Undoes the multiplication in PxToSpByDpiInternal, so a round trip at the same dpi
            // and ratio returns the start value before rounding.
            return Px / ByDensityScaleRatio;
        }

        /// <summary>
        /// 將Dp轉換成Px
        /// </summary>
        /// <param name="ByDp">設備密度</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <returns>像素</returns>
        private static double DpToPxByDensityInternal(double ByDp, double ByDensity)
        {
            return ByDp * ByDensity;
        }

        /// <summary>
        /// 將Sp轉換成Px
        /// </summary>
        /// <param name="BySp">縮放不依賴於密度的像素</param>
        /// <param name="ByDensity">窗口密度</param>
        /// <param name="ByScaledDensity">縮放像素</param>
        /// <returns>像素</returns>
        private static double SpToPxByDensityInternal(double BySp, double ByDensity, double ByScaledDensity)
        {
            double Px = DpToPxByDensityInternal(BySp, ByDensity);
            double DensityScaleRatio = GetDensityScaleRatioByDensityInternal(ByDensity, ByScaledDensity);
            return Px * DensityScaleRatio;
        }
    }
}
