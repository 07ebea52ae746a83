namespace DralaTix
{
    /// <summary>
    /// 顯示器資訊類別
    /// </summary>
    public static class Displays
    {
        /// <summary>
        /// <para>取得當前縮放不依賴於密度的像素</para>
        /// <para>此方法只能以當前解析度進行 大 -> 小 的運算</para>
        /// </summary>
        /// <param name="ByValue">縮放不依賴於密度的像素</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        public static double GetScaleSize(double ByValue)
        {
            // The default mode is Relative plus NoScale without Explicit. The value is adjusted
            // for screen width and font scale, but not for the dpi difference.
            return GetScaleSize(ByValue, ScaleIndependentPixelMode.Relative | ScaleIndependentPixelMode.NoScale);
        }

        /// <summary>
        /// <para>取得當前縮放不依賴於密度的像素</para>
        /// <para>此方法只能以當前解析度進行 大 -> 小 的運算</para>
        /// </summary>
        /// <param name="ByValue">縮放不依賴於密度的像素</param>
        /// <param name="ByPixelMode">縮放不依賴於密度的像素模式</param>
        /// <returns>縮放不依賴於密度的像素</returns>
        public static double GetScaleSize(double ByValue, ScaleIndependentPixelMode ByPixelMode)
        {
            // The value is taken as sp, and the requested mode flags decide which adjustments
            // apply.
            var Dimension = new DimensionMetrics(ByValue, DimensionMetricsUnit.Sp);
            double Value = Dimension.ToSp(ByPixelMode);
            return Value;
        }
    }
}
