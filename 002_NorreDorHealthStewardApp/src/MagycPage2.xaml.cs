/*
 * Defines a XAML-compiled content page whose tapped-task method only waits five seconds, plus an
 * empty subclass of MaterialFrame.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;
using DralaTix.MaterialDesign.XamarinApp;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MagycPage2 : ContentPage
	{
		public MagycPage2 ()
		{
			InitializeComponent ();
		}

		private Task StandardRaisedButton_TappedTask(object BySender , EventArgs ByEventArgs)
		{
			// The returned task finishes after 5000 milliseconds without doing any other work.
			return Task.Delay(5000);
		}
	}

	public class MagycTestMaterialFrame : MaterialFrame
	{
		public MagycTestMaterialFrame()
		{
		}
	}
}
