/*
 * Gives standard pages a confirm button that disables itself while the overridable DoWork task
 * runs and turns back on afterwards, even if DoWork throws.
 */
using System;
using NorreDor.HealthStewardApp.Control;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthSteward;
using System.Threading.Tasks;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StandardButtonPage : StandardPage
    {
        #region Public Propertys
        public string ButtonText
        {
            get { return this.Button_Confirm.Text; }
            set { this.Button_Confirm.Text = value; }
        }


        protected StandardFlatButton Button
        {
            get { return this.Button_Confirm; }
        }
        #endregion

        public StandardButtonPage()
        {
            InitializeComponent();

            // Keeps the button at least 120 units wide after screen scaling.
            this.Button.MinimumWidthRequest = Globals.GetScaleLengthSize(120);
        }

        #region Private Methods        
        /// <summary>
        /// The finally block re-enables the button even when DoWork throws. The exception still
        /// leaves this async void handler.
        /// </summary>
        protected virtual async void OnConfirmClicked(object sender, EventArgs e)
        {
            Button StandardRaisedButton = sender as Button;
            StandardRaisedButton.IsEnabled = false;
            try
            {
                await DoWork();
            }
            finally
            {
                StandardRaisedButton.IsEnabled = true;
            }
        }
        #endregion 

        /// <summary>
        /// The default returns a completed task, so a click only toggles the button's enabled
        /// state.
        /// </summary>
        protected virtual Task DoWork()
        {
            return Task.FromResult(true);
        }
    }
}
