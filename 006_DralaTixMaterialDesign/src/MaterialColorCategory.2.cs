/*
 * Lists the color families a Material color can belong to, numbered 1 to 19, with None, Additional
 * and Custom hidden from editor completion lists.
 */
using System.ComponentModel;

namespace DralaTix.MaterialDesign
{
    public enum MaterialColorCategory
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        None = 0x00,
        Red=1,
        Pink=2,
        Purple=3,
        DeepPurple=4,
        Indigo=5,
        Blue=6,
        LightBlue = 7,
        Cyan=8,
        Teal=9,
        Green=10,
        LightGreen=11,
        Lime=12,
        Yellow=13,
        Amber=14,
        Orange=15,
        DeepOrange=16,
        Brown=17,
        Gray=18,
        BlueGray = 19,
        /// <summary>
        /// Additional uses 13000 and Custom uses 0x0FFFFFFF, the same values as the matching
        /// entries in MaterialColorSerial.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        Additional = 13000,
        [EditorBrowsable(EditorBrowsableState.Never)]
        Custom = 0x0FFFFFFF,
    }
}
