/*
 * Holds a measurement as a value with a unit (Px, Dp or Sp) together with a copy of display
 * metrics, and converts that value between the three units. Both constructors fill every metric
 * field, either from Environments.Display or from the arguments, and then call ToPx, so a unit
 * outside Px, Dp and Sp makes construction itself throw InvalidOperationException. Each ToX method
 * switches on _Unit and hands the value plus the stored metrics to DimensionMetricsUtilitys. The
 * overloads that take a mode first reach Sp or Dp by the plain route and then pass that result
 * through SpToSp or DpToDp with the mode.
 */
using System;

namespace DralaTix
{
    /// <summary>
    /// 度量值結構
    /// </summary>
    public struct DimensionMetrics
    {
        #region 欄位
        private double _Pixel;
        private double _Value;
        private DimensionMetricsUnit _Unit;

        /// <summary>
        /// Metric snapshot taken at construction; conversions read only these fields, so later
        /// changes to Environments.Display do not reach an existing value.
        /// </summary>
        private double _Density;
        private double _RealDensity;
        private int _DensityDpi;
        private double _ScaledDensity;
        private double _HorizontalDpi;
        private double _VerticalDpi;
        /// <summary>
        /// In the first constructor these come from WidthDp and StandardWidthDp; only the
        /// mode-based SpToSp and DpToDp calls use them.
        /// </summary>
        private int _Dp;
        private int _StandardDp;
        #endregion

        #region 方法
        static DimensionMetrics()
        {

        }

        /// <summary>
        /// 初始化度量值結構
        /// </summary>
        /// <param name="ByValue">度量值</param>
        /// <param name="ByUnit">度量值單位</param>
        public DimensionMetrics(double ByValue, DimensionMetricsUnit ByUnit)
        {
            // Every metric is read from the current Environments.Display, so two values built at
            // different times can carry different metrics.
            _Value = ByValue;
            _Unit = ByUnit;

            _Density = Environments.Display.Density;
            _DensityDpi = Environments.Display.DensityDpi;

            _RealDensity = Environments.Display.RealDensity;

            _ScaledDensity = Environments.Display.ScaledDensity;

            _HorizontalDpi = Environments.Display.HorizontalDpi;
            _VerticalDpi = Environments.Display.VerticalDpi;

            _Dp = Environments.Display.WidthDp;
            _StandardDp = Environments.Display.StandardWidthDp;

            // Assigning _Pixel first leaves every struct field assigned before ToPx uses this;
            // compilers before C# 11 reject the call otherwise.
            _Pixel = 0;
            _Pixel = ToPx();
        }

        /// <summary>
        /// 初始化度量值結構
        /// </summary>
        /// <param name="ByValue">度量值</param>
        /// <param name="ByUnit">度量值單位</param>
        /// <param name="ByDensity">尺寸密度</param>
        /// <param name="ByDensityDpi">DPI 密度</param>
        /// <param name="ByScaledDensity">字型縮放密度</param>
        /// <param name="ByHorizontalDpi">橫向 DPI 密度</param>
        /// <param name="ByVerticalDpi">縱向 DPI 密度</param>
        /// <param name="ByDp">Dp</param>
        /// <param name="ByStandardDp">標準 Dp</param>
        public DimensionMetrics(double ByValue, DimensionMetricsUnit ByUnit, double ByDensity, int ByDensityDpi, double ByScaledDensity, double ByHorizontalDpi, double ByVerticalDpi, int ByDp, int ByStandardDp)
        {
            _Value = ByValue;
            _Unit = ByUnit;

            _Density = ByDensity;
            _DensityDpi = ByDensityDpi;

            _ScaledDensity = ByScaledDensity;

            _HorizontalDpi = ByHorizontalDpi;
            _VerticalDpi = ByVerticalDpi;

            // RealDensity is not an argument but is derived from ByHorizontalDpi and the
            // environment's Ppi, rounded to Environments.Display.Precision digits: HorizontalDpi
            // 320 with Ppi 160 gives 2. A Ppi of 0 yields 0 instead of dividing by zero, which in
            // double arithmetic would give infinity, or NaN when HorizontalDpi is also 0.
            if (Environments.Display.Ppi == 0)
            {
                _RealDensity = 0;
            }
            else
            {
                _RealDensity = Math.Round(_HorizontalDpi / Convert.ToDouble(Environments.Display.Ppi), Environments.Display.Precision);
            }

            _Dp = ByDp;
            _StandardDp = ByStandardDp;

            // Same definite-assignment step as the first constructor before ToPx runs.
            _Pixel = 0;
            _Pixel = ToPx();
        }

