/*
 * Serves as a title bar for a StandardPage. It shows the page title and a back icon and a menu
 * icon, both sized through Globals scaling. Taps on either icon become MessagingCenter messages
 * sent from the page, carrying the page's full type name.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BarTitleView : ContentView
	{
		StandardPage _Page;

		public bool ShowBackButton { get { return SvgImage_BackButton.IsVisible; } set { SvgImage_BackButton.IsVisible = value; } } 
		public bool ShowLeftMenuButton { get { return SvgImage_LeftMenu.IsVisible; } set { SvgImage_LeftMenu.IsVisible = value; } } 
		public string Title { get { return Label_Title.Text; } set { Label_Title.Text = value; } } 

		/// <summary>
		/// Only loads the XAML, so the named elements exist before the public constructor sets
		/// them.
		/// </summary>
		BarTitleView()
		{
			this.InitializeComponent();
		}
		
		public BarTitleView(StandardPage ByPage) : this()
		{
			_Page = ByPage;
			// Copied once, so later changes to the page's title do not show here unless Title is
			// set.
			Label_Title.Text = _Page.Title;


			SvgImage_BackButton.Source = SvgImages.DirectionLeft;
			SvgImage_BackButton.HeightRequest = Globals.GetScaleLengthSize(20d);
			SvgImage_BackButton.WidthRequest = Globals.GetScaleLengthSize(13d);

            SvgImage_LeftMenu.Source = SvgImages.Menu;
            SvgImage_LeftMenu.HeightRequest = Globals.GetScaleLengthSize(20d);
            SvgImage_LeftMenu.WidthRequest = Globals.GetScaleLengthSize(20d);
		}

        /// <summary>
        /// Both icons share this handler, and the sender picks the message. Any other sender sends
        /// nothing.
        /// </summary>
        void OnBackButtonTapped(object sender, EventArgs e) 
		{
			string PageTypeString = _Page.GetType().FullName;
			if (sender.Equals(SvgImage_BackButton)) 
			{
				MessagingCenter.Send(_Page, "OnBackButtonTapped", PageTypeString);
			}
			else if (sender.Equals(SvgImage_LeftMenu)) 
			{
                MessagingCenter.Send(_Page, "OnLeftMenuButtonTapped", PageTypeString);
			}
		}


	}

}
