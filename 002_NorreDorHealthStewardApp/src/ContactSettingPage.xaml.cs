/*
 * Shows a picker that lists the device's contacts as one row per phone number and lets the user
 * mark one row. When the page is shown, the contact list is read through the contact plugin,
 * numbers are cleaned per platform, and each kept number becomes a row in a shared observable
 * collection. Taps mark exactly one row, and the Name and Number properties read from or write to
 * that marked row. DoWork raises Completed before closing, so handlers can still read Name and
 * Number, while the back button closes the page without raising it.
 */
using Plugin.ContactService;
using Plugin.ContactService.Shared;
using System;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactSettingPage : StandardButtonPage
    {
        /// <summary>
        /// Reads the first selected row's name, or an empty string when nothing is selected. Rows
        /// only exist after OnShown has filled the collection, so an earlier set finds no match and
        /// selects nothing.
        /// </summary>
        public string Name
        {
            get
            {
                var items = _ListItemsSource.FirstOrDefault(x => x.Selected);
                return (items == null) ? string.Empty : items.Name;
            }
            set
            {
                // A null or empty value clears the selection on every row.
                if (string.IsNullOrEmpty(value))
                {
                    foreach (var items in _ListItemsSource)
                    {
                        items.Selected = false;
                    }
                    return;
                }

                // Case-sensitive match on the first row with this name. Other rows keep their
                // current Selected state, so an earlier selection is not cleared here.
                var item = _ListItemsSource.FirstOrDefault(x => x.Name.Equals(value));
                if (item != null)
                {
                    item.Selected = true;
                }
            }
        }
        /// <summary>
        /// Works the same way as Name but matches and returns the phone number of the row.
        /// </summary>
        public string Number
        {
            get
            {
                var items = _ListItemsSource.FirstOrDefault(x => x.Selected);
                return (items == null) ? string.Empty : items.Number;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    foreach (var items in _ListItemsSource)
                    {
                        items.Selected = false;
                    }
                    return;
                }

                var item = _ListItemsSource.FirstOrDefault(x => x.Number.Equals(value));
                if (item != null)
                {
                    item.Selected = true;
                }
            }
        }
        /// <summary>
        /// Raised from DoWork just before the modal page is popped, so Name and Number still
        /// reflect the user's choice.
        /// </summary>
        public event EventHandler Completed;

        private IContactService _ContactService;
        private void OnItemTapped(object sender, EventArgs e)
        {
            // Each row's StackLayout carries its Item as BindingContext. Item does not override
            // Equals, so the loop below compares by reference and marks only the tapped row.
            var items = (sender as StackLayout).BindingContext as Item;
            foreach (var i in _ListItemsSource)
            {
                i.Selected = i.Equals(items);
            }
        }
        #region 顯示及返回

        public ContactSettingPage()
        {
            InitializeComponent();
            // Created after InitializeComponent, and left empty until OnShown has loaded contacts.
            _ListItemsSource = new System.Collections.ObjectModel.ObservableCollection<Item>();
        }
        protected override async void OnShown()
        {
            base.OnShown();

            await SetLoadingVisibleAsync(true);
            // HasContacts becomes false only when the plugin is supported but returns no contacts.
            // If the plugin is unsupported, the empty collection is still bound.
            var HasContacts = true; _ContactService = CrossContactService.Current;
            try
            {
                if (CrossContactService.IsSupported)
                {
                    var Contacts = await _ContactService.GetContactListAsync();
                    if (Contacts != null && Contacts.Count > 0)//有成功取得聯絡人
                    {
                        foreach (var items in Contacts)
                        {
                            var Name = items.Name;
                            // Tels is created again for each contact, so duplicate numbers are
                            // dropped only within one contact. For example, contact A with "123"
                            // twice gives one row, while A and B both having "123" give two rows.
                            var Tels = new System.Collections.Generic.List<string>();
                            foreach (var item in items.Numbers)
                            {
                                string number;
                                if (Device.RuntimePlatform == Device.iOS)
                                {
                                    var xs = item.Split(new string[] { "stringValue", "initialCountryCode" }, StringSplitOptions.RemoveEmptyEntries);
                                    // On iOS the raw text is split on the "stringValue" and
                                    // "initialCountryCode" markers; with more than two pieces, the
                                    // second piece is trimmed and loses its first character and
                                    // its second-to-last character. With two or fewer pieces the
                                    // plain trimmed entry is used. The split reads the loop's
                                    // item, so each entry of one contact goes through its own text.
                                    number = (xs.Length > 2) ? xs[1].Trim().Remove(0, 1).Remove(xs[1].Trim().Length - 2, 1).Trim() : item.Trim();
                                }
                                else
                                {
                                    // On other platforms the number is used as given, with
                                    // surrounding whitespace trimmed.
                                    number = item.Trim();
                                }
                                if (Tels.Contains(number))//重複號碼
                                {
                                    continue;
                                }
                                var Item = new Item()
                                {
                                    Name = Name,
                                    Number = number
                                };
                                Tels.Add(number);
                                _ListItemsSource.Add(Item);
                            }
                        }
                    }
                    else
                    {
                        HasContacts = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged instead of rethrown. Rows added before the
                // failure stay in the collection.
                NorreDor.HealthSteward.Logs.LogOfExceptionAsync(ex);
            }
            finally
            {
                // The finally block hides the loading indicator even when reading the contacts
                // throws.
                await SetLoadingVisibleAsync(false);
            }
            if (HasContacts)
            {
                // The CollectionView is bound only after loading has finished, so rows appear all
                // at once.
                CollectionView.ItemsSource = _ListItemsSource;
            }
        }
        protected override async System.Threading.Tasks.Task DoWork()
        {
            Completed?.Invoke(this, EventArgs.Empty);
            await Navigation.PopModalAsync();
        }
        protected override bool OnBackButtonPressed()
        {
            // Closes the page without raising Completed. Returning true stops the platform's
            // default back handling.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PopModalAsync();
            });
            return true;
        }

        #endregion
        #region 客製資料

        private System.Collections.ObjectModel.ObservableCollection<Item> _ListItemsSource;
        /// <summary>
        /// One row per contact number. The view binds to SelectedColor to show which row is marked.
        /// </summary>
        private class Item : INotifyPropertyChanged
        {
            private bool _Selected;
            public string Number
            {
                get; set;
            }
            public string Name
            {
                get; set;
            }
            public bool Selected
            {
                get
                {
                    return _Selected;
                }
                set
                {
                    // Only SelectedColor is announced here, which is enough for the bound
                    // background colour to refresh. Selected itself raises no notification.
                    _Selected = value; OnPropertyChanged(nameof(SelectedColor));
                }
            }
            public Color SelectedColor
            {
                get
                {
                    // A selected row is DarkOrange and every other row is White.
                    return Selected ? Color.DarkOrange : Color.White;
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string ByName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(ByName));
                }
            }
        }

        #endregion
    }
}
