/*
 * A page with two tabs that switches between a weather panel and an air-quality panel. SetTab
 * builds each panel the first time its tab is chosen, adds it to row 1 of the main grid across two
 * columns, and reloads it unless its last load finished 10 minutes ago or less. OnShown starts on
 * the weather tab, and OnTabSelected ignores taps on the tab that is already current.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WeatherAirPage : StandardPage
	{
		enum TabType
		{
			Weather,
			AirQuantitiy
		}
		/// <summary>
		/// SetTab reads this again after its await, so a panel whose tab was left during a reload
		/// stays hidden.
		/// </summary>
		TabType _CurrentTab;
		/// <summary>
		/// Set when a weather reload finishes. While it is null, the next weather selection always
		/// reloads.
		/// </summary>
		DateTime? _WeatherPreLoadDateTime;
		DateTime? _AirQuantityPreLoadDateTime;
		WeatherView _WeatherView;
		AirQunatityView _AirQunatityView;
		Color _TabSelectedBackgroundColor;
		Color _TabUnselectedBackgroundColor;

		public WeatherAirPage()
		{
			InitializeComponent();
			_TabSelectedBackgroundColor = Color.FromHex("#41C7DB");
			_TabUnselectedBackgroundColor = Color.White;
			ContentView_Weather.Active = true;
		}
		protected override void OnShown()
		{
			base.OnShown();
			_CurrentTab = TabType.Weather;
			SetTab(_CurrentTab);
		}

		/// <summary>
		/// Any ContentView sender other than ContentView_Weather counts as the air-quality tab.
		/// </summary>
		private void OnTabSelected(object sender, EventArgs e)
		{
			var view = sender as ContentView;
			if (view == null)
			{
				return;
			}
			TabType type;
			if (view.Equals(ContentView_Weather))
			{
				type = TabType.Weather;
			}
			else
			{
				type = TabType.AirQuantitiy;
			}
			if (_CurrentTab == type)
			{
				return;
			}
			_CurrentTab = type;
			SetTab(type);
		}

		/// <summary>
		/// As async void, this is not awaited by its callers, so another tab switch can start while
		/// a reload is still pending.
		/// </summary>
		async void SetTab(TabType ByTab)
		{
			ContentView_AirQuantity.Active = false;
			ContentView_Weather.Active = false;
			bool MustRefresh = true;
			switch (ByTab)
			{
				case TabType.Weather:
					Title = "天氣";
					ContentView_Weather.Active = true;
					if (_AirQunatityView != null)
					{
						_AirQunatityView.IsVisible = false;
					}
					if (_WeatherView == null)
					{
						_WeatherView = new WeatherView(this);
						Grid.SetRow(_WeatherView, 1);
						Grid.SetColumn(_WeatherView, 0);
						Grid.SetColumnSpan(_WeatherView, 2);
						Grid_MainContent.Children.Add(_WeatherView);
					}
					if (_WeatherPreLoadDateTime.HasValue)
					{
						var diffTime = DateTime.Now - _WeatherPreLoadDateTime.Value;
						// For example, a last load 9 minutes ago skips the reload, while 11
						// minutes ago reloads. Exactly 10 minutes also skips.
						if (diffTime.TotalMinutes <= 10)
						{
							MustRefresh = false;
						}
					}
					if (MustRefresh)
					{
						await _WeatherView.Refresh();
						// The time is stamped after Refresh completes, so the 10-minute window
						// counts from the end of the load.
						_WeatherPreLoadDateTime = DateTime.Now;
					}
					// The view is shown only after any awaited reload, and only if its tab is still current.
					_WeatherView.IsVisible = _CurrentTab == TabType.Weather;
					break;
				case TabType.AirQuantitiy:
					Title = "空氣品質";
					ContentView_AirQuantity.Active = true;
					if (_WeatherView != null)
					{
						_WeatherView.IsVisible = false;
					}
					if (_AirQunatityView == null)
					{
						_AirQunatityView = new AirQunatityView(this);
						Grid.SetRow(_AirQunatityView, 1);
						Grid.SetColumn(_AirQunatityView, 0);
						Grid.SetColumnSpan(_AirQunatityView, 2);
						Grid_MainContent.Children.Add(_AirQunatityView);
					}
					if (_AirQuantityPreLoadDateTime.HasValue)
					{
						var diffTime = DateTime.Now - _AirQuantityPreLoadDateTime.Value;
						if (diffTime.TotalMinutes <= 10)
						{
							MustRefresh = false;
						}
					}
					if (MustRefresh)
					{
						await _AirQunatityView.Refresh();
						_AirQuantityPreLoadDateTime = DateTime.Now;
					}
					// This follows the same rule as the weather panel.
					_AirQunatityView.IsVisible = _CurrentTab == TabType.AirQuantitiy;
					break;
			}
		}
	}
}
