/*
 * Fills a XAML view's label and text boxes with the values of an online registration view model,
 * one field per control.
 */
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RegisterFinishView : ContentView
	{
		public RegisterFinishView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Copies values once rather than binding them, so later changes to the view model show
		/// only if this is called again; it needs the controls created by the constructor.
		/// </summary>
		public void BindingData(OnlineRegisterViewModel ByViewModel)
		{
			Label_OrganizationName.Text = ByViewModel.OrganizationName;
			TextBoxView_Name.Text = ByViewModel.Name;
			TextBoxView_IdNo.Text = ByViewModel.IdNo;
			// This is the only value formatted here, using the WestDate style; the others are
			// copied as strings.
			TextBoxView_ClinicDate.Text = ByViewModel.ClinicDate.Format(DralaTix.DateTimeFormatType.WestDate);
			TextBoxView_TimeSlot.Text = ByViewModel.TimeSlotText;
			TextBoxView_DivisionName.Text = ByViewModel.DivisionName;
			TextBoxView_DoctorName.Text = ByViewModel.DoctorName;
			TextBoxView_ViewNumber.Text = ByViewModel.ViewNumber;
			TextBoxView_ViewTime.Text = ByViewModel.ViewTime;
		}

	}
}
