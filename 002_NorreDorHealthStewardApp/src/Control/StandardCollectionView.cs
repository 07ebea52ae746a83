/*
 * Turns CollectionView's remaining-items threshold into a LoadMore event carrying the last item of
 * ItemsSource and its index, with the same event-args type as StandardListView's LoadMore.
 */
using System;
using System.Collections;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A collection view that raises LoadMore when its last item comes into view.
    /// </summary>
    public class StandardCollectionView : CollectionView
    {
        public event EventHandler<ItemVisibilityEventArgs> LoadMore;

        public StandardCollectionView()
        {
            // A threshold of 0 makes the event fire when the last item is shown.
            this.RemainingItemsThreshold = 0;
            this.RemainingItemsThresholdReached += OnRemainingItemsThresholdReached;
        }

        private void OnRemainingItemsThresholdReached(object sender, EventArgs e)
        {
            // An ItemsSource that isn't an IList, or is empty, raises nothing.
            var Items = this.ItemsSource as IList;
            if (Items == null || Items.Count == 0)
                return;
            this.LoadMore?.Invoke(this, new ItemVisibilityEventArgs(Items[Items.Count - 1], Items.Count - 1));
        }
    }
}
