/*
 * Checks the Material colour tables: fetching a shade by category and serial, the darker and
 * lighter neighbours of a shade, and what happens where no shade exists. A missing neighbour or
 * shade comes back as an empty colour, not an exception. Asking for a palette that has no table,
 * or building a context on a theme role, throws ArgumentException.
 */
using System;
using DralaTix.MaterialDesign;
using Xunit;

namespace HealthSteward.Tests.MaterialDesign
{
    public class MaterialColorTests
    {
        [Fact]
        public void ColourByCategoryAndSerialWithItsVariants()
        {
            MaterialColor Red500 = MaterialColors.GetColor(MaterialColorCategory.Red, MaterialColorSerial.No500);

            // ToArgb puts alpha in the top byte, so opaque colours exceed int.MaxValue and the
            // constant needs an unchecked cast.
            Assert.Equal(unchecked((int)0xFFF44336), Red500.ToStandardColor().ToArgb());
            Assert.Equal(MaterialColorCategory.Red, Red500.Category);
            Assert.Equal(MaterialColorSerial.No500, Red500.Serial);
            Assert.Equal(unchecked((int)0xFFE53935), MaterialColors.GetDarkVariantColor(MaterialColorCategory.Red, MaterialColorSerial.No500).ToStandardColor().ToArgb());
            Assert.Equal(unchecked((int)0xFFEF5350), MaterialColors.GetLightVariantColor(MaterialColorCategory.Red, MaterialColorSerial.No500).ToStandardColor().ToArgb());
        }

        [Fact]
        public void AccentsStepAmongAccentsAndTheEndsHaveNoStep()
        {
            // Accents step only among accents, so the darker neighbour of A200 is A400, not a
            // numbered shade.
            MaterialColor Accent = MaterialColors.GetDarkVariantColor(MaterialColorCategory.Indigo, MaterialColorSerial.NoA200);

            Assert.Equal(MaterialColorSerial.NoA400, Accent.Serial);
            Assert.Equal(unchecked((int)0xFF3D5AFE), Accent.ToStandardColor().ToArgb());
            // 900 has nothing darker and 50 has nothing lighter, so both return an empty colour.
            Assert.True(MaterialColors.GetDarkVariantColor(MaterialColorCategory.Indigo, MaterialColorSerial.No900).IsEmpty);
            Assert.True(MaterialColorPalette.Indigo.GetLightVariantColor(MaterialColorSerial.No50).IsEmpty);
            // Brown has no accent shades, so any A serial is empty.
            Assert.True(MaterialColors.GetColor(MaterialColorCategory.Brown, MaterialColorSerial.NoA100).IsEmpty);
            Assert.Throws<ArgumentException>(() => MaterialColors.GetPalette(MaterialColorCategory.Custom));
        }

        [Fact]
        public void ContextDerivesItsShadesAndRefusesThemeRoles()
        {
            MaterialColorContext Context = new MaterialColorContext(MaterialColorPalette.Teal, MaterialColorSerial.No500);

            // The context steps one serial each way: 500 gives 600 dark and 400 light.
            Assert.Equal(MaterialColorSerial.No600, Context.DarkVariantColor.Serial);
            Assert.Equal(MaterialColorSerial.No400, Context.LightVariantColor.Serial);
            // Surface is a theme role, not a shade, so it cannot anchor a context.
            Assert.Throws<ArgumentException>(() => new MaterialColorContext(MaterialColorPalette.Teal, MaterialColorSerial.Surface));
        }
    }
}
