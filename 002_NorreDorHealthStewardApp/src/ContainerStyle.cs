namespace NorreDor.HealthStewardApp
{
    #region ContainerStyle

    /// <summary>
    /// Heights of the rows that hold an entry or a picker, scaled once.
    /// </summary>
    public static class ContainerStyle
    {
        #region Property

        private static readonly double _FilledEntryHeight = Globals.GetScaleLengthSize(56);
        private static readonly double _PickerHeight = Globals.GetScaleLengthSize(48);

        public static double FilledEntryHeight
        {
            get => _FilledEntryHeight;
        }

        public static double PickerHeight
        {
            get => _PickerHeight;
        }

        #endregion
    }

    #endregion
}
