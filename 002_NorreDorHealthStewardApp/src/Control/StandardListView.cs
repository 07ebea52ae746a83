using System;
using System.Collections;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A list that raises LoadMore when its last item (its first with LoadDirection Top) comes into
    /// view; RowHeightOnPixel sets the row height in scaled length units.
    /// </summary>
    public class StandardListView : ListView
    {
        private int _RowHeightOnPixel;

        public event EventHandler<ItemVisibilityEventArgs> LoadMore;

        public ListViewLoadDirection LoadDirection { get; set; }

        public bool AllowUserToOrderCells { get; set; }

        public int RowHeightOnPixel
        {
            get { return this._RowHeightOnPixel; }
            set
            {
                this._RowHeightOnPixel = value;
                this.RowHeight = (int)Globals.GetScaleLengthSize(value);
            }
        }

        public StandardListView()
        {
            this.ItemAppearing += OnItemAppearing;
        }

        private void OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            var Items = this.ItemsSource as IList;
            if (Items == null || Items.Count == 0)
                return;
            var EdgeItem = this.LoadDirection == ListViewLoadDirection.Top ? Items[0] : Items[Items.Count - 1];
            if (Equals(EdgeItem, e.Item))
                this.LoadMore?.Invoke(this, e);
        }
    }
}
