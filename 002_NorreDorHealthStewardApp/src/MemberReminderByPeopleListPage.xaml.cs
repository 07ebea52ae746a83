/*
 * Shows a paged list of members with health reminders for one count type, fetched from
 * HospitalService. Each time the page appears, LoadData requests page 1 and binds a new
 * ObservableCollection to MyListView. MyListView_LoadMore then appends later pages to that same
 * collection, with _Loading allowing only one append at a time. Tapping a row opens
 * MemberReminderDetailPage for that member's row id.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
	public partial class MemberReminderByPeopleListPage : StandardPage
	{
		/// <summary>
		/// Last page index requested; LoadData resets it to 1, and a failed LoadMore steps it back.
		/// </summary>
		int _CurrentPage;
		bool _Loading = false;
		static string _TestToken = null;
		HospitalInexCountType _HospitalInexCountType;
		/// <summary>
		/// Static, so every instance of this page shares the token set by the latest AuthAccount
		/// call.
		/// </summary>
		static string _CurrentToken = null;
		private ObservableCollection<HealthReminderPeopleViewModel> _SearchData = null;

		public MemberReminderByPeopleListPage()
		{
			// Set before AuthAccount so the fallback token is assigned when no user profile
			// exists.
			_TestToken = string.Empty;
			AuthAccount();
			InitializeComponent();
		}
		/// <summary>
		/// 依異常類型取得
		/// </summary>
		/// <param name="ByType"></param>
		public MemberReminderByPeopleListPage(HospitalInexCountType ByType)
		{
			InitializeComponent();
			Title = "異常會員清單";
			_HospitalInexCountType = ByType;
			// Doctor follow-up lists hide the footer and replace the title set just above.
			if (ByType== HospitalInexCountType.FollowByDoctor)
			{
				ShowFooter = false;
				Title = "追蹤會員清單";
			}
			AuthAccount();
		}

		public void AuthAccount()
		{
			if (App.HasUserProfile)
			{
				_CurrentToken = App.CurrentUser.Token;
			}
			else
			{
				_CurrentToken = _TestToken;
			}
		}

		/// <summary>
		/// Runs on every appearance, so returning from a detail page reloads from page 1 and drops
		/// any appended pages.
		/// </summary>
		protected override async void OnAppearing()
		{
			base.OnAppearing();
			await LoadData(new HealthReminderRequestViewModel()
			{
				HospitalInexCountType = _HospitalInexCountType,
			});
		}

		private async Task LoadData(HealthReminderRequestViewModel RequestData)
		{
			this.ShowLoadingUI = true;
			try
			{
				_CurrentPage = 1;
				RequestData.PageIndex = 1;
				var Response = await HospitalService.GetReminderListDataWithPeople(RequestData);
				if (!await this.CheckAuthorization(Response, showAlert: true))
					return;

				_SearchData = new ObservableCollection<HealthReminderPeopleViewModel>();
				if (Response.Data != null)
				{
					foreach (var element in Response.Data.ToList<HealthReminderPeopleViewModel>())
					{ 
						_SearchData.Add(element);
					}
				}
				// LoadMore's later Adds reach the list through this collection's change
				// notifications, without rebinding.
				MyListView.ItemsSource = _SearchData;
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex);
				await ShowErrorMessage(ex);
			}
			finally
			{
				ShowLoadingUI = false;
			}
		}

		async void Handle_ItemTapped(object Sender, ItemTappedEventArgs e)
		{
			var ViewModel = e.Item as HealthReminderPeopleListViewModel;
			if (ViewModel != null)
			{
				await Navigation.PushAsync(new MemberReminderDetailPage(ViewModel.MemberRowId));
			}
		}

		async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
		{
			var ViewModel = (sender as ContentView).BindingContext as HealthReminderPeopleListViewModel;
			if (ViewModel != null)
			{
				await Navigation.PushAsync(new MemberReminderDetailPage(ViewModel.MemberRowId));
			}
		}

		async void MyListView_LoadMore(object sender, EventArgs e)
		{
			// Ignores LoadMore events raised while an earlier one is still awaiting its response.
			if (_Loading)
				return;
			else
				_Loading = true;
			_CurrentPage++;
			ShowLoadingUI = true;
			try
			{
				var Response = await HospitalService.GetReminderListDataWithPeople(new HealthReminderRequestViewModel()
				{
					HospitalInexCountType = _HospitalInexCountType,
					PageIndex = _CurrentPage,
				});
				// Unlike LoadData, a non-OK status also counts as failure; if page 3 fails, the
				// counter returns to 2 and the next scroll asks for page 3 again.
				if (!await this.CheckAuthorization(Response, showAlert: true) || Response.StatusCode != System.Net.HttpStatusCode.OK)
				{
					_CurrentPage--;
					return;
				}

				var Data = Response.Data;
				if (Data != null)
				{
					foreach (var element in Data)
					{
						_SearchData.Add(element);
					}
				}
			}
			catch (Exception ex)
			{
				_CurrentPage--;
				Logs.LogOfExceptionAsync(ex);
				await ShowErrorMessage(ex);
			}
			finally
			{
				ShowLoadingUI = false;
				// Cleared in finally so an exception or early return never blocks later loads.
				_Loading = false;
			}
		}
	}
}
