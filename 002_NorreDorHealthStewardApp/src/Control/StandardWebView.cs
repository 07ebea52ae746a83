using System;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A web view that raises UrlChanged before it goes to another address; a handler that sets
    /// Handled keeps the view where it is.
    /// </summary>
    public class StandardWebView : WebView
    {
        public event EventHandler<UrlChangedEventArgs> UrlChanged;

        public StandardWebView()
        {
            this.Navigating += OnNavigating;
        }

        private void OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            var Args = new UrlChangedEventArgs(e.Url);
            this.UrlChanged?.Invoke(this, Args);
            if (Args.Handled)
                e.Cancel = true;
        }
    }
}
