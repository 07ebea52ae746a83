// A stand-in for the package SlideOverKit, written for this project: the content of a slide-in
// menu, and whether it is shown now.
using Xamarin.Forms;

namespace SlideOverKit
{
    public class SlideMenuView : ContentView
    {
        public static readonly BindableProperty IsShownProperty = BindableProperty.Create(
            nameof(IsShown), typeof(bool), typeof(SlideMenuView), false);

        public bool IsShown
        {
            get { return (bool)GetValue(IsShownProperty); }
            set { SetValue(IsShownProperty, value); }
        }
    }
}
