using Xamarin.Forms;

namespace DralaTix.MaterialDesign.XamarinApp
{
    /// <summary>
    /// A material card: a frame with rounded corners and a shadow.
    /// </summary>
    public class MaterialFrame : Frame
    {
        public MaterialFrame()
        {
            this.CornerRadius = 4;
            this.HasShadow = true;
        }
    }
}
