/*
 * Switches the page between three statistics tabs. Every label tap, and the page's first showing
 * with the Member tab, goes through OnTabChanged. It records the tab, queues a restyle of the
 * labels on the main thread, then swaps in a newly built view for that tab.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NorreDor.HealthSteward;

namespace NorreDor.HealthStewardApp {
	[XamlCompilation( XamlCompilationOptions.Compile )]
	public partial class MemberStatisticsPage : StandardPage {
		/// <summary>
		/// Last requested tab, read by both the queued styling and LoadData.
		/// </summary>
		private MemberStatisticsTabType _CurrentTab;

		public MemberStatisticsPage() {
			InitializeComponent();
		}

		protected override void OnShown() {
			OnTabChanged( MemberStatisticsTabType.Member );
		}

        private void Label_Member_OnTapped(object sender, EventArgs e) {
            OnTabChanged(MemberStatisticsTabType.Member);
        }

        private void Label_Trend_OnTapped(object sender, EventArgs e) {
            OnTabChanged(MemberStatisticsTabType.Trend);
        }

        private void Label_Group_OnTapped(object sender, EventArgs e) {
            OnTabChanged(MemberStatisticsTabType.Group);
        }

        public void OnTabChanged(MemberStatisticsTabType ByCurrentTab) {
			_CurrentTab = ByCurrentTab;
			// The lambda reads _CurrentTab when it runs, so a later switch made before it executes
			// styles the newest tab; LoadData below does not wait for it.
			Device.BeginInvokeOnMainThread( () => {
				switch ( _CurrentTab ) {
				case MemberStatisticsTabType.Member: {
						SetTabStyle( Label_Member , true );
						SetTabStyle( Label_Trend , false );
						SetTabStyle( Label_Group , false );
					} break;
				case MemberStatisticsTabType.Trend: {
						SetTabStyle( Label_Member , false );
						SetTabStyle( Label_Trend , true );
						SetTabStyle( Label_Group , false );
					} break;
				case MemberStatisticsTabType.Group: {
						SetTabStyle( Label_Member , false );
						SetTabStyle( Label_Trend , false );
						SetTabStyle( Label_Group , true );
					} break;
				}
			} );

			LoadData();
		}

		private void SetTabStyle(Label ByTab , Boolean Selected) {
			// Selected: white background with dark orange text; unselected: dark sea green with
			// black text.
			ByTab.BackgroundColor = (Selected) ? Color.White : Color.DarkSeaGreen;
			ByTab.TextColor = (Selected) ? Color.DarkOrange : Color.Black;
		}

		private void LoadData() {
			switch ( _CurrentTab ) {
			case MemberStatisticsTabType.Member: {
					// A new view is built on every switch, even when the same tab is chosen again.
					ContentView_MainContent.Content = new MemberCountView( this );
				} break;
			case MemberStatisticsTabType.Trend: {
					ContentView_MainContent.Content = new MemberTrendView( this );
				} break;
			case MemberStatisticsTabType.Group: {
					ContentView_MainContent.Content = new MemberGroupView( this );
				} break;
			}
		}
	}
}
