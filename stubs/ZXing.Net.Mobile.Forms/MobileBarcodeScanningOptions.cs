// A stand-in for the package ZXing.Net.Mobile.Forms, written for this project: the scanner's
// options. PossibleFormats and TryHarder steer the decoding; DelayBetweenContinuousScans paces the
// frames after a find (stubs/Platform's scanner renderer); the others choose the camera, which this
// stand-in does not have, so they are only kept.
using System;
using System.Collections.Generic;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public List<BarcodeFormat> PossibleFormats { get; set; }

        public bool TryHarder { get; set; }

        public int DelayBetweenContinuousScans { get; set; }

        public bool UseFrontCameraIfAvailable { get; set; }

        public Func<List<CameraResolution>, CameraResolution> CameraResolutionSelector { get; set; }
    }

    // A resolution the camera offers; the app only picks one from a list.
    public class CameraResolution
    {
    }
}
