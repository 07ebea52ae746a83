/*
 * Shows one recorded diet entry for editing, identified by the row id passed to the constructor.
 * Each time the page appears, it builds a fresh view model and loads the entry from the diet
 * service. It then fills in food details from the local SQLite food table, or from the service if
 * the table has no match, and copies amount, date and meal time into the child views. Confirming
 * checks the date and meal time, sends one update with a single food and amount pair, raises
 * UpdateCompleted and leaves the page. Tapping the delete image deletes the entry by the same row
 * id.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using DralaTix.XamarinApp;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Sqlite;
using NorreDor.HealthStewardApp.Sqlite.Models;
using Xamarin.Forms.Xaml;
using DralaTix.XamarinApp.Xaml;
using FFImageLoading.Svg.Forms;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class UpdateManualDietPage : StandardButtonPage
	{
		/// <summary>
		/// Raised after an update or delete attempt so the calling page can refresh; it is raised
		/// even when the service returns a non-OK status.
		/// </summary>
		public event EventHandler UpdateCompleted;
		/// <summary>
		/// Row id of the diet entry being edited; loading, updating and deleting all use it.
		/// </summary>
		private string _RowId = null;
		public ViewModels.DietManualUpdateVewModel _ViewModel { get; set; } = null;

		public UpdateManualDietPage(string ByRowId)
		{
			InitializeComponent();
			_RowId = ByRowId;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Runs on every appearance, so returning to this page builds a new view model, reloads
			// the data and replaces the delete image's tap recognizer.
			Initialize();
		}

		/// <summary>
		/// Declared async void because OnAppearing starts it. The loading UI stays on until data is
		/// loaded and the binding context is set. Clearing the recognizers before adding one keeps
		/// a single delete handler however often the page appears.
		/// </summary>
		private async void Initialize()
		{
			ShowLoadingUI = true;
			_ViewModel = new ViewModels.DietManualUpdateVewModel();
			await QueryDate();
			FontImageView_Delete.GestureRecognizers.Clear();
			TapGestureRecognizer LDeleteTap_GestureRecognizer = new TapGestureRecognizer();
			LDeleteTap_GestureRecognizer.Tapped += DeleteTap_Tapped;
			FontImageView_Delete.GestureRecognizers.Add(LDeleteTap_GestureRecognizer);
			this.BindingContext = _ViewModel;
			Button.IsVisible = true;
			base.ButtonText = "完成";
			ShowLoadingUI = false;
		}

		private async Task QueryDate()
		{
			await GetData();
			SetData();
		}

		/// <summary>
		/// Food details need the SubCategoryRowId from the diet entry, so the diet must load first.
		/// If that load returns null, the view model keeps its defaults and SetData copies those.
		/// </summary>
		private async Task GetData()
		{
			var LDietRes = await GetDietData();
			if (LDietRes == null)
			{
				return;
			}
			var LSubCategoryRowId = LDietRes.SubCategoryRowId;
			_ViewModel.CopyFromObject(LDietRes);
			// The local SQLite food table is tried first; the service is called only when no local
			// row matches.
			var FoodSQLiteRes = await GetFoodDataFromSQLite(LSubCategoryRowId);
			if (FoodSQLiteRes != null)
			{
				_ViewModel.CopyFromObject(FoodSQLiteRes);
			}
			else
			{
				var FoodDBRes = await GetFoodDataFromDB(LSubCategoryRowId);
				_ViewModel.CopyFromObject(FoodDBRes);
			}
		}

		private void SetData()
		{
			this.DietAmountCalorieView.Amount = _ViewModel.Amount;
			this.DietAmountCalorieView.UnitCalorie = _ViewModel.UnitCalorie;
			this.DietAmountCalorieView.SubCategoryRowId = _ViewModel.RowId;

			this.MealDateTimeView.Date = _ViewModel.CreateDate;
			this.MealDateTimeView.MealTime = _ViewModel.MealTime;
		}

		/// <summary>
		/// Appends one line per missing field so that both problems can appear in a single message,
		/// and returns true only when nothing was appended. DateTime.MinValue and
		/// MealTimeType.Unknown stand for no selection.
		/// </summary>
		private bool IsValid(out string Msg)
		{
			Msg = string.Empty;
			if (this.MealDateTimeView.Date == DateTime.MinValue)
			{
				Msg += "請選擇日期\n";
			}
			if (this.MealDateTimeView.MealTime == NorreDor.HealthSteward.MealTimeType.Unknown)
			{
				Msg += "請選擇時段\n";
			}
			return string.IsNullOrEmpty(Msg);
		}

		#region Get

		/// <summary>
		/// Returns null when authorization fails. It also returns null when the service answers
		/// with a non-OK status, and in that case it pops this page as well.
		/// </summary>
		private async Task<DietMealTimeResponseViewModel> GetDietData()
		{
			var DietResponse = await DietServices.GetDiet(_RowId);
			if (!await CheckAuthorization(DietResponse, true))
			{
				return null;
			}
			if (DietResponse.StatusCode != System.Net.HttpStatusCode.OK)
			{
				await Navigation.PopAsync();
				return null;
			}
			return DietResponse.Data;
		}

		/// <summary>
		/// FirstOrDefault yields null when no food row has this id, which makes GetData fall back
		/// to the service.
		/// </summary>
		private async Task<ComFoodMaster> GetFoodDataFromSQLite(string BySubCategoryRowId)
		{
			var LSQLiteConnector = new SQLiteConnector();
			return (await LSQLiteConnector.Query<ComFoodMaster>(o => o.RowId == BySubCategoryRowId)).FirstOrDefault();
		}

		private async Task<DietFoodResponseViewModel> GetFoodDataFromDB(string BySubCategoryRowId)
		{
			var FoodResponse = await DietServices.GetFood(BySubCategoryRowId);
			if (!await CheckAuthorization(FoodResponse, true))
			{
				return null;
			}
			if (FoodResponse.StatusCode != System.Net.HttpStatusCode.OK)
			{
				await Navigation.PopAsync();
				return null;
			}
			return FoodResponse.Data;
		}
		#endregion

		private async void DeleteTap_Tapped(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(_RowId))
				return;

			try
			{

				ShowLoadingUI = true;
				var DelDietRes = await DietServices.DeleteDiet(_RowId);
				if (DelDietRes.StatusCode == System.Net.HttpStatusCode.OK)
				{
					UpdateCompleted?.Invoke(this, EventArgs.Empty);
				}
				else
				{
					await ShowMessage(DelDietRes.Data);
				}
				UpdateCompleted?.Invoke(this, EventArgs.Empty);

				await Navigation.PopAsync();
			}
			catch (Exception ex)
			{
				HealthSteward.Logs.LogOfExceptionAsync(ex, false);
				await ShowErrorMessage(ex);
			}
			finally
			{
				ShowLoadingUI = false;
				//回到飲食日曆
				await Navigation.PopAsync();
			}
		}

		/// <summary>
		/// Validation runs before the loading UI is shown, so invalid input only shows the message
		/// and leaves the page open.
		/// </summary>
		protected override async void OnConfirmClicked(object sender, EventArgs e)
		{
			if (!IsValid(out String LInvalidMsg))
			{
				await ShowMessage(LInvalidMsg);
				return;
			}
			try
			{
				ShowLoadingUI = true;
				base.OnConfirmClicked(sender, e);

				// The request carries a list of (sub-category row id, amount) pairs. Here the list
				// holds exactly one pair: the entry's food with the amount taken from the amount
				// view.
				DietUpdateRequestViewModel Diet = new DietUpdateRequestViewModel
				{
					Date = this.MealDateTimeView.Date,
					MealTime = this.MealDateTimeView.MealTime,
					Amount = new System.Collections.Generic.List<Tuple<string, int>>()
				};
				Diet.Amount.Add(new Tuple<string, int>(_ViewModel.SubCategoryRowId, this.DietAmountCalorieView.Amount));
				Diet.RowId = _RowId;

				var UpdateDateRes = await DietServices.UpdateDiet(Diet);
				if (UpdateDateRes.StatusCode != HttpStatusCode.OK)
				{
					LInvalidMsg = UpdateDateRes.Data;
					await ShowMessage(LInvalidMsg);
				}
				UpdateCompleted?.Invoke(this, EventArgs.Empty);
				//回到飲食日曆
				await Navigation.PopAsync();
			}
			catch (Exception ex)
			{
				HealthSteward.Logs.LogOfExceptionAsync(ex, false);
				await ShowErrorMessage(ex);
			}
			finally
			{
				ShowLoadingUI = false;
			}
		}
	}
}
