/*
 * Shows a list of medical institutions for online registration and lets the user pick one.
 * LoadData fetches the list through OnlineRegisterServices, copies it into an ObservableCollection
 * bound to the list view, and then skips later calls until the flag is set again. Tapping an
 * institution frame highlights it and copies its name and RowId into the OnlineRegisterViewModel
 * held as this view's BindingContext. Page must be assigned before LoadData, because the loading
 * indicator and error messages go through it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RegisterMedicalInstitutionView : ContentView
    {
        /// <summary>
        /// Starts true and is cleared only after a successful load, so a failed or null fetch lets
        /// the next LoadData call try again.
        /// </summary>
        private bool _ReloadData;

        public StandardPage Page { get; set; }

        public RegisterMedicalInstitutionView()
        {
            InitializeComponent();

            _ReloadData = true;
        }

		public async Task LoadData()
		{
            if (_ReloadData == false)
                return;

            this.Page.ShowLoadingUI = true;
			try
			{
				List<RegisterMedicalInstitutionViewModel> List = await LoadPageData();
                // A null list means LoadPageData already logged and showed the error, so
                // ItemsSource is left as is; the finally block still hides the loading UI.
                if (List == null)
                    return;

                ObservableCollection<RegisterMedicalInstitutionViewModel> HealthDataList = new ObservableCollection<RegisterMedicalInstitutionViewModel>();
                foreach (RegisterMedicalInstitutionViewModel Item in List)
                    HealthDataList.Add(Item);

                Device.BeginInvokeOnMainThread(() =>
                {
                    this.ListView_MedicalInstitution.ItemsSource = HealthDataList;
                }); 

                _ReloadData = false;
			}
			catch (Exception exc)
			{
				Logs.LogOfExceptionAsync(exc, false);
				await this.Page.ShowErrorMessage(exc);
			}
			finally
			{
				this.Page.ShowLoadingUI = false;
			}
		}

		/// <summary>
		/// Catches service failures here and returns null instead of rethrowing, which LoadData
		/// treats as "nothing to show".
		/// </summary>
		private async Task<List<RegisterMedicalInstitutionViewModel>> LoadPageData()
		{
            List<RegisterMedicalInstitutionViewModel> MedicalInstitutionList = null;

			try
			{
                MedicalInstitutionList = await OnlineRegisterServices.GetMedicalInstitutionList(this.Page);
			}
			catch (Exception exc)
			{
				Logs.LogOfExceptionAsync(exc, false);
				await this.Page.ShowErrorMessage(exc);
			}

            return (MedicalInstitutionList);
        }

        private void Frame_Organization_OnTapped(object sender, EventArgs e)
        {
            ContentView Frame = sender as ContentView;

            ObservableCollection<RegisterMedicalInstitutionViewModel> MedicalInstitutionList = this.ListView_MedicalInstitution.ItemsSource as ObservableCollection<RegisterMedicalInstitutionViewModel>;
            RegisterMedicalInstitutionViewModel SelectedSchedule = Frame.BindingContext as RegisterMedicalInstitutionViewModel;

            // The tapped item and any item equal to it turn DarkSeaGreen, and all others are reset
            // to White, so an earlier selection loses its highlight.
            foreach(RegisterMedicalInstitutionViewModel ScheduleItem in MedicalInstitutionList)
            {
                if (ScheduleItem.Equals(SelectedSchedule))
                    ScheduleItem.FrameBackColor = Color.DarkSeaGreen;
                else
                    ScheduleItem.FrameBackColor = Color.White;
            }

            // Hands the chosen institution's name and RowId to the parent view model.
            OnlineRegisterViewModel ViewModel = this.BindingContext as OnlineRegisterViewModel;
            ViewModel.OrganizationName = SelectedSchedule.OrganizationName;
            ViewModel.RowId = SelectedSchedule.RowId;
        }
	}
}
