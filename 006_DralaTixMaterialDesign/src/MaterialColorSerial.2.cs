/*
 * Names a color's shade within its family, and adds entries for theme roles such as background,
 * surface, error and the on-colors.
 */
using System.ComponentModel;

namespace DralaTix.MaterialDesign
{
    public enum MaterialColorSerial
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        None = 0x00,
        No50 = 50,
        No100 = 100,
        No200 = 200,
        No300 = 300,
        No400 = 400,
        No500 = 500,
        No600 = 600,
        No700 = 700,
        No800 = 800,
        No900 = 900,
        /// <summary>
        /// Accent shades add 9000 to their shade number, so NoA400 is 9400, which keeps them clear
        /// of the plain 50–900 shades.
        /// </summary>
        NoA100 = 9100,
        NoA200 = 9200,
        NoA400 = 9400,
        NoA700 = 9700,
        /// <summary>
        /// Entries after this hidden marker name theme roles rather than shades.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        Additional = 13000,
        Background=13001,
        Surface=13002,
        Error=13003,
        Disabled = 13004,
        OnPrimary = 13037,
        OnSecondary = 13038,
        OnBackground = 13039,
        OnSurface = 13032,
        OnError = 13033,
        [EditorBrowsable(EditorBrowsableState.Never)]
        Custom = 0x0FFFFFFF,
    }
}