        /// <summary>
        /// 轉換為像素
        /// </summary>
        /// <returns>像素尺寸值</returns>
        public double ToPx()
        {
            // Px is returned as stored; Dp converts through the density, and Sp through both
            // density and scaled density.
            switch (_Unit)
            {
                case DimensionMetricsUnit.Px:
                    return _Value;

                case DimensionMetricsUnit.Dp:
                    double PxFromDp = DimensionMetricsUtilitys.DpToPxByDensity(_Value, _Density);
                    return PxFromDp;

                case DimensionMetricsUnit.Sp:
                    double PxFromSp = DimensionMetricsUtilitys.SpToPxByDensity(_Value, _Density, _ScaledDensity);
                    return PxFromSp;
            }

            // Reached for any enum value with no case above; because the constructors call ToPx,
            // such a unit already fails at construction.
            String Message = "無法將這個度量值根據單位 '" + _Unit.ToString() + "' 轉換為像素尺寸值";
            throw new InvalidOperationException(Message);
        }

        /// <summary>
        /// 轉換為 Dp
        /// </summary>
        /// <returns>物理尺寸值</returns>
        public double ToDp()
        {
            // A Dp value comes back unchanged; the other two units go through
            // DimensionMetricsUtilitys with the stored densities.
            switch (_Unit)
            {
                case DimensionMetricsUnit.Dp:
                    return _Value;

                case DimensionMetricsUnit.Px:
                    double DpFromPx = DimensionMetricsUtilitys.PxToDpByDensity(_Value, _Density);
                    return DpFromPx;

                case DimensionMetricsUnit.Sp:
                    double DpFromSp = DimensionMetricsUtilitys.SpToDpByDensity(_Value, _Density, _ScaledDensity);
                    return DpFromSp;
            }

            String Message = "無法將這個度量值根據單位 '" + _Unit.ToString() + "' 轉換為物理尺寸值";
            throw new InvalidOperationException(Message);
        }

        /// <summary>
        /// 根據縮放無關思維轉換為 Sp
        /// </summary>
        /// <returns>物理縮放尺寸值</returns>
        public double ToSp()
        {
            // Unlike ToSp(ByMode), a stored Sp value comes back here unchanged, with no mode
            // adjustment.
            switch (_Unit)
            {
                case DimensionMetricsUnit.Sp:
                    return _Value;

                case DimensionMetricsUnit.Px:
                    double SpFromPx = DimensionMetricsUtilitys.PxToSpByDensity(_Value, _Density, _ScaledDensity);
                    return SpFromPx;

                case DimensionMetricsUnit.Dp:
                    double SpFromDp = DimensionMetricsUtilitys.DpToSpByDensity(_Value, _Density, _ScaledDensity);
                    return SpFromDp;
            }

            String Message = "無法將這個度量值根據單位 '" + _Unit.ToString() + "' 轉換為物理縮放尺寸值";
            throw new InvalidOperationException(Message);
        }

        /// <summary>
        /// 根據縮放無關思維轉換為 Sp
        /// </summary>
        /// <param name="ByMode">縮放無關像素尺寸模式</param>
        /// <returns>物理縮放尺寸值</returns>
        public double ToSp(ScaleIndependentPixelMode ByMode)
        {
            // Every branch ends in SpToSp with the mode, including a stored Sp value. Px and Dp
            // are first brought to Sp by the same calls ToSp() makes, so the result equals SpToSp
            // applied to ToSp().
            switch (_Unit)
            {
                case DimensionMetricsUnit.Sp:
                    double Sp = DimensionMetricsUtilitys.SpToSp(_Value, _DensityDpi, _HorizontalDpi, _Density, _ScaledDensity, _RealDensity, _Dp, _StandardDp, ByMode);
                    return Sp;

                case DimensionMetricsUnit.Px:
                    double SpFromPx = DimensionMetricsUtilitys.PxToSpByDensity(_Value, _Density, _ScaledDensity);

                    double SpFromPxSp = DimensionMetricsUtilitys.SpToSp(SpFromPx, _DensityDpi, _HorizontalDpi, _Density, _ScaledDensity, _RealDensity, _Dp, _StandardDp, ByMode);
                    return SpFromPxSp;

                case DimensionMetricsUnit.Dp:
                    double SpFromDp = DimensionMetricsUtilitys.DpToSpByDensity(_Value, _Density, _ScaledDensity);

                    double SpFromDpSp = DimensionMetricsUtilitys.SpToSp(SpFromDp, _DensityDpi, _HorizontalDpi, _Density, _ScaledDensity, _RealDensity, _Dp, _StandardDp, ByMode);
                    return SpFromDpSp;
            }

            String Message = "無法將這個度量值根據單位 '" + _Unit.ToString() + "' 轉換為其他物理縮放尺寸值";
            throw new InvalidOperationException(Message);
        }

