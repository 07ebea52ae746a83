namespace DralaTix.XamarinApp
{
    /// <summary>
    /// Holds a value that a page hands back to the page that opened it; the app declares one
    /// (MedicineFrequencyPage.Answer) and reads none of its members yet.
    /// </summary>
    public class Intermedium<T>
    {
    }
}
