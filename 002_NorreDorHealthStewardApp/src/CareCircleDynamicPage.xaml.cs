/*
 * Shows the measurement timeline of the people the user follows in a care circle, and lets the
 * user add blood pressure, blood glucose or BMI readings for them. LoadData fetches the followed
 * members and builds a tappable strip with one view per member. It then selects a member and calls
 * LoadMeasureData, which fills _CareCircleMeasureList; GetTimelineCollection groups that list by
 * date for the ListView. The handlers share _RequestData, which carries the selected member's row
 * id and the paging index, and _CurrentMasterIndex. They also share the _Loading flag, which makes
 * member taps and paging requests ignored while a load runs.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CareCircleDynamicPage : StandardPage
	{
		/// <summary>
		/// Which footer tab the tap handler picked; Initialize sets it to Dynamic because this page
		/// is that tab.
		/// </summary>
		private CareCircleTabButtonType _CurrentTabType;
		/// <summary>
		/// Set while a load runs so that member taps and the paging handler return early instead of
		/// starting a second request.
		/// </summary>
		private bool _Loading;
		/// <summary>
		/// Position in _CareCircleMasterData of the member whose data is shown, or -1 when no
		/// member is selected.
		/// </summary>
		private int _CurrentMasterIndex = -1;
		private List<CareCircleMasterViewModel> _CareCircleMasterData;
		/// <summary>
		/// One request object is reused by every query, so AccountMasterRowId and PageIndex always
		/// describe the member and page shown.
		/// </summary>
		private CareCircleMeasureRequestViewModel _RequestData;
		private List<CareCircleMeasureViewModel> _CareCircleMeasureList;
		private bool _CanAddMeasure;

		/// <summary>
		/// Row id of the member who was selected before the latest reload; LoadData uses it to keep
		/// that member selected, and DoAdd uses it to look the member up.
		/// </summary>
		private string _LastTracedAccountRowId;

		public CareCircleDynamicPage()
		{
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// Runs without being awaited from the constructor, so the page can appear before the first
		/// load ends. _RequestData must exist before LoadData writes to it.
		/// </summary>
		private async void Initialize()
		{
			this.SetFootViewTabButton();
			_CurrentTabType = CareCircleTabButtonType.Dynamic;

			this.ShowAddButton = true;
			this.SvgImage_Trend.Source = PngImages.LineVariant75_HDPI;

			_RequestData = new CareCircleMeasureRequestViewModel();
			await this.LoadData();
		}

		/// <summary>
		/// Reloads first so permissions are current. It then resolves the member selected before
		/// that reload. The user picks a measure type only if that member exists, a row id is set
		/// and CanAddMeasure is true.
		/// </summary>
		protected override async void DoAdd()
		{
			await this.LoadData();
			if (_CareCircleMasterData == null || _CareCircleMasterData.Count == 0)
			{
				await this.DisplayAlert("溫馨提醒", "您目前沒有關注的親友喔", "我知道了");
				return;
			}
			// A failed reload or a follower who is no longer followed gives no match, which leads
			// to the status alert below.
			var master = _CareCircleMasterData.Where(c => c.TracedAccountMasterRowId == _LastTracedAccountRowId);
			var ViewModel = master.FirstOrDefault();
			if (ViewModel == null || string.IsNullOrEmpty(_RequestData.AccountMasterRowId))
			{
				await this.DisplayAlert("溫馨提醒", "關注狀態異常，請確認關注狀態", "我知道了");
				return;
			}
			if (!_CanAddMeasure)
			{
				await this.DisplayAlert("溫馨提醒", "您沒有幫" + ViewModel.TracedMemberName +"新增資料的權限", "我知道了");
				return;
			}
			List<string> actions = new List<string> { "血壓", "血糖", "BMI" };
			string action = await this.DisplayActionSheet("新增量測項目", "取消", null, actions.ToArray());
			// Each choice is allowed only when the member's authorization map has an entry for
			// that item with the AllowDataChanged bit set. A missing key or a cleared bit shows an
			// alert instead. Cancelling gives the cancel text, which reaches the default branch
			// and does nothing.
			switch (action)
			{
				case "血壓":
					if (ViewModel.AccountAuthTypes.ContainsKey(AuthorizationItemType.BloodPressure) &&
						(ViewModel.AccountAuthTypes[AuthorizationItemType.BloodPressure] &
						 AuthorizationType.AllowDataChanged) == AuthorizationType.AllowDataChanged)
					{
						var page = new BloodPressureAddPage(_RequestData.AccountMasterRowId, AddMeasureSourceType.Replace);
						// When the add page reports completion, the timeline is reloaded so the
						// new reading shows up.
						page.Completed += AddPage_Completed;
						await Navigation.PushAsync(page);
					}
					else
					{
						await this.DisplayAlert("溫馨提醒", ViewModel.TracedMemberName +"尚未授權資料儲存雲端，故您無法幫他新增血壓", "我知道了");
					}
					break;
				case "血糖":
					if (ViewModel.AccountAuthTypes.ContainsKey(AuthorizationItemType.BloodGlucose) &&
						(ViewModel.AccountAuthTypes[AuthorizationItemType.BloodGlucose] &
						 AuthorizationType.AllowDataChanged) == AuthorizationType.AllowDataChanged)
					{
						var page = new BloodGlucoseAddPage(_RequestData.AccountMasterRowId, AddMeasureSourceType.Replace);
						page.Completed += AddPage_Completed;
						await Navigation.PushAsync(page);
					}
					else
					{
						await this.DisplayAlert("溫馨提醒", ViewModel.TracedMemberName + "尚未授權資料儲存雲端，故您無法幫他新增血糖", "我知道了");
					}
					break;
				case "BMI":
					if (ViewModel.AccountAuthTypes.ContainsKey(AuthorizationItemType.BMI) &&
						(ViewModel.AccountAuthTypes[AuthorizationItemType.BMI] &
						 AuthorizationType.AllowDataChanged) == AuthorizationType.AllowDataChanged)
					{
						var page = new BmiAddPage(_RequestData.AccountMasterRowId, AddMeasureSourceType.Replace);
						page.Completed += AddPage_Completed;
						await Navigation.PushAsync(page);
					}
					else
					{
						await this.DisplayAlert("溫馨提醒", ViewModel.TracedMemberName + "尚未授權資料儲存雲端，故您無法幫他新增BMI", "我知道了");
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Reloads both the members and the measures after an add page reports completion.
		/// </summary>
		private async void AddPage_Completed(object sender, EventArgs e)
		{
			await LoadData();
		}

		#region 關懷親友
		/// <summary>
		/// Records the selected member's row id and resets the index to 0. After fetching, it moves
		/// the index to the row that matches, so a reload keeps the same member selected. If that
		/// member is gone, the first member is chosen. A failed authorization check or null data
		/// clears the strip, the list and the selection.
		/// </summary>
		private async System.Threading.Tasks.Task LoadData()
		{
			_Loading = true;
			this.ShowLoadingUI = true;

			_LastTracedAccountRowId = string.Empty;
			if(_CareCircleMasterData != null && _CareCircleMasterData.Count > 0 && _CareCircleMasterData[_CurrentMasterIndex] != null)
			{
				_LastTracedAccountRowId = _CareCircleMasterData[_CurrentMasterIndex].TracedAccountMasterRowId;
			}
			_CurrentMasterIndex = 0;

			try
			{
				DataResponse<List<CareCircleMasterViewModel>> DataResponse = await CareCircleServices.GetCareCircleMasterData();
				// A failed authorization check is treated like no data, so the page falls into the
				// empty state.
				if (!await CheckAuthorization(DataResponse, true))
				{
					_CareCircleMasterData = null;
				}
				else
				{
					_CareCircleMasterData = DataResponse.Data;
				}

				if (_CareCircleMasterData == null)
				{
					_RequestData.AccountMasterRowId = string.Empty;
					this.Label_NoCareCircleData.IsVisible = true;
					_CanAddMeasure = false;
					_CurrentMasterIndex = -1;
					this.ListView_MeasureData.ItemsSource = null;
					this.StackLayout_CareCircleData.Children.Clear();
					_Loading = false;
					this.ShowLoadingUI = false;
					// Returns early, so the finally block resets the loading flags a second time;
					// that does no harm.
					return;
				}

				if (_CareCircleMasterData.Count > 0)
				{
					#region 建構關懷親友清單
					this.Label_NoCareCircleData.IsVisible = false;
					// Copies the children to a list before removing them, because removing from
					// the collection while enumerating it is not allowed.
					List<View> cs = this.StackLayout_CareCircleData.Children.ToList();
					foreach (View StackLayout_CareCircleData in cs)
					{
						this.StackLayout_CareCircleData.Children.Remove(StackLayout_CareCircleData);
					}

					for (int i = 0; i < _CareCircleMasterData.Count; i++)
					{
						if (_CareCircleMasterData[i].TracedAccountMasterRowId == _LastTracedAccountRowId)
						{
							_CurrentMasterIndex = i;
						}
						var ContentView_TapGestureRecognizer = new TapGestureRecognizer();
						ContentView_TapGestureRecognizer.Tapped += CareCircleMaster_TapGestureRecognizer;

						CareCircleDynamicPersonItemView view = new CareCircleDynamicPersonItemView();
						view.PersonImageSource = _CareCircleMasterData[i].ProfilePictureSource;
						view.Text = _CareCircleMasterData[i].TracedMemberName;
						// The member's position is stored as the binding context so the tap
						// handler and SetCurrentCareCircleMasterStyle can map a view back to its
						// list entry.
						view.BindingContext = i;
						
						view.GestureRecognizers.Add(ContentView_TapGestureRecognizer);
						view.WidthRequest = 100;

						this.StackLayout_CareCircleData.Children.Add(view);
						this.StackLayout_CareCircleData.HorizontalOptions = LayoutOptions.Center;
						this.StackLayout_CareCircleData.Padding = 3;
					}
					#endregion

					// Runs after the loop, so _CurrentMasterIndex is either the re-found member or
					// 0.
					_RequestData.AccountMasterRowId = _CareCircleMasterData[_CurrentMasterIndex].TracedAccountMasterRowId;
					_CanAddMeasure = _CareCircleMasterData[_CurrentMasterIndex].CanAddMeasure;
					this.SetCurrentCareCircleMasterStyle();
					await this.LoadMeasureData();
				}
				else
				{
					_RequestData.AccountMasterRowId = string.Empty;
					this.Label_NoCareCircleData.IsVisible = true;
					_CanAddMeasure = false;
					_CurrentMasterIndex = -1;
					this.ListView_MeasureData.ItemsSource = null;
					this.StackLayout_CareCircleData.Children.Clear();
				}
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex, false);
				await this.ShowErrorMessage(ex);
			}
			finally
			{
				_Loading = false;
				this.ShowLoadingUI = false;
			}
		}

		/// <summary>
		/// Starts again at page 1 and replaces the whole list. A failed authorization check gives
		/// an empty list, so the timeline shows no groups.
		/// </summary>
		private async System.Threading.Tasks.Task LoadMeasureData()
		{
			_RequestData.PageIndex = 1;

			DataResponse<List<CareCircleMeasureResponseViewModel>> DataResponse = await CareCircleServices.GetCareCircleMeasureData(_RequestData);
			_CareCircleMeasureList = await CheckAuthorization(DataResponse, true) ? CareCircleServices.ToMeasureViewModel(DataResponse.Data) : new List<CareCircleMeasureViewModel>();
			this.GetTimelineCollection();
		}

		/// <summary>
		/// Requests the next page whenever an item appears, unless a load is running. An empty page
		/// undoes the increment, so a later scroll asks for the same page again; for example,
		/// PageIndex goes from 2 to 3 and back to 2.
		/// </summary>
		private async void OnListLoadMeasureMore(object sender, ItemVisibilityEventArgs e)
		{
			if (_Loading)
			{
				return;
			}
			_Loading = true;
			this.ShowLoadingUI = true;
			_RequestData.PageIndex = _RequestData.PageIndex + 1;

			DataResponse<List<CareCircleMeasureResponseViewModel>> DataResponse = await CareCircleServices.GetCareCircleMeasureData(_RequestData);
			List<CareCircleMeasureViewModel> data = await CheckAuthorization(DataResponse, true) ? CareCircleServices.ToMeasureViewModel(DataResponse.Data) : new List<CareCircleMeasureViewModel>();
			if (data.Count == 0)
			{
				_RequestData.PageIndex = _RequestData.PageIndex - 1;
			}
			else
			{
				// Union skips items that the element type's equality treats as already present, so
				// a page that overlaps earlier pages does not add duplicates.
				_CareCircleMeasureList = _CareCircleMeasureList.Union(data).ToList();
				this.GetTimelineCollection();
			}
			_Loading = false;
			this.ShowLoadingUI = false;
		}
		#endregion
		#region 下方動態格子設定
		private void FootContentViewTabButton_Tapped(object sender, EventArgs e)
		{
			// The binding context holds the tab's enum value, set in SetFootViewTabButton.
			CareCircleTabButtonType _ButtonType = (CareCircleTabButtonType)((ContentView)sender).BindingContext;
			_CurrentTabType = _ButtonType;
			this.TabButtonPageChange();
		}

		/// <summary>
		/// Reminder and Dynamic replace this page by inserting the new page below it and popping,
		/// so the back stack does not grow. Setting is pushed on top, so back returns here.
		/// </summary>
		private async void TabButtonPageChange()
		{
			switch (_CurrentTabType)
			{
				case CareCircleTabButtonType.Reminder:
					this.Navigation.InsertPageBefore(new CareCircleContentPage(), this);
					await this.Navigation.PopAsync();
					break;
				case CareCircleTabButtonType.Dynamic:
					this.Navigation.InsertPageBefore(new CareCircleDynamicPage(), this);
					await this.Navigation.PopAsync();
					break;
				case CareCircleTabButtonType.Setting:
					await this.Navigation.PushAsync(new CareCircleSettingPage());
					break;
			}
		}
		#endregion
		#region 親友區
		/// <summary>
		/// Switches the selection to the tapped member and reloads only that member's measures; the
		/// member list is not fetched again.
		/// </summary>
		private async void CareCircleMaster_TapGestureRecognizer(object sender, EventArgs e)
		{
			if (_Loading)
			{
				return;
			}
			// The binding context is the int index set in LoadData; it is turned into a string and
			// parsed back to an int.
			string value = ((sender as CareCircleDynamicPersonItemView).BindingContext).ToString();
			if (value.Length > 0)
			{
				_Loading = true;
				this.ShowLoadingUI = true;
				int masterIndex = Convert.ToInt32(value);
				_CurrentMasterIndex = masterIndex;

				_RequestData.AccountMasterRowId = _CareCircleMasterData[masterIndex].TracedAccountMasterRowId;
				_CanAddMeasure = _CareCircleMasterData[masterIndex].CanAddMeasure;
				this.SetCurrentCareCircleMasterStyle();
				await LoadMeasureData();
				_Loading = false;
				this.ShowLoadingUI = false;
			}
		}

		/// <summary>
		/// Marks every member view inactive and then marks the one whose index matches as active.
		/// Nothing changes when no member is selected (-1). The foreach cast expects every child of
		/// the strip to be a person item view.
		/// </summary>
		public void SetCurrentCareCircleMasterStyle()
		{
			if (_CurrentMasterIndex >= 0)
			{
				var stackLayout = StackLayout_CareCircleData.Children.ToList();
				foreach (CareCircleDynamicPersonItemView view in stackLayout)
				{
					view.SetInActive();
					if (Convert.ToInt32(((view).BindingContext).ToString()) == _CurrentMasterIndex)
					{
						view.SetActive();
					}
				}
			}
		}

		#endregion
		#region 下方動態格子設定
		/// <summary>
		/// One tap recognizer serves all three tabs; the handler tells them apart by each tab's
		/// enum binding context. The tabs fill columns 0, 1 and 2 of the first grid row.
		/// </summary>
		private void SetFootViewTabButton()
		{
			var ContentView_TapGestureRecognizer = new TapGestureRecognizer();
			ContentView_TapGestureRecognizer.Tapped += FootContentViewTabButton_Tapped;

			TabItemView TabID = new TabItemView();
			TabID.Text = "追蹤";
			TabID.SvgIcon = SvgImages.HeartSmall;
			TabID.GestureRecognizers.Add(ContentView_TapGestureRecognizer);
			TabID.BindingContext = CareCircleTabButtonType.Reminder;

			TabItemView TabDy = new TabItemView();
			TabDy.Text = "動態";
			TabDy.SvgIcon = SvgImages.FriendsFilled;
			TabDy.BindingContext = CareCircleTabButtonType.Dynamic;
			TabDy.GestureRecognizers.Add(ContentView_TapGestureRecognizer);
			
			TabItemView TabSt = new TabItemView();
			TabSt.Text = "設定";
			TabSt.SvgIcon = SvgImages.SettingSmall;
			TabSt.BindingContext = CareCircleTabButtonType.Setting;
			TabSt.GestureRecognizers.Add(ContentView_TapGestureRecognizer);

			this.Grid_FootTabButton.Children.Clear();
			this.Grid_FootTabButton.Children.Add(TabID, 0, 0);
			this.Grid_FootTabButton.Children.Add(TabDy, 1, 0);
			this.Grid_FootTabButton.Children.Add(TabSt, 2, 0);
		}
		#endregion
		/// <summary>
		/// The detail page needs a selected member, so an empty row id shows a warning instead.
		/// </summary>
		private async void SvgImage_Trend_Tapped(object sender, EventArgs e)
		{
			if(string.IsNullOrEmpty(_RequestData.AccountMasterRowId))
			{
				await DisplayAlert("警告","尚未有關注親友，無法查看動態詳細資料。","確定");
				return;
			}
			await this.Navigation.PushAsync(new CareCircleDynamicDetailView(_RequestData.AccountMasterRowId, _CanAddMeasure));
		}
		
		/// <summary>
		/// Rebuilds the whole timeline with new group objects and finds the tapped group by its
		/// header text. It flips that group's Expanded state and fills items only when the group is
		/// being opened. The other groups get no items, so at most one group shows rows at a time.
		/// </summary>
		private void OnGroupHeaderTap(object sender, System.EventArgs e)
		{
			object CurrentBindingContext = (sender as ContentView).BindingContext;

			CareCircleMeasureGroupViewModel SelectCarer = CurrentBindingContext as CareCircleMeasureGroupViewModel;
			string GroupHeadText = SelectCarer.GroupHeadText;
			bool Expanded = SelectCarer.Expanded;
			
			ObservableCollection<CareCircleMeasureGroupViewModel> _MeasureCollection = new ObservableCollection<CareCircleMeasureGroupViewModel>();

			// One group per distinct MeasureDate, in the order in which the dates first appear in
			// _CareCircleMeasureList.
			var measureList = 
				(from m in _CareCircleMeasureList
				 group m by new { m.MeasureDate } into g 
				 select g).Select( g => new CareCircleMeasureGroupViewModel(g.Key.MeasureDate));

			#region 建構時間軸
			foreach (CareCircleMeasureGroupViewModel GroupViewModel in measureList)
			{
				if (GroupViewModel.GroupHeadText.Equals(GroupHeadText))
				{
					if (Expanded)
					{
						GroupViewModel.Expanded = false;
					}
					else
					{
						GroupViewModel.Expanded = true;
						// Within one date, readings with the same left, center and right values
						// fall into one group, and only the first of each is shown.
						var request = 
						(from m in _CareCircleMeasureList.ToList()
							where m.MeasureDate.Equals(GroupViewModel.MeasureDate)
							group m by new { m.LeftMeasure, m.CenterMeasure, m.RightMeasure } into g
							select g);
						int count = request.Count();
						int index = 0;
						foreach (var IGrouping in request)
						{
							index = index + 1;
							CareCircleMeasureViewModel itemData = IGrouping.FirstOrDefault();
							CareCircleMeasureGroupItemViewModel groupItem = new CareCircleMeasureGroupItemViewModel();
							groupItem.Group = GroupViewModel;
							groupItem.CopyFromObject(itemData);
							// Only the last row hides its connecting line, so the timeline stops
							// at the final entry; for 3 rows, rows 1 and 2 show the line and row 3
							// does not.
							if (index == count)
							{
								groupItem.EndLineVisible = false;
							}
							else
							{
								groupItem.EndLineVisible = true;
							}
							GroupViewModel.Add(groupItem);
						}
					}
				}
				_MeasureCollection.Add(GroupViewModel);
			}
			#endregion
			this.ListView_MeasureData.ItemsSource = _MeasureCollection;
			this.ListView_MeasureData.ScrollTo(SelectCarer, SelectCarer, ScrollToPosition.Start, true);
		}

		/// <summary>
		/// Builds the date groups from _CareCircleMeasureList and expands only the group whose date
		/// equals today's date. It shows nothing when no members are loaded.
		/// </summary>
		private void GetTimelineCollection()
		{
			#region 建構時間軸
			if (_CareCircleMasterData != null && _CareCircleMasterData.Count > 0)
			{
				ObservableCollection<CareCircleMeasureGroupViewModel> _MeasureCollection = new ObservableCollection<CareCircleMeasureGroupViewModel>();
				var measureList =
					(from m in _CareCircleMeasureList
					 group m by new { m.MeasureDate } into g
					 select g).Select(g => new CareCircleMeasureGroupViewModel(g.Key.MeasureDate));
				foreach (var GroupViewModel in measureList)
				{
					// Compares against the local date with no time part, so readings from earlier
					// days stay collapsed until their header is tapped.
					if (GroupViewModel.MeasureDate == DateTime.Now.Date)
					{
						GroupViewModel.Expanded = true;
						var request =
						(from m in _CareCircleMeasureList.ToList()
							where m.MeasureDate.Equals(GroupViewModel.MeasureDate)
							group m by new { m.LeftMeasure, m.CenterMeasure, m.RightMeasure } into g
							select g);
						int count = request.Count();
						int index = 0;
						foreach (var IGrouping in request)
						{
							index = index + 1;
							CareCircleMeasureViewModel itemData = IGrouping.FirstOrDefault();
							CareCircleMeasureGroupItemViewModel groupItem = new CareCircleMeasureGroupItemViewModel();
							groupItem.Group = GroupViewModel;
							groupItem.CopyFromObject(itemData);
							if (index == count)
							{
								groupItem.EndLineVisible = false;
							}
							else
							{
								groupItem.EndLineVisible = true;
							}
							GroupViewModel.Add(groupItem);
						}
					}
					_MeasureCollection.Add(GroupViewModel);
				}
				
				// The ItemsSource assignment is queued on the main thread because this can run
				// after an awaited service call.
				Device.BeginInvokeOnMainThread(() =>
				{
					this.ListView_MeasureData.ItemsSource = _MeasureCollection;
				});
			}
			else
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					this.ListView_MeasureData.ItemsSource = null;
				});
			}
			#endregion
		}
	}
}