        /// <summary>
        /// 根據解析度無關思維轉換為 Dp
        /// </summary>
        /// <param name="ByMode">解析度無關像素尺寸模式</param>
        /// <returns>物理尺寸值</returns>
        public double ToDp(DeviceIndependentPixelMode ByMode)
        {
            // Mirrors ToSp(ByMode): the value is first brought to Dp as ToDp() does, then passed
            // through DpToDp with the mode. DpToDp gets the DPI and width-dp fields but not the
            // densities.
            switch (_Unit)
            {
                case DimensionMetricsUnit.Dp:
                    double Dp = DimensionMetricsUtilitys.DpToDp(_Value, _DensityDpi, _HorizontalDpi, _Dp, _StandardDp, ByMode);
                    return Dp;

                case DimensionMetricsUnit.Px:
                    double DpFromPx = DimensionMetricsUtilitys.PxToDpByDensity(_Value, _Density);

                    double DpFromPxDp = DimensionMetricsUtilitys.DpToDp(DpFromPx, _DensityDpi, _HorizontalDpi, _Dp, _StandardDp, ByMode);
                    return DpFromPxDp;

                case DimensionMetricsUnit.Sp:
                    double DpFromSp = DimensionMetricsUtilitys.SpToDpByDensity(_Value, _Density, _ScaledDensity);

                    double DpFromSpDp = DimensionMetricsUtilitys.DpToDp(DpFromSp, _DensityDpi, _HorizontalDpi, _Dp, _StandardDp, ByMode);
                    return DpFromSpDp;
            }

            String Message = "無法將這個度量值根據單位 '" + _Unit.ToString() + "' 轉換為其他物理尺寸值";
            throw new InvalidOperationException(Message);
        }
        #endregion

        #region 屬性
        private double Pixel
        {
            get { return _Pixel; }
            set
            {
                _Pixel = value;
            }
        }

        /// <summary>
        /// 度量值
        /// </summary>
        public double Value
        {
            get { return _Value; }
            // Setting Value does not recompute the pixel field taken at construction, but every
            // ToX method reads _Value directly, so conversions follow the new value; the unit
            // stays fixed because Unit has no setter.
            set
            {
                _Value = value;
            }
        }

        /// <summary>
        /// 度量值單位
        /// </summary>
        public DimensionMetricsUnit Unit
        {
            get { return _Unit; }
        }

        /// <summary>
        /// 尺寸密度
        /// </summary>
        public double Density
        {
            get { return _Density; }
        }

        /// <summary>
        /// DPI 像素密度
        /// </summary>
        public int DensityDpi
        {
            get { return _DensityDpi; }
        }

        /// <summary>
        /// 字型縮放密度
        /// </summary>
        public double ScaledDensity
        {
            get { return _ScaledDensity; }
        }

        /// <summary>
        /// 橫向 Dpi
        /// </summary>
        public double HorizontalDpi
        {
            get { return _HorizontalDpi; }
        }

        /// <summary>
        /// 縱向 Dpi
        /// </summary>
        public double VerticalDpi
        {
            get { return _VerticalDpi; }
        }

        /// <summary>
        /// Dp
        /// </summary>
        public int Dp
        {
            get { return _Dp; }
        }

        /// <summary>
        /// 標準 Dp
        /// </summary>
        public int StandardDp
        {
            get { return _StandardDp; }
        }
        #endregion
    }
}
