/*
 * Captures a finger-drawn signature and reports null when nothing was drawn. The constructor saves
 * the cleared canvas as a reference, and GetImage compares each new save against it byte by byte,
 * while the clear button resets the canvas.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareMemberSignatureView : ContentView
    {
        public byte[] Empty { get; }
        public CareMemberSignatureView()
        {
            InitializeComponent();

            fingerPaintCanvas.Clear();
            // Reference bytes of a blank canvas; a later save equal to these counts as no
            // signature.
            Empty = fingerPaintCanvas.Save();
        }
        public byte[] GetImage()
        {
            byte[] image = fingerPaintCanvas.Save();
            // Differing lengths mean the canvas changed, so the image is returned without the byte
            // loop.
            if (image.Length == Empty.Length)
            {
                bool isEmpty = true;

                for (int index = 0; index < image.Length; index++)
                {
                    if (image[index] != Empty[index])
                    {
                        isEmpty = false;
                        break;
                    }
                }

                if (isEmpty)
                {
                    return null;
                }
            }

            return image;
        }
        void Button_Clear(object sender, EventArgs e)
        {
            fingerPaintCanvas.Clear();
        }
    }
}
