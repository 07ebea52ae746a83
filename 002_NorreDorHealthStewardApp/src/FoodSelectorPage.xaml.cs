/*
 * Lets the user pick one food and an amount from foods grouped by category, then hands the choice
 * back through the Completed event. Food data lives in static dictionaries shared by every
 * instance of the page. LoadFoodData fills them from the local SQLite cache, or from the online
 * diet service when the cache has no categories, and then builds one collapsed, empty group per
 * category. Expanding a group fills it with that category's foods that match the search text.
 * Tapping a food highlights it and shows its calorie total for the picked amount. Confirming
 * raises Completed, so callers can read SelectedItem and CountData, then closes the modal page.
 */
using FFImageLoading.Svg.Forms;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.Sqlite;
using NorreDor.HealthStewardApp.Sqlite.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using DralaTix.XamarinApp.Xaml;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FoodSelectorPage : StandardButtonPage
    {
        #region 
        /// <summary>食物種類的Row ID</summary>
        private static Dictionary<string, string> _CategoryList = new Dictionary<string, string>();

        /// <summary>
        /// Maps a category RowId to its foods. Keys are added together with _CategoryList, so every
        /// key there is also a key here. The search handler relies on this when it uses the
        /// indexer.
        /// </summary>
        private static Dictionary<string, List<DietSubCategoryResponseViewModel>> _FoodCategoryList = new Dictionary<string, List<DietSubCategoryResponseViewModel>>();

        /// <summary>
        /// Maps a food RowId to its full record. OnFoodTapped uses it to turn a tapped list Item,
        /// which holds only Name and RowId, back into the record with calorie data.
        /// </summary>
        private static Dictionary<string, DietSubCategoryResponseViewModel> _FoodList = new Dictionary<string, DietSubCategoryResponseViewModel>();
        #endregion


        /// <summary>
        /// Set by OnFoodTapped and cleared by OnCategoryTapped. When it is null, the detail tap
        /// does nothing and the calorie label is not updated.
        /// </summary>
        private DietSubCategoryResponseViewModel _SelectedItem = null;
        public DietSubCategoryResponseViewModel SelectedItem
        {
            get { return _SelectedItem; }
        }


        /// <summary>
        /// One expandable category row in the grouped ListView. It stays empty until its header is
        /// tapped, and it is emptied again when any header is tapped.
        /// </summary>
        private class GroupItemCollection : ObservableCollection<Item>
        {
            public string RowId { get; set; }

            private bool _Expanded = false;
            public string Name { get; set; }
            /// <summary>
            /// Changing this raises no notification. It is only read by OnGroupHeaderTap to decide
            /// whether a tap expands or collapses the group.
            /// </summary>
            public bool Expanded
            {
                get { return _Expanded; }
                set { _Expanded = value; }
            }
        }

        /// <summary>
        /// A food row inside an expanded group. It is rebuilt each time the group expands, so its
        /// highlight does not survive collapsing the group.
        /// </summary>
        private class Item : INotifyPropertyChanged
        {
            private bool _Selected = false;
            public string RowId { get; set; }
            public string Name { get; set; }

            public bool Selected
            {
                get { return _Selected; }
                // Raises a change only for SelectedColor, because that is the property the
                // highlight needs to refresh.
                set
                {
                    _Selected = value;
                    this.OnPropertyChanged("SelectedColor");
                }
            }

            /// <summary>
            /// White when not selected and dark orange when selected, so the tapped food stands
            /// out.
            /// </summary>
            public Color SelectedColor
            {
                get
                {
                    if (Selected == false)
                        return Color.White;
                    return Color.DarkOrange;
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string ByName)
            {
                if (this.PropertyChanged != null)
                {
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs(ByName);
                    this.PropertyChanged(this, e);
                }
            }
        }


        public decimal CountData { get; set; }

        public event EventHandler Completed;


        private ObservableCollection<GroupItemCollection> _CategoryListItemsSource = null;


        /// <summary>
        /// The ListView is bound once to this single collection instance. Every later Clear or Add
        /// on it updates the list in place.
        /// </summary>
        public FoodSelectorPage()
        {
            this.InitializeComponent();

            this._CategoryListItemsSource = new ObservableCollection<GroupItemCollection>();

            this.ListView.ItemsSource = _CategoryListItemsSource;
        }

        /// <summary>
        /// Runs each time the page is shown. Because the dictionaries are static, only the first
        /// load (or a load after they were left empty) reads the cache or the network. Later calls
        /// just rebuild the group rows.
        /// </summary>
        protected override async void OnShown()
        {
            base.OnShown();

            await LoadFoodData();
        }

        private async Task LoadFoodData()
        {
            // Reloads when either dictionary is empty. Both are cleared first, so a partially
            // filled state is not added to twice.
            if (_CategoryList.Count == 0 || _FoodCategoryList.Count == 0)
            {
                _CategoryList.Clear();
                _FoodCategoryList.Clear();

                await SetLoadingVisibleAsync(visible: true);

                SQLiteConnector SQLiteConnector = new SQLiteConnector();
                var FoodCategoryCaches = await SQLiteConnector.Query<ComFoodCategoryMaster>();
                try
                {
                    #region Sqlite
                    // When the cache has categories, only the cache is used. A category with no
                    // cached foods is left out of both dictionaries, so it never appears as a
                    // group.
                    if (FoodCategoryCaches != null && FoodCategoryCaches.Count > 0)
                    {
                        foreach (var FoodCategoryCache in FoodCategoryCaches)
                        {
                            var FoodCaches = await SQLiteConnector.Query<ComFoodMaster>(x => x.FoodCategoryRowId == FoodCategoryCache.RowId);
                            if (FoodCaches != null && FoodCaches.Count > 0)
                            {
                                _CategoryList.Add(FoodCategoryCache.RowId, FoodCategoryCache.Name);

                                List <DietSubCategoryResponseViewModel > Foods = new List<DietSubCategoryResponseViewModel>();
                                foreach (var FoodCache in FoodCaches)
                                {
                                    DietSubCategoryResponseViewModel Food = new DietSubCategoryResponseViewModel();
                                    Food.RowId = FoodCache.RowId;
                                    Food.Name = FoodCache.Name;
                                    Food.Calorie = FoodCache.Calorie;
                                    Food.CategoryName = FoodCategoryCache.Name;
                                    Food.CategoryRowId = FoodCategoryCache.RowId;
                                    Food.UnitCalorie = FoodCache.UnitCalorie;
                                    Food.Weight = FoodCache.Weight;
                                    Foods.Add(Food);

                                    _FoodList.Add(FoodCache.RowId, Food);
                                }

                                _FoodCategoryList.Add(FoodCategoryCache.RowId, Foods);
                            }

                        }
                    }
                    else
                    {
                        #region Web
                        // The online service is used only when the local cache has no categories.
                        // Each category and food fetched is inserted into SQLite once all downloads
                        // succeed, so later loads read from the cache.
                        var CategoriesResponse = await DietServices.DietCategoryList();
                        List<DietCategoryResponseViewModel> Categories = CategoriesResponse.Data;
                        // With no categories online, the message is shown and the method returns
                        // before the group rebuild below. The finally block still hides the
                        // loading indicator.
                        if (Categories == null || Categories.Count == 0)
                        {
                            await base.ShowMessage("找不到飲食的資料");
                            return;
                        }
                        else
                        {
                            List<ComFoodCategoryMaster> CategoryCachesToInsert = new List<ComFoodCategoryMaster>();
                            List<ComFoodMaster> FoodCachesToInsert = new List<ComFoodMaster>();
                            bool AllDownloaded = true;
                            foreach (var CategoryViewModel in Categories)
                            {
                                var SubCategoryResponse = await DietServices.DietFoodList(CategoryViewModel.RowId);
                                // A non-OK status only blocks the cache write below. Any data that
                                // came back is still added to the dictionaries, so it is shown in
                                // this session.
                                if (SubCategoryResponse.StatusCode != System.Net.HttpStatusCode.OK)
                                    AllDownloaded = false;
                                if (SubCategoryResponse.Data != null && SubCategoryResponse.Data.Count > 0)
                                {
                                    _CategoryList.Add(CategoryViewModel.RowId, CategoryViewModel.Name);
                                    _FoodCategoryList.Add(CategoryViewModel.RowId, SubCategoryResponse.Data);

                                    ComFoodCategoryMaster FoodCategoryCache = new ComFoodCategoryMaster();
                                    FoodCategoryCache.Name = CategoryViewModel.Name;
                                    FoodCategoryCache.RowId = CategoryViewModel.RowId;
                                    CategoryCachesToInsert.Add(FoodCategoryCache);

                                    foreach (var FoodViewModel in SubCategoryResponse.Data)
                                    {
                                        _FoodList.Add(FoodViewModel.RowId, FoodViewModel);

                                        ComFoodMaster FoodCache = new ComFoodMaster();
                                        FoodCache.Name = FoodViewModel.Name;
                                        FoodCache.Calorie = FoodViewModel.Calorie;
                                        FoodCache.FoodCategoryRowId = CategoryViewModel.RowId;
                                        FoodCache.RowId = FoodViewModel.RowId;
                                        FoodCache.UnitCalorie = FoodViewModel.UnitCalorie;
                                        FoodCache.Weight = FoodViewModel.Weight;
                                        FoodCachesToInsert.Add(FoodCache);
                                    }
                                }
                            }

                            // The cache is written only after every category has been downloaded.
                            if (AllDownloaded)
                            {
                                foreach (var FoodCache in FoodCachesToInsert)
                                    await SQLiteConnector.Insert(FoodCache);
                                foreach (var FoodCategoryCache in CategoryCachesToInsert)
                                    await SQLiteConnector.Insert<ComFoodCategoryMaster>(FoodCategoryCache);
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                catch (Exception Exception)
                {
                    // After an error, whatever was loaded so far stays in the static dictionaries,
                    // and the group list is still rebuilt from it below.
                    Logs.LogOfExceptionAsync(Exception);
                    await this.ShowErrorMessage(Exception);
                }
                finally
                {
                    await SetLoadingVisibleAsync(visible: false);
                }
            }

            #region
            // Runs whether data came from the cache, the network or the existing static
            // dictionaries. Every group starts collapsed and empty.
            _CategoryListItemsSource.Clear();
            foreach (var item in _CategoryList)
            {
                GroupItemCollection groupItemCollection = new GroupItemCollection();
                groupItemCollection.RowId = item.Key;
                groupItemCollection.Name = item.Value;
                _CategoryListItemsSource.Add(groupItemCollection);
            }
            #endregion
        }


        protected override bool OnBackButtonPressed()
        {
            // Returning true stops the default back handling. The page is popped on the main
            // thread instead, and Completed is not raised, so the caller gets no selection on
            // back.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PopModalAsync();
            });

            return true;
        }

        async void ClearKeyword_OnTapped(object sender, System.EventArgs e)
        {
            // Clearing the text and reloading restores every category. With the dictionaries
            // already filled, this only rebuilds the group rows.
            this.SearchBar_Filter.Text = string.Empty;
            await LoadFoodData();
        }

        private void SearchBar_Filter_SearchButtonPressed(object sender, System.EventArgs e)
        {
            this._CategoryListItemsSource.Clear();

            // Filtering happens only here and when a group expands. Groups are added collapsed and
            // empty, and their foods are filtered again on expand.
            if (string.IsNullOrEmpty(this.SearchBar_Filter.Text))
            {
                foreach (var item in _CategoryList)
                {
                    GroupItemCollection groupItemCollection = new GroupItemCollection();
                    groupItemCollection.RowId = item.Key;
                    groupItemCollection.Name = item.Value;
                    this._CategoryListItemsSource.Add(groupItemCollection);
                }
            }
            else
            {
                foreach (var item in _CategoryList)
                {
                    var Categories = _FoodCategoryList[item.Key];
                    bool Contain = false;
                    foreach (var Category in Categories)
                    {
                        // string.Contains is an ordinal, case-sensitive substring match. For
                        // example, a filter of "rice" matches "brown rice" but not "Rice". A
                        // category is kept as soon as one of its foods matches.
                        if (Category.Name.Contains(this.SearchBar_Filter.Text))
                        {
                            Contain = true;
                            break;
                        }
                    }

                    if (Contain)
                    {
                        GroupItemCollection groupItemCollection = new GroupItemCollection();
                        groupItemCollection.RowId = item.Key;
                        groupItemCollection.Name = item.Value;
                        this._CategoryListItemsSource.Add(groupItemCollection);
                    }
                }
            }
        }

        private void OnCategoryTapped(object sender, System.EventArgs e)
        {
            // Clears only the selected record, not the orange highlight on the row. The detail tap
            // and calorie updates then act as if nothing were picked until a food is tapped again.
            _SelectedItem = null;
        }

        protected override async Task DoWork()
        {
            // Completed is raised before the page is popped, so a handler can still read
            // SelectedItem and CountData. SelectedItem may be null if no food was picked.
            if (Completed != null)
            {
                Completed(this, EventArgs.Empty);
            }

            await Navigation.PopModalAsync();
        }

        private void OnFoodTapped(object sender, System.EventArgs e)
        {
            // Clears the ListView's own selection, so only the custom Selected highlight marks the
            // choice.
            this.ListView.SelectedItem = null;

            var Food = (sender as ContentView).BindingContext as FoodSelectorPage.Item;
            // Item does not override Equals, so this is a reference comparison. Exactly the tapped
            // row becomes selected and every other row in the expanded groups is cleared.
            foreach (var item in _CategoryListItemsSource)
            {
                foreach (var item2 in item)
                {
                    item2.Selected = Food.Equals(item2);
                }
            }

            this._SelectedItem = _FoodList[Food.RowId];
            // Calories are the unit calorie times the picker value. For example, a unit calorie of
            // 80 and an amount of 2 shows "160".
            StandardLabel_Calorie.Text = ((decimal)this._SelectedItem.UnitCalorie * NumericPickerView_Amount.Value).ToString();
        }

        private void OnFilterTextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private async void OnGroupHeaderTap(object sender, EventArgs e)
        {
            try
            {
                // The header's BindingContext is the group itself, so the group can be compared by
                // reference with each entry of the source.
                var GroupItem = (sender as ContentView).BindingContext as FoodSelectorPage.GroupItemCollection;
                bool IsExpanded = GroupItem.Expanded;

                // Every group is emptied, which makes this an accordion. For example, tapping
                // group B while A is open leaves A collapsed and empty, and B expanded. Tapping an
                // open group again flips it to collapsed and returns early.
                foreach (var item in _CategoryListItemsSource)
                {
                    item.Clear();
                    item.Expanded = item.Equals(GroupItem);
                    if (item == GroupItem)
                        item.Expanded = !IsExpanded;
                }

                if (GroupItem.Expanded == false)
                {
                    return;
                }

                if (_FoodCategoryList.ContainsKey(GroupItem.RowId))
                {
                    foreach (var Food in _FoodCategoryList[GroupItem.RowId])
                    {
                        bool Exist = false;
                        // This uses the same case-sensitive match as the search button. An empty
                        // filter lets every food in the category through.
                        if (string.IsNullOrEmpty(this.SearchBar_Filter.Text))
                        {
                            Exist = true;
                        }
                        else if (Food.Name.Contains(this.SearchBar_Filter.Text))
                        {
                            Exist = true;
                        }

                        if (Exist)
                        {
                            GroupItem.Add(new FoodSelectorPage.Item()
                            {
                                Name = Food.Name,
                                RowId = Food.RowId
                            });
                        }
                    }
                }

                //強制轉行
                this.ListView.ScrollTo(GroupItem.FirstOrDefault(), GroupItem, ScrollToPosition.Start, true);
            }
            catch (Exception Exception)
            {
                Logs.LogOfExceptionAsync(Exception);
                await this.ShowErrorMessage(Exception);
            }
        }

        async void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            // Without a selected food there is nothing to describe, so the tap is ignored.
            if (_SelectedItem == null)
                return;

            DietDescRequestViewModel ViewModel = new DietDescRequestViewModel();
            ViewModel.RowId = _SelectedItem.RowId;

            await Navigation.PushAsync(new DietDescriptionPage(ViewModel));
        }

        void NumericPickerView_Amount_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var NumericPickerView = sender as NumericPickerView;
            // The value is cast to int, so any fractional part of the picker value is dropped. It
            // is stored before the null check, so CountData follows the picker even when no food
            // is selected.
            CountData = (int)NumericPickerView.Value;
            if (_SelectedItem == null)
                return;
            // This is the same formula as in OnFoodTapped. It uses the untruncated picker value,
            // so the label updates live as the amount changes.
            StandardLabel_Calorie.Text = ((decimal)this._SelectedItem.UnitCalorie * NumericPickerView_Amount.Value).ToString();
        }
    }
}
