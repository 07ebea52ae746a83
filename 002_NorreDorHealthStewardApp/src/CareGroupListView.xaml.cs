/*
 * Compiled XAML content view whose constructor only loads its markup through InitializeComponent;
 * it adds no behavior in code.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SkiaSharp;

using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareGroupListView : ContentView
    {
        public CareGroupListView()
        {
            InitializeComponent();
        }
    }
}
