/*
 * Edits an address as a city picker, an area picker and a free-text entry, each kept in step with
 * a two-way bindable property. A choice in a picker writes to City or Area. A change to City, from
 * a picker or a binding, runs ShowCity, which selects the city, loads that city's areas from
 * AddressUtilitys and reselects Area. Typing writes to Address, and a new Address value is written
 * into the entry.
 */
using System.Linq;
using DralaTix.Text;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// An address: the city and its area picked from Taiwan's list (AddressUtilitys), then the
    /// rest of the address typed in. City, Area and Address bind both ways.
    /// </summary>
    public class AddressView : ContentView
    {
        private readonly StandardPicker _CityPicker = new StandardPicker { Title = "縣市" };
        private readonly StandardPicker _AreaPicker = new StandardPicker { Title = "鄉鎮市區" };
        private readonly StandardTextFilledEntry _AddressEntry = new StandardTextFilledEntry { Placeholder = "地址" };

        public static readonly BindableProperty CityProperty = BindableProperty.Create(
            nameof(City), typeof(string), typeof(AddressView), null, BindingMode.TwoWay,
            propertyChanged: (sender, oldValue, newValue) => ((AddressView)sender).ShowCity());

        public static readonly BindableProperty AreaProperty = BindableProperty.Create(
            nameof(Area), typeof(string), typeof(AddressView), null, BindingMode.TwoWay,
            propertyChanged: (sender, oldValue, newValue) => ((AddressView)sender).ShowArea());

        public static readonly BindableProperty AddressProperty = BindableProperty.Create(
            nameof(Address), typeof(string), typeof(AddressView), null, BindingMode.TwoWay,
            propertyChanged: (sender, oldValue, newValue) => ((AddressView)sender)._AddressEntry.Text = (string)newValue);

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(
            nameof(FontSize), typeof(double), typeof(AddressView), 16.0,
            propertyChanged: (sender, oldValue, newValue) => ((AddressView)sender).SetFontSize((double)newValue));

        public string City
        {
            get { return (string)GetValue(CityProperty); }
            set { SetValue(CityProperty, value); }
        }

        public string Area
        {
            get { return (string)GetValue(AreaProperty); }
            set { SetValue(AreaProperty, value); }
        }

        public string Address
        {
            get { return (string)GetValue(AddressProperty); }
            set { SetValue(AddressProperty, value); }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public AddressView()
        {
            _CityPicker.ItemsSource = AddressUtilitys.GetCityNames().ToList();
            // Picking a city sets City. City's propertyChanged then runs ShowCity, which fills the
            // area picker for that city.
            _CityPicker.SelectedIndexChanged += (sender, e) => City = _CityPicker.SelectedItem as string;
            _AreaPicker.SelectedIndexChanged += (sender, e) => Area = _AreaPicker.SelectedItem as string;
            _AddressEntry.TextChanged += (sender, e) => Address = e.NewTextValue;

            var Layout = new Grid();
            Layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            Layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            Layout.Children.Add(_CityPicker, 0, 0);
            Layout.Children.Add(_AreaPicker, 1, 0);
            // Grid.Children.Add(view, left, right, top, bottom) places the entry in columns 0 to 2
            // and row 1, so it spans the full width below the two pickers.
            Layout.Children.Add(_AddressEntry, 0, 2, 1, 2);
            this.Content = Layout;
            // propertyChanged does not run for a property's default value, so the default size of
            // 16 is applied to the children here.
            SetFontSize(FontSize);
        }

        private void ShowCity()
        {
            // The item is set only when it differs from City. This keeps a pick made in the picker
            // from being written back into the same picker.
            if (_CityPicker.SelectedItem as string != City)
                _CityPicker.SelectedItem = City;
            // An empty City leaves the area picker with no list. Otherwise the picker gets that
            // city's area names.
            _AreaPicker.ItemsSource = string.IsNullOrEmpty(City) ? null : AddressUtilitys.GetAreaNames(City).ToList();
            // The bound Area is selected again in the newly loaded list.
            ShowArea();
        }

        private void ShowArea()
        {
            // Without an area list, nothing can be selected, and Area only stays in the property.
            if (_AreaPicker.ItemsSource != null && _AreaPicker.SelectedItem as string != Area)
                _AreaPicker.SelectedItem = Area;
        }

        private void SetFontSize(double BySize)
        {
            _CityPicker.FontSize = BySize;
            _AreaPicker.FontSize = BySize;
            _AddressEntry.FontSize = BySize;
        }
    }
}
