/*
 * Loads the main board blocks when the page is shown and saves their order when the page's work
 * runs. OnShown sets ListView_MainBoard.ItemsSource to an ObservableCollection, and DoWork reads
 * that same collection back, so DoWork relies on OnShown having set it.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainBoardSettingPage : StandardButtonPage
	{
		public MainBoardSettingPage()
		{
			InitializeComponent();
		}

		protected override async void OnShown()
		{
			base.OnShown();

			var DataResponse = await MainBoardServices.GetData(null, null);
			// A failed authorization check stops here, before any items source is assigned.
			if (! await CheckAuthorization(DataResponse,true))
				return;

			var blocks = new ObservableCollection<MainBoardBlockViewModel>();
			// A null block list still yields an empty collection as the source.
			if (DataResponse.Data.MainBoardBlocks!=null)
			{
				foreach (MainBoardBlockViewModel item in DataResponse.Data.MainBoardBlocks)
				{
					blocks.Add(item);
				}
			}
			ListView_MainBoard.ItemsSource = blocks;
		}

		protected override async Task DoWork()
		{
			//收集儀表板
			var _ItemsSource = ListView_MainBoard.ItemsSource as ObservableCollection<MainBoardBlockViewModel>;
			var sortlist = new List<MainBoardBlockViewModel>();
			// Items are copied in collection index order, and that order is what SaveReorder
			// receives.
			for (int i = 0; i < _ItemsSource.Count; i++)
			{
				sortlist.Add(_ItemsSource[i]);
			}

			//送出
			await SetLoadingVisibleAsync(true);
			try
			{
				await MainBoardServices.SaveReorder(sortlist);
				// The page closes only if the save completed without throwing.
				await Navigation.PopAsync();
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex, false);	
				await ShowErrorMessage(ex);
			}
			finally
			{
				// Runs on success and on failure, so the loading indicator is always hidden again.
				await SetLoadingVisibleAsync(false);
			}

		}
	}
}
