/*
 * How full one rating item is: empty, half or full, numbered zero to two.
 */
using System;

namespace NorreDor.HealthStewardApp.Control
{
    public enum RatingSelectedState
    {
        Empty = 0,
        Half = 1,
        Full = 2,
    }
}
