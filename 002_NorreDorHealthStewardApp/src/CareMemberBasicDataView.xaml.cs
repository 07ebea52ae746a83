/*
 * Lets the user choose an organization in a modal selector page, then copies the chosen hospital
 * and organization codes and names into the bound apply-care-member view model and two labels. A
 * separate tap shows a fixed consent notice about data exchange. Page must be set before either
 * tap, because navigation and messages go through it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CareMemberBasicDataView : ContentView
	{
		public StandardPage Page { get; set; }

		public CareMemberBasicDataView()
		{
			InitializeComponent();

			FontImageView_InfoIcon.Source = SvgImages.Alert;
		}

		async void TextBox_Hospital_Tapped(object sender, EventArgs e)
		{
			var selectorPage = new OrganizationSelectorPage(false);
			// The handler is attached before the push, so the selection is applied when the
			// selector completes. Each tap creates a fresh page.
			selectorPage.Completed += SelectorPage_Completed;
			await Page.Navigation.PushModalAsync(selectorPage);
		}

		void SelectorPage_Completed(object sender, EventArgs e)
		{
			var page = sender as OrganizationSelectorPage;
			// A cancelled or empty selection leaves the view model and labels unchanged.
			if (page == null || page.SelectedItem == null)
			{
				return;
			}

			var viewModel = BindingContext as ViewModels.ApplyCareMemberViewModel;
			viewModel.HospitalCode = page.SelectedItem.HospitalCode;
			viewModel.HospitalName = page.SelectedItem.HospitalName;
			viewModel.OrganizationCode = page.SelectedItem.Code;
			viewModel.OrganizationName = page.SelectedItem.Name;

			// The labels are written directly from the stored names, not only through the view
			// model.
			Label_Clinic.Text = viewModel.OrganizationName;
			Label_Hospital.Text = viewModel.HospitalName;
		}

		async void OnImageAgreeOrganizationSwitchTapped(object sender, EventArgs e)
		{
			await Page.ShowMessage("本App經您同意所蒐集的資料皆儲存於範例健康服務機關，如您欲申請加入體系照護會員並勾選資料交換同步功能，您儲存於本局醫療小管家系統之個人資料會與您的醫療照護機構互相交換同步，以利您的醫療照護機構提供相關健康照護服務，如您不同意進行上述資料交換同步，請勿勾選開啟此功能。\r\n如您未來不同意上述資料交換，可於本App帳號設定中選擇關閉此功能。");
		}
	}
}
