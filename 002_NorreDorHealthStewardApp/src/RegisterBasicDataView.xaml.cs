/*
 * Fills an ID-number box and a birth-date picker with the user's stored basic data, fetched only
 * for health promotion officers, then copies the edited values into the bound registration view
 * model. Page must be set before loading, since it supplies the loading indicator, the
 * authorization check and error display.
 */
using System;
using System.Threading.Tasks;
using System.Net;
using Xamarin.Forms.Xaml;
using DralaTix;
using DralaTix.Net;
using DralaTix.MaterialDesign;
using DralaTix.Json;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RegisterBasicDataView
	{
		/// <summary>
		/// Cleared only when a load finishes without exception or early return, so failed or
		/// unauthorized loads retry on the next call.
		/// </summary>
		bool _FirstLoad;

		public StandardPage Page
		{ get; set; }

		public RegisterBasicDataView()
		{
			this.InitializeComponent();
			_FirstLoad = true;
		}

		/// <summary>
		/// 取得頁面資料
		/// </summary>
		public async Task GetAccountData()
		{
			if(!_FirstLoad)
				return;

			Page.ShowLoadingUI = true;
			try
			{
				if(App.CurrentUser.CurrentRole == Role.HealthPromotionOfficer)
				{
					var DataResponse = await OnlineRegisterServices.GetBasicData();
					if(!await Page.CheckAuthorization(DataResponse, true))
						return;

					if(DataResponse.StatusCode == HttpStatusCode.OK)
					{
						var BasicData = DataResponse.Data;

						if(BasicData != null)
						{
							TextBoxView_IdNo.Text = BasicData.IdNo;
							DatePicker_BirthDate.Date = BasicData.BirthDate;
						}
					}
				}

				_FirstLoad = false;
			}
			catch(Exception ex)
			{
				Logs.LogOfExceptionAsync(ex, false);
				await Page.ShowErrorMessage(ex);
			}
			finally
			{
				// Runs on early returns too, so the indicator never stays shown.
				Page.ShowLoadingUI = false;
			}
		}

		public void BindingData()
		{
			// BindingContext must be an OnlineRegisterViewModel, or the next line throws.
			var ViewModel = BindingContext as OnlineRegisterViewModel;

			ViewModel.IdNo = TextBoxView_IdNo.Text;
			ViewModel.BirthDate = DatePicker_BirthDate.Date;
		}
	}
}
