using System;

namespace DralaTix.Text
{
    /// <summary>
    /// The kind of an address part (low bits, one value each, used as dictionary keys) combined
    /// with the marks AddressPartInfo sets on it (high bits): Primary, Secondly and Tertiary number
    /// the Other parts, Duplicate marks a repeated kind.
    /// </summary>
    [Flags]
    public enum AddressPart
    {
        None = 0,
        City = 1,
        Area = 2,
        Village = 3,
        Neighbor = 4,
        Road = 5,
        Street = 6,
        Hamlet = 7,
        Lane = 8,
        SLane = 9,
        Alley = 10,
        Build = 11,
        Number = 12,
        Floor = 13,
        Room = 14,
        It = 15,
        Remark = 16,
        Other = 17,

        Primary = 1 << 8,
        Secondly = 1 << 9,
        Tertiary = 1 << 10,
        Duplicate = 1 << 11,
    }

    /// <summary>
    /// How a part was resolved: found as written, or Corrected from another spelling of the City or
    /// Area; Copy marks the re-indexed parts that the GetResolved…PartInfos methods return.
    /// </summary>
    [Flags]
    public enum AddressResolveResult
    {
        None = 0,
        Resovled = 1 << 0,
        Corrected = 1 << 1,
        City = 1 << 2,
        Area = 1 << 3,
        Copy = 1 << 4,
    }
}
