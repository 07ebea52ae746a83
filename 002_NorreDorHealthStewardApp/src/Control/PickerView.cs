using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A picker of the items of its ItemsSource (numbers or texts, shown as text). Like a wheel, it
    /// always has an item picked: once it has items and none is picked, the first one is.
    /// </summary>
    public class PickerView : Picker
    {
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == ItemsSourceProperty.PropertyName && this.SelectedIndex < 0 && this.Items.Count > 0)
                this.SelectedIndex = 0;
        }
    }
}
