/*
 * Turns PNG files embedded in this assembly into ImageSource objects for icons, and each icon has
 * an HDPI copy and an LDPI copy. Every property builds a dotted manifest resource name from a
 * folder and a base name and passes it to GetImageSource, which reads the bytes and wraps them in
 * a stream factory. When the bytes are missing or reading them throws, the embedded robot.jpg is
 * returned instead, so callers get an image rather than null.
 */
using System;
using System.IO;
using System.Reflection;
using NorreDor.HealthSteward;
using DralaTix;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    #region PngImages

    public static class PngImages
    {
        #region Property

        /// <summary>
        /// These properties are expression-bodied, so each read builds a new ImageSource and reads
        /// the resource again; keep the returned value when it is reused.
        /// </summary>
        public static ImageSource Add_HDPI => CreateHDPIImageSource("add");
        public static ImageSource Add_LDPI => CreateLDPIImageSource("add");
        public static ImageSource Add75_HDPI => CreateHDPIImageSource("add75");
        public static ImageSource Add75_LDPI => CreateLDPIImageSource("add75");
        public static ImageSource Add65_HDPI => CreateHDPIImageSource("add65");
        public static ImageSource Add65_LDPI => CreateLDPIImageSource("add65");
        public static ImageSource Add50_HDPI => CreateHDPIImageSource("add50");
        public static ImageSource Add50_LDPI => CreateLDPIImageSource("add50");
        public static ImageSource Bluetooth_HDPI => CreateHDPIImageSource("bluetooth");
        public static ImageSource Bluetooth_LDPI => CreateLDPIImageSource("bluetooth");
        public static ImageSource Bluetooth75_HDPI => CreateHDPIImageSource("bluetooth75");
        public static ImageSource Bluetooth75_LDPI => CreateLDPIImageSource("bluetooth75");
        public static ImageSource Bluetooth65_HDPI => CreateHDPIImageSource("bluetooth65");
        public static ImageSource Bluetooth65_LDPI => CreateLDPIImageSource("bluetooth65");
        public static ImageSource Bluetooth50_HDPI => CreateHDPIImageSource("bluetooth50");
        public static ImageSource Bluetooth50_LDPI => CreateLDPIImageSource("bluetooth50");
        public static ImageSource Dial_HDPI => CreateHDPIImageSource("dial");
        public static ImageSource Dial_LDPI => CreateLDPIImageSource("dial");
        public static ImageSource Dial75_HDPI => CreateHDPIImageSource("dial75");
        public static ImageSource Dial75_LDPI => CreateLDPIImageSource("dial75");
        public static ImageSource Dial65_HDPI => CreateHDPIImageSource("dial65");
        public static ImageSource Dial65_LDPI => CreateLDPIImageSource("dial65");
        public static ImageSource Dial50_HDPI => CreateHDPIImageSource("dial50");
        public static ImageSource Dial50_LDPI => CreateLDPIImageSource("dial50");
        public static ImageSource LineVariant_HDPI => CreateHDPIImageSource("line_variant");
        public static ImageSource LineVariant_LDPI => CreateLDPIImageSource("line_variant");
        public static ImageSource LineVariant75_HDPI => CreateHDPIImageSource("line_variant75");
        public static ImageSource LineVariant75_LDPI => CreateLDPIImageSource("line_variant75");
        public static ImageSource LineVariant65_HDPI => CreateHDPIImageSource("line_variant65");
        public static ImageSource LineVariant65_LDPI => CreateLDPIImageSource("line_variant65");
        public static ImageSource LineVariant50_HDPI => CreateHDPIImageSource("line_variant50");
        public static ImageSource LineVariant50_LDPI => CreateLDPIImageSource("line_variant50");
        public static ImageSource Phone_HDPI => CreateHDPIImageSource("phone");
        public static ImageSource Phone_LDPI => CreateLDPIImageSource("phone");
        public static ImageSource Phone75_HDPI => CreateHDPIImageSource("phone75");
        public static ImageSource Phone75_LDPI => CreateLDPIImageSource("phone75");
        public static ImageSource Phone65_HDPI => CreateHDPIImageSource("phone65");
        public static ImageSource Phone65_LDPI => CreateLDPIImageSource("phone65");
        public static ImageSource Phone50_HDPI => CreateHDPIImageSource("phone50");
        public static ImageSource Phone50_LDPI => CreateLDPIImageSource("phone50");

        #endregion

        #region Method

        private static ImageSource CreateHDPIImageSource(String ByFileName)
        {
            // Manifest resource names are the default namespace plus the folder path joined by
            // dots: "add" becomes NorreDor.HealthStewardApp.Images.png.HDPI.add.png, and a
            // misspelt name falls back to the robot image.
            ByFileName = $"NorreDor.HealthStewardApp.Images.png.HDPI.{ByFileName}.png";
            return GetImageSource(ByFileName);
        }

        private static ImageSource CreateLDPIImageSource(String ByFileName)
        {
            // Uses the same naming as the HDPI case, but under the LDPI folder.
            ByFileName = $"NorreDor.HealthStewardApp.Images.png.LDPI.{ByFileName}.png";
            return GetImageSource(ByFileName);
        }

        /// <summary>
        /// Expects a full manifest resource name; because it is public, other code can load any
        /// embedded image by name and get the same fallback.
        /// </summary>
        public static ImageSource GetImageSource(String ByFilePath)
        {
            var zResult = typeof(PngImages).Assembly;
            ImageSource Source = null;
            Byte[] Bytes = null;
            try
            {
                Bytes = Environments.GetManifestResource(zResult, ByFilePath);
                // A null from GetManifestResource is treated as a missing resource and leaves
                // Source null for the fallback below.
                if (Bytes != null)
                {
                    // The factory creates a fresh MemoryStream over the same bytes each time
                    // Xamarin.Forms loads the image, so the source can be loaded more than once.
                    Source = ImageSource.FromStream(() => { return new MemoryStream(Bytes); });
                }
            }
            catch (Exception sException)
            {
                // The exception is logged and not rethrown, and control goes on to the finally
                // block.
                Logs.LogOfExceptionAsync(sException);
            }
            finally
            {
                // This runs after a success, a null result or a caught exception alike, so a
                // missing or failed load ends with the robot.jpg image.
                if (Source == null)
                {
                    var zFilePath = "NorreDor.HealthStewardApp.Images.robot.jpg";
                    Bytes = Environments.GetManifestResource(zResult, zFilePath);
                    Source = ImageSource.FromStream(() => { return new MemoryStream(Bytes); });
                }
            }
            return Source;
        }

        #endregion
    }

    #endregion
}
