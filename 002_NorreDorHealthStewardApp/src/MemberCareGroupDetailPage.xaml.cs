/*
 * Shows one care group's members in a list that is filled page by page from MemberServices into an
 * ObservableCollection bound to listView_Member. The request model built in the constructor is
 * shared by every call: its RowId names the group, its PageIndex follows _CurrentPage, and the add
 * and remove handlers write MemberSeqs or RemoveMemberRowId into it before sending it. LoadData
 * only appends rows, so after a successful add or remove the handlers reset paging to the first
 * page and clear the list before reloading. DoWork opens the add-members modal, and that modal's
 * CheckCompleted event drives the add request.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthSteward;
using DralaTix.Net;
using System.Net;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MemberCareGroupDetailPage : StandardButtonPage
	{
		/// <summary>
		/// Sent with every service call; it carries the group RowId, the page index, and whatever
		/// MemberSeqs or RemoveMemberRowId the last add or remove stored.
		/// </summary>
		MemberCareGroupRequestViewModel _RequestModel;
		/// <summary>
		/// Last page requested; LoadMore increments it and a successful add or remove resets it to
		/// 1.
		/// </summary>
		int _CurrentPage;
		/// <summary>
		/// Stops a second load-more event from starting while one is still running.
		/// </summary>
		bool _Loading;
		ObservableCollection<MemberReponseViewModel> _SearchListData;

		public MemberCareGroupDetailPage()
		{
			InitializeComponent();

			ButtonText = "加入會員";
		}

		public MemberCareGroupDetailPage(string Title, string RowId)
		{
			InitializeComponent();

			ButtonText = "加入會員";

			this.Title = Title + "照護群";
			_RequestModel = new MemberCareGroupRequestViewModel()
			{
				RowId = RowId,
				PageIndex = 1,
			};
			_CurrentPage = 1;
			_SearchListData = new ObservableCollection<MemberReponseViewModel>();
			listView_Member.ItemsSource = _SearchListData;

			// Adding members needs a group RowId, so the button is hidden when none was given.
			Button.IsVisible = true;
			if (string.IsNullOrEmpty(RowId))
			{
				Button.IsVisible = false;
			}
		}

		protected override async void OnShown()
		{
			base.OnShown();

			await LoadData();
		}

		/// <summary>
		/// Requests the page named by _RequestModel.PageIndex and appends its members to the list.
		/// When CheckAuthorization returns false it returns without changing the list. Exceptions
		/// are logged and shown, and the loading indicator is cleared in finally on every path.
		/// </summary>
		async Task LoadData()
		{
			this.ShowLoadingUI = true;

			try
			{
				MemberCareGroupViewModel memberCareGroupViewModel = null;

				DataResponse<MemberCareGroupViewModel> Response = await MemberServices.GetMemberGroupDetail(_RequestModel);

				if (!await CheckAuthorization(Response, true))
				{
					return;
				}

				memberCareGroupViewModel = Response.Data;
				// A null response body or a null member list leaves the list unchanged.
				if (memberCareGroupViewModel != null && memberCareGroupViewModel.MemeberDatas != null)
				{
					foreach (MemberReponseViewModel memberReponseViewModel in memberCareGroupViewModel.MemeberDatas)
					{
						_SearchListData.Add(memberReponseViewModel);
					}
				}
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex, false);
				await ShowErrorMessage(ex);
			}
			finally
			{
				this.ShowLoadingUI = false;
			}
		}

		void SendMessageBtn_Clicked(object sender, EventArgs e)
		{
			Navigation.PushAsync(new SendGuardianMessagePage(_RequestModel.RowId));
		}

		/// <summary>
		/// Asks for confirmation and then removes the tapped member from the group; choosing Cancel
		/// returns before any request is sent.
		/// </summary>
		async void ListView_Member_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			#region Code

			try
			{
				if (string.IsNullOrEmpty(_RequestModel.RowId))
				{
					await ShowMessage("尚未取得點選會員，請重新操作。");
				}
				else
				{
					MemberReponseViewModel RemoveItem = e.Item as MemberReponseViewModel;
					if (RemoveItem == null)
					{
						await ShowMessage("尚未取得點選會員，請重新操作。");
					}
					else
					{
						if (!await this.DisplayAlert("移除會員", "確認移" + RemoveItem.MemberName + "？", "確認", "取消"))
						{
							return;
						}

						// The member to remove travels inside the shared request model, alongside
						// the group RowId.
						_RequestModel.RemoveMemberRowId = RemoveItem.RowId;

						DataResponse<string> Response = await MemberServices.RemoveMemberGroupData(_RequestModel);


						if (!await CheckAuthorization(Response, true))
						{
							return;
						}

						// Any status other than OK shows a failure message and leaves the list as
						// it was.
						if (Response.StatusCode != HttpStatusCode.OK)
						{
							await ShowMessage("執行失敗");
						}
						else
						{
							// Clearing before LoadData is needed because LoadData only appends;
							// without it the refreshed page would be added after the old rows.
							// Paging restarts at the first page so the list is rebuilt from the top.
							_CurrentPage = 1;
							_RequestModel.PageIndex = 1;
							_SearchListData.Clear();
							await LoadData();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex, false);
				await ShowErrorMessage(ex);
			}

			#endregion
		}

		/// <summary>
		/// Advances the page before loading. For example, once page 1 is shown, _CurrentPage
		/// becomes 2 and PageIndex 2 is requested, and its rows are appended below page 1.
		/// </summary>
		async void ListView_Member_LoadMore(object sender, EventArgs e)
		{
			#region Code

			if (_Loading)
			{
				return;
			}
			_Loading = true;

			_CurrentPage++;

			try
			{
				_RequestModel.PageIndex = _CurrentPage;

				await LoadData();
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex, false);
				await ShowErrorMessage(ex);
			}
			finally
			{
				// Reset in finally so that a failed load does not block later load-more events.
				_Loading = false;
			}

			#endregion
		}

		protected override async Task DoWork()
		{
			AddGroupMemberPage addPage = new AddGroupMemberPage(_RequestModel);

			// The handler is attached before the modal is pushed, so the page learns when the
			// selection is finished.
			addPage.CheckCompleted += AddGroupMemberPage_CheckCompleted;

			await Navigation.PushModalAsync(addPage);
		}

		async void AddGroupMemberPage_CheckCompleted(object sender, EventArgs e)
		{
			#region Code

			try
			{
				AddGroupMemberPage PageData = sender as AddGroupMemberPage;
				// Nothing is sent when no member is checked or the group RowId is empty. Checking
				// two members gives a Count of 2, so both seqs go out in one request.
				if (PageData.CheckeMemberSeqs != null && PageData.CheckeMemberSeqs.Count > 0 && !string.IsNullOrEmpty(_RequestModel.RowId))
				{
					_RequestModel.MemberSeqs = PageData.CheckeMemberSeqs;
					DataResponse<string> Response = await MemberServices.AddMemberGroupData(_RequestModel);

					if (!await CheckAuthorization(Response, true))
					{
						return;
					}

					if (Response.StatusCode != HttpStatusCode.OK)
					{
						await ShowMessage("執行失敗");
					}
					else
					{
						// Same as after a removal: paging restarts at the first page, and LoadData
						// appends, so the list must be emptied first or rows would appear twice.
						_CurrentPage = 1;
						_RequestModel.PageIndex = 1;
						_SearchListData.Clear();
						await LoadData();
					}
				}
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex, false);
				await ShowErrorMessage(ex);
			}

			#endregion
		}

		void AddMemberBtn_Clicked(object sender, EventArgs e)
		{
			AddMemberView.IsVisible = false;
		}

		/// <summary>
		/// Follows the same removal flow as ListView_Member_ItemTapped, but takes the member from
		/// the BindingContext of the tapped ContentView rather than from the tapped list item.
		/// </summary>
		async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
		{
			ContentView remove = sender as ContentView;

			#region Code

			try
			{
				if (string.IsNullOrEmpty(_RequestModel.RowId))
				{
					await ShowMessage("尚未取得點選會員，請重新操作。");
				}
				else
				{
					MemberReponseViewModel RemoveItem = remove.BindingContext as MemberReponseViewModel;
					if (RemoveItem == null)
					{
						await ShowMessage("尚未取得點選會員，請重新操作。");
					}
					else
					{
						if (!await this.DisplayAlert("移除會員", "確認移" + RemoveItem.MemberName + "？", "確認", "取消"))
						{
							return;
						}

						_RequestModel.RemoveMemberRowId = RemoveItem.RowId;

						DataResponse<string> Response = await MemberServices.RemoveMemberGroupData(_RequestModel);

						if (!await CheckAuthorization(Response, true))
						{
							return;
						}

						if (Response.StatusCode != HttpStatusCode.OK)
						{
							await ShowMessage("執行失敗");
						}
						else
						{
							// Paging is reset and the list cleared before reloading, for the same
							// reason as in the other handlers.
							_CurrentPage = 1;
							_RequestModel.PageIndex = 1;
							_SearchListData.Clear();
							await LoadData();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex, false);
				await ShowErrorMessage(ex);
			}

			#endregion
		}
	}
}
