/*
 * Loads the members awaiting care intake each time the page is shown and binds them to
 * ListView_Data. OnShown starts Initialize, which awaits LoadData. LoadData shows the loading
 * indicator, fetches through LoadPageData, copies the rows into an ObservableCollection and hides
 * the indicator in every case. Errors are logged and shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Resources;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using DralaTix.XamarinApp.Xaml;

namespace NorreDor.HealthStewardApp
{
	/// <summary>
	/// 待收案會員清單作業畫面
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ApplyingCareMemberListPage : StandardPage
	{
		public ApplyingCareMemberListPage()
		{
			InitializeComponent();
		}


		#region [事件處理]
		/// <summary>
		/// 當此內容頁顯示時處理
		/// </summary>
		protected override void OnShown()
		{
			base.OnShown();

			// Initialize is async void and is not awaited, so OnShown returns before loading
			// finishes.
			Initialize();
		}
		#endregion
		#region [私用函式]
		/// <summary>
		/// 初始化
		/// </summary>
		private async void Initialize()
		{
			await LoadData();
		}
		#endregion

		#region [公用函式]
		/// <summary>
		/// 載入並顯示資料
		/// </summary>
		public async Task LoadData()
		{
			ShowLoadingUI = true;
			try
			{
				List<ApplyingCareMemberViewModel> Data = await LoadPageData();
				// Null means the service call threw and was already reported, so the list keeps
				// its previous items.
				if (Data == null)
					return;
				ObservableCollection<ApplyingCareMemberViewModel> Source = new ObservableCollection<ApplyingCareMemberViewModel>();
				foreach (ApplyingCareMemberViewModel Item in Data)
				{
					Source.Add(Item);
				}
				// The list is bound on the main thread because the await above may resume on
				// another thread.
				Device.BeginInvokeOnMainThread(() =>
				{
					ListView_Data.ItemsSource = Source;
				});
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex, false);
				await ShowErrorMessage(ex);
			}
			finally
			{
				ShowLoadingUI = false;
			}
		}
		/// <summary>
		/// 載入資料
		/// </summary>
		/// <returns></returns>
		private async Task<List<ApplyingCareMemberViewModel>> LoadPageData()
		{
			List<ApplyingCareMemberViewModel> List = null;
			try
			{
				List = await MemberServices.GetApplyingCareMemberList(this);
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex, false);
				await ShowErrorMessage(ex);
			}
			// Stays null if the service call threw.
			return List;
		}
		#endregion
	}
}
