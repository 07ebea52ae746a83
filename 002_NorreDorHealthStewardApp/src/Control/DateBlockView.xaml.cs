/*
 * Shows one calendar day cell. Setting Date displays only the day number, or blank when null.
 * Selected toggles a filled-circle SVG, and ShowRedDot toggles a marker label. SetStyle picks
 * colours from the selection state at the moment it is called, so set Selected first; changing
 * Selected later does not recolour the cell.
 */
using FFImageLoading.Svg.Forms;
using System;
using System.Xml.Serialization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp.Control
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class DateBlockView : ContentView
    {
        private DateTime? _Date;
        private bool _Selected;
        private bool _ShowRedDot;

        public DateTime? Date
        {
            get => _Date;
            set
            {
                _Date = value;

                if ( value != null )
                {
                    // Only the day of the month is shown, so a date on the 7th displays "7"
                    // whatever its month or year.
                    Label_Date.Text = _Date.Value.Day.ToString();
                }
                else
                {
                    Label_Date.Text = string.Empty;
                }
            }
        }

        public Color DateTextColor
        {
            get => Label_Date.TextColor;
            set => Label_Date.TextColor = value;
        }

        public bool Selected
        {
            get => _Selected;
            set
            {
                _Selected = value;
                // The constructor assigns a source, so this check passes unless a source is later
                // cleared.
                if ( SvgImage_Selected.Source != null )
                {
                    SvgImage_Selected.IsVisible = value;
                }
            }
        }

        public bool ShowRedDot
        {
            get => _ShowRedDot;
            set
            {
                _ShowRedDot = value;
                Label_RedDot.IsVisible = value;
            }
        }

        public DateBlockView()
        {
            InitializeComponent();

            SvgImage_Selected.Source = SvgImages.CircleFilled;
            SvgImage_Selected.HeightRequest = Globals.GetScaleLengthSize( 40 );
        }

        public void SetStyle( DateBlockStyle ByStyle )
        {
            if ( _Selected )
            {
                Label_Date.TextColor = ByStyle.SelectedForeColor;
                BackgroundColor = ByStyle.SelectedBackColor;
            }
            else
            {
                Label_Date.TextColor = ByStyle.ForeColor;
                BackgroundColor = ByStyle.BackColor;
            }
            // A null image keeps the current one, either the constructor's circle or an earlier
            // style's image.
            if ( ByStyle.SelectedBackgroundImage != null )
            {
                SvgImage_Selected.Source = ByStyle.SelectedBackgroundImage;
            }
        }
    }
}
