using System.Collections.Specialized;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A picker of the items of its ItemsSource (numbers or texts, shown as text). Like a wheel, it
    /// always has an item picked: once it has items and none is picked, the first one is.
    /// </summary>
    public class PickerView : Picker
    {
        public PickerView()
        {
            // The items of a new ItemsSource arrive after its property change is told, so the
            // first one is picked as they come.
            ((INotifyCollectionChanged)this.Items).CollectionChanged += (sender, e) =>
            {
                if (this.SelectedIndex < 0 && this.Items.Count > 0)
                    this.SelectedIndex = 0;
            };
        }
    }
}
