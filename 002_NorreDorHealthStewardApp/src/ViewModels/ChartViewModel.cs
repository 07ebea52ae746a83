namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// One chart point: axis label, plotted value and its sort position.
    /// </summary>
    public class ChartViewModel
    {
        public string XText { get; set; }
        public double Value { get; set; }
        public int Order { get; set; }
    }
}
