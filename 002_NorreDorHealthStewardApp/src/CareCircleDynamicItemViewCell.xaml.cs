/*
 * List cell whose layout comes from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CareCircleDynamicItemViewCell : ViewCell
	{
		public CareCircleDynamicItemViewCell()
		{
			// Loads the XAML-declared view; without it the cell stays empty.
			InitializeComponent();
		}
	}
}
