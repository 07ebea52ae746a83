/*
 * Widens the left measure label for certain measure group items: when the bound item has type "16"
 * or the listed measure name, the label is centred and spanned across three grid columns.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CareCircleDynamicItemView : ContentView
	{
		public CareCircleDynamicItemView() { InitializeComponent(); }

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// A null context ends the handler before any layout change.
			if (BindingContext == null)
				return;

			var item = BindingContext as ViewModels.CareCircleMeasureGroupItemViewModel;

			// Either test alone triggers the change; this code never resets alignment or span for
			// other items.
			if (item.MeasureType == "16" || item.MeasureName == "心電圖")
			{
				Label_LeftMeasure.HorizontalTextAlignment = TextAlignment.Center;
				Grid.SetColumnSpan(Label_LeftMeasure, 3);
			}
		}
	}
}
