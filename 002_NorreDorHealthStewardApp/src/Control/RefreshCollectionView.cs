namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// The collection view of the lists that are loaded again page by page (see LoadMore).
    /// </summary>
    public class RefreshCollectionView : StandardCollectionView
    {
    }
}
