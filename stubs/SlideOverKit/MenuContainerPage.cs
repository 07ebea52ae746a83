// A stand-in for the package SlideOverKit, written for this project: a page with a side menu that
// slides in over it. The menu is no part of the page's Content (a platform layer draws it over the
// page), so whoever shows the screen reads SlideMenu and shows it while SlideMenu.IsShown is true.
using Xamarin.Forms;

namespace SlideOverKit
{
    public class MenuContainerPage : ContentPage
    {
        private SlideMenuView _SlideMenu;

        public SlideMenuView SlideMenu
        {
            get { return this._SlideMenu; }
            set
            {
                if (this._SlideMenu != null)
                    this._SlideMenu.Parent = null;
                this._SlideMenu = value;
                // The menu belongs to the page, so it takes the page's binding context.
                if (value != null)
                    value.Parent = this;
                this.OnPropertyChanged();
            }
        }

        public void ShowMenu()
        {
            if (this._SlideMenu != null)
                this._SlideMenu.IsShown = true;
        }

        public void HideMenu()
        {
            if (this._SlideMenu != null)
                this._SlideMenu.IsShown = false;
        }
    }
}
