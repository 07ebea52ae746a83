/*
 * Builds a black login button labelled APPLE, whose font size is scaled from 14 through Globals
 * and whose logo is read from an embedded image resource.
 */
using System.IO;
using NorreDor.HealthStewardApp;
using DralaTix;
using DralaTix.MaterialDesign.XamarinApp.Compat;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    public class AppleLoginButtonView : LoginButton
    {
        public AppleLoginButtonView()
        {
            Text = "APPLE";
            FontSize = Globals.GetScaleFontSize(14);
            BackgroundColor = Color.Black;
            var Bytes = Environments.GetManifestResource(typeof(AppleLoginButtonView).Assembly, "NorreDor.HealthStewardApp.Images.png.apple_logo_white.png");
            // The lambda wraps the same byte array in a fresh stream each time the image loads.
            ImageSource = ImageSource.FromStream(() => new MemoryStream(Bytes));
        }
    }
}
