namespace NorreDor.HealthStewardApp
{
    #region ControlStyle

    /// <summary>
    /// Heights of the small controls, scaled once: a tab with its bottom bar (BorderBottomView) and a
    /// separator line (StandardBoxView).
    /// </summary>
    public static class ControlStyle
    {
        #region Property

        private static readonly double _BorderBottomHeight = Globals.GetScaleLengthSize(45);
        private static readonly double _BoxViewHeight = Globals.GetScaleLengthSize(1);

        public static double BorderBottomHeight
        {
            get => _BorderBottomHeight;
        }

        public static double BoxViewHeight
        {
            get => _BoxViewHeight;
        }

        #endregion
    }

    #endregion
}
