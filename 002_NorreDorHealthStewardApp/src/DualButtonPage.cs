using System;
using System.Threading.Tasks;
using NorreDor.HealthStewardApp.Control;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// A StandardPage with two buttons side by side in its footer, on the pattern of
    /// StandardButtonPage: a click runs OnLeftButtonClicked or OnRightButtonClicked, with the
    /// button disabled until it finishes.
    /// </summary>
    public class DualButtonPage : StandardPage
    {
        #region Public Propertys
        protected StandardFlatButton LeftButton { get; }

        protected StandardFlatButton RightButton { get; }
        #endregion

        public DualButtonPage()
        {
            this.LeftButton = new StandardFlatButton();
            this.RightButton = new StandardFlatButton();
            this.LeftButton.Clicked += OnButtonClicked;
            this.RightButton.Clicked += OnButtonClicked;

            var Footer = new Grid { ColumnSpacing = 0 };
            Footer.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            Footer.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            Footer.Children.Add(this.LeftButton, 0, 0);
            Footer.Children.Add(this.RightButton, 1, 0);
            this.FooterView = Footer;
        }

        #region Private Methods
        private async void OnButtonClicked(object sender, EventArgs e)
        {
            Button ClickedButton = (Button)sender;
            ClickedButton.IsEnabled = false;
            try
            {
                if (ClickedButton == this.LeftButton)
                    await OnLeftButtonClicked();
                else
                    await OnRightButtonClicked();
            }
            finally
            {
                ClickedButton.IsEnabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Subclasses override these to do each button's work; the defaults finish at once.
        /// </summary>
        protected virtual Task OnLeftButtonClicked()
        {
            return Task.FromResult(true);
        }

        protected virtual Task OnRightButtonClicked()
        {
            return Task.FromResult(true);
        }
    }
}
