/*
 * A tappable card that shows an SVG icon and a title. Setting ImageSource or Title copies the new
 * value straight into the image and label named in the XAML, and a tap on the card is raised again
 * as the card's own Tapped event.
 */
using System;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp.Control {
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class MoreCard : ContentView {

    #region * Event Definitions

    public event EventHandler Tapped;

    #endregion

    #region * Field Definitions

    #region - Public Properties

    /// <summary>
    /// The change callback writes the new source directly into SvgImage_Icon instead of relying on
    /// a XAML binding, and a null value is passed through as it is.
    /// </summary>
    public static readonly BindableProperty ImageSourceProperty =
      BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(MoreCard), null, propertyChanged: (sender, oldvalue, newvalue) => {
        ((MoreCard)sender).SvgImage_Icon.Source = (ImageSource)newvalue;
      });

    /// <summary>
    /// Uses the same pattern as ImageSourceProperty, pushing each new string into
    /// StandardLabel_Title.
    /// </summary>
    public static readonly BindableProperty TitleProperty =
      BindableProperty.Create(nameof(Title), typeof(string), typeof(MoreCard), null, propertyChanged: (sender, oldvalue, newvalue) => {
        ((MoreCard)sender).StandardLabel_Title.Text = (string)newvalue;
      });

    #endregion

    #endregion

    #region * Constructors

    public MoreCard() {
      InitializeComponent();

      // The recognizer is attached to the card itself rather than to the icon or label, and its
      // taps are forwarded through TapGesture_Tapped.
      TapGestureRecognizer tapGesture = new TapGestureRecognizer();
      tapGesture.Tapped += TapGesture_Tapped;
      GestureRecognizers.Add(tapGesture);
      // The height is set once at construction, using the value Globals.GetScaleLengthSize returns
      // for 30.
      this.HeightRequest = Globals.GetScaleLengthSize(30);
    } /* End of Constructor */

    #endregion

    #region * Property Definitions

    public ImageSource ImageSource {
      get { return (ImageSource)GetValue(ImageSourceProperty); }
      set { SetValue(ImageSourceProperty, value); }
    } /* End of Property */

    public string Title {
      get { return (string)GetValue(TitleProperty); }
      set { SetValue(TitleProperty, value); }
    } /* End of Property */

    #endregion

    #region * Method Definitions

    /// <summary>
    /// The sender and arguments from the recognizer are passed on unchanged, and nothing is raised
    /// when no handler is attached.
    /// </summary>
    private void TapGesture_Tapped(object sender, EventArgs e) {
      Tapped?.Invoke(sender, e);
    } /* End of Method */

    #endregion

  } /* Enf of Class */
} /* End of Namespace */
