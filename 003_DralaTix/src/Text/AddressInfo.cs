/*
 * Splits one address string into typed parts (city, area, village, road, number, floor, remark,
 * leftover text), each stored as an AddressPartInfo with inclusive positions in the normalized
 * address. ParseAddress normalizes the text and runs the Resolve steps in a fixed order. Most
 * steps find their keyword with FindPart, which skips text claimed by stored parts, and many then
 * walk from the keyword to the part's other end. Since each step reads the parts stored before it,
 * call order decides what a part may claim, and ResolveOther runs last to store the gaps. Getters
 * and the Prepare methods rebuild address and road from the dictionary, and a static
 * TimeSpanCollector can time each step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DralaTix.Text
{
    using DralaTix.Diagnostics;

    /// <summary>
    /// Parse result for one address. Parts live in one dictionary keyed by AddressPart, so each key
    /// holds at most one part. AddPartInfo keeps several Other parts apart by combining Other with
    /// Primary, Secondly or Tertiary, and marks a second part of an existing type with
    /// SetDuplicate.
    /// </summary>
    public class AddressInfo
    {
        /// <summary>
        /// Static, so one collector and one flag cover every ParseAddress call in the process. The
        /// collector is null until collection is first turned on.
        /// </summary>
        private static TimeSpanCollector _TimeSpanCollector;
        private static bool _TimeSpanCollectEnabled;

        /// <summary>
        /// Turning collection off stops a running collector but keeps it, so its timings stay
        /// readable through GetTimeSpanCollector. Turning it on from off disposes any old collector
        /// and starts a new one named 'AddressInfo'. Setting true while already true leaves the
        /// running collector and its timings alone.
        /// </summary>
        public static bool TimeSpanCollectEnabled {
            get { return AddressInfo._TimeSpanCollectEnabled; }
            set {
                if (!value)
                {
                    if (AddressInfo._TimeSpanCollector != null && AddressInfo._TimeSpanCollector.Running)
                    {
                        AddressInfo._TimeSpanCollector.Stop();
                    }
                }

                // Tested against the stored flag before it is updated below, so only an off-to-on
                // change replaces the collector.
                if (!_TimeSpanCollectEnabled && value)
                {
                    if (AddressInfo._TimeSpanCollector != null)
                    {
                        AddressInfo._TimeSpanCollector.Dispose();
                    }
                    AddressInfo._TimeSpanCollector = new TimeSpanCollector("AddressInfo");
                    AddressInfo._TimeSpanCollector.Start();
                }
                AddressInfo._TimeSpanCollectEnabled = value;
            }
        }

        /// <summary>
        /// Returns null if collection was never enabled, and the stopped collector after it was
        /// turned off.
        /// </summary>
        public static TimeSpanCollector GetTimeSpanCollector()
        {
            return _TimeSpanCollector;
        }

        /// <summary>
        /// Private, so instances come from ParseAddress, which sets OriginAddress before any
        /// resolver reads it.
        /// </summary>
        private AddressInfo()
        {
            this._ResolvedPartInfos = new Dictionary<AddressPart, AddressPartInfo>();
        }

        /// <summary>
        /// Text left after ParseAddress removed every '?' and space and trimmed the result. Each
        /// part's StartIndex and EndIndex refer to positions in this string, not in the caller's
        /// input. Example: input 'A ?B' is stored as 'AB', so a part at 1 means 'B'.
        /// </summary>
        public string OriginAddress { get; internal set; }

        public string FullAddress
        {
            get
            {
                // Built from resolved contents, not raw text, in City, Area, Village, Neighbor,
                // FullRoad order. An absent part's getter returns null, and StringBuilder.Append
                // adds nothing for a null string. Example: City 'A', no Area, Village 'B', no
                // Neighbor and FullRoad 'C' give 'ABC'.
                StringBuilder sbFullAddress = new StringBuilder();
                sbFullAddress.Append(this.City);
                sbFullAddress.Append(this.Area);
                sbFullAddress.Append(this.Village);
                sbFullAddress.Append(this.Neighbor);
                sbFullAddress.Append(this.FullRoad);
                return sbFullAddress.ToString();
            }
        }

        /// <summary>
        /// Written only through AddPartInfo and read by every resolver. The stored ranges are what
        /// FindPart and the start-finding walks treat as claimed text.
        /// </summary>
        private Dictionary<AddressPart, AddressPartInfo> _ResolvedPartInfos;

        /// <summary>
        /// Same dictionary as _ResolvedPartInfos. The static resolvers read it through this
        /// property and in a few places through the field directly.
        /// </summary>
        private Dictionary<AddressPart, AddressPartInfo> ResolvedPartInfos { get { return this._ResolvedPartInfos; } }

        /// <summary>
        /// Copies every stored part, including Other, Remark and duplicate-marked entries, in
        /// dictionary enumeration order, which is not sorted by position.
        /// </summary>
        public AddressPartInfo[] GetResolvedAllPartInfos()
        {
            return this._ResolvedPartInfos.Values.ToArray<AddressPartInfo>();
        }
        /// <summary>
        /// Scans the copied array for the first part whose Part equals ByPart, and returns null
        /// when none does.
        /// </summary>
        public AddressPartInfo GetSingleResolvedAllPartInfo(AddressPart ByPart)
        {
            AddressPartInfo[] infos = this.GetResolvedAllPartInfos();
            IEnumerable<AddressPartInfo> query = infos.Where(a => a.Part == ByPart);

            return query.FirstOrDefault();
        }

        public AddressPartInfo[] GetResolvedFullAddressPartInfos()
        {
            // Lays the full-address parts end to end as new copies marked Copy, with no owning
            // AddressInfo. Their positions index the concatenated resolved contents rather than
            // OriginAddress. Example: contents of lengths 3, 2 and 4 get ranges 0-2, 3-4 and 5-8,
            // which are positions in the FullAddress string built from the same parts.
            List<AddressPartInfo> result = new List<AddressPartInfo>();
            AddressPartInfo[] infos = this.PrepareFullAddressPartInfos();

            int startIndex = 0;
            int endIndex = -1;
            foreach (var item in infos)
            {
                // endIndex starts at -1, so a first part of length n ends at n-1, and each next
                // part starts one past the previous end. A part with empty resolved content gets
                // an EndIndex one below its StartIndex.
                endIndex = endIndex + item.ResolveContent.Length;
                AddressPartInfo temp = new AddressPartInfo(null, item.Part, item.OriginContent, item.ResolveContent, AddressResolveResult.Copy, startIndex, endIndex);
                result.Add(temp);
                startIndex = endIndex + 1;
            }
            return result.ToArray();
        }

        public AddressPartInfo[] GetResolvedFullRoadPartInfos()
        {
            // Same layout as GetResolvedFullAddressPartInfos, over the road parts only, so the
            // copy positions index the FullRoad string.
            List<AddressPartInfo> result = new List<AddressPartInfo>();
            AddressPartInfo[] infos = this.PrepareFullRoadPartInfos();

            int startIndex = 0;
            int endIndex = -1;
            foreach (var item in infos)
            {
                endIndex = endIndex + item.ResolveContent.Length;
                AddressPartInfo temp = new AddressPartInfo(null, item.Part, item.OriginContent, item.ResolveContent, AddressResolveResult.Copy, startIndex, endIndex);
                result.Add(temp);
                startIndex = endIndex + 1;
            }
            return result.ToArray();
        }

        public AddressPartInfo[] PrepareFullAddressPartInfos()
        {
            // City, Area, Village and Neighbor are taken in that order when present, followed by
            // the road parts. This is the same order FullAddress concatenates.
            List<AddressPartInfo> infos = new List<AddressPartInfo>();
            if (this._ResolvedPartInfos.ContainsKey(AddressPart.City))
            {
                infos.Add(this._ResolvedPartInfos[AddressPart.City]);
            }
            if (this._ResolvedPartInfos.ContainsKey(AddressPart.Area))
            {
                infos.Add(this._ResolvedPartInfos[AddressPart.Area]);
            }
            if (this._ResolvedPartInfos.ContainsKey(AddressPart.Village))
            {
                infos.Add(this._ResolvedPartInfos[AddressPart.Village]);
            }
            if (this._ResolvedPartInfos.ContainsKey(AddressPart.Neighbor))
            {
                infos.Add(this._ResolvedPartInfos[AddressPart.Neighbor]);
            }
            AddressPartInfo[] roadInfo = this.PrepareFullRoadPartInfos();

            infos.AddRange(roadInfo);

            return infos.ToArray();
        }
        public AddressPartInfo[] PrepareFullRoadPartInfos()
        {
            // Road name first, then the alley-to-room parts. When none of Road, Street or Hamlet
            // is stored, up to three Other parts stand in for the road name. Only Other parts
            // lying strictly between the last of City, Area and Village and the outermost stored
            // alley-to-room part are used.
            List<AddressPartInfo> infos = new List<AddressPartInfo>();

            if (!(this._ResolvedPartInfos.ContainsKey(AddressPart.Road) || this._ResolvedPartInfos.ContainsKey(AddressPart.Street) || this._ResolvedPartInfos.ContainsKey(AddressPart.Hamlet)))
            {
                // An empty dictionary adds nothing here, and the alley-to-room checks further down
                // then add nothing either.
                if (this._ResolvedPartInfos != null && this._ResolvedPartInfos.Count > 0)
                {
                    int cityEndIndex = -1;
                    int endIndex = -1;
                    // Later assignments override earlier ones, so cityEndIndex ends as Village's
                    // end if stored, else Area's, else City's, else -1. Example: City ending at 2
                    // and Area ending at 5 give 5.
                    if (this._ResolvedPartInfos.ContainsKey(AddressPart.City)) { cityEndIndex = this._ResolvedPartInfos[AddressPart.City].EndIndex; }
                    if (this._ResolvedPartInfos.ContainsKey(AddressPart.Area)) { cityEndIndex = this._ResolvedPartInfos[AddressPart.Area].EndIndex; }
                    if (this._ResolvedPartInfos.ContainsKey(AddressPart.Village)) { cityEndIndex = this._ResolvedPartInfos[AddressPart.Village].EndIndex; }

                    if ((cityEndIndex != -1) ? true : true)
                    {
                        // Checked from Room outwards to Alley so the last assignment wins:
                        // endIndex becomes the start of the first stored part in the order Alley,
                        // Lane, SLane, Number, Build, Floor, Room. Example: Number starting at 12
                        // and Floor at 15 give 12.
                        if (this._ResolvedPartInfos.ContainsKey(AddressPart.Room)) { endIndex = this._ResolvedPartInfos[AddressPart.Room].StartIndex; }
                        if (this._ResolvedPartInfos.ContainsKey(AddressPart.Floor)) { endIndex = this._ResolvedPartInfos[AddressPart.Floor].StartIndex; }
                        if (this._ResolvedPartInfos.ContainsKey(AddressPart.Build)) { endIndex = this._ResolvedPartInfos[AddressPart.Build].StartIndex; }
                        if (this._ResolvedPartInfos.ContainsKey(AddressPart.Number)) { endIndex = this._ResolvedPartInfos[AddressPart.Number].StartIndex; }
                        if (this._ResolvedPartInfos.ContainsKey(AddressPart.SLane)) { endIndex = this._ResolvedPartInfos[AddressPart.SLane].StartIndex; }
                        if (this._ResolvedPartInfos.ContainsKey(AddressPart.Lane)) { endIndex = this._ResolvedPartInfos[AddressPart.Lane].StartIndex; }
                        if (this._ResolvedPartInfos.ContainsKey(AddressPart.Alley)) { endIndex = this._ResolvedPartInfos[AddressPart.Alley].StartIndex; }
                        // Without any of those parts the limit is the address length, so an Other
                        // part anywhere after cityEndIndex qualifies.
                        if (endIndex == -1) endIndex = this.OriginAddress.Length;

                        if (!(endIndex == -1))
                        {
                            if (this._ResolvedPartInfos.ContainsKey(AddressPart.Other | AddressPart.Primary))
                            {
                                // Both bounds are strict. Example: with cityEndIndex 5 and
                                // endIndex 12, an Other part at 6-11 is taken, while one at 5-11
                                // or 6-12 is not. Primary, Secondly and Tertiary are tested and
                                // added in that order.
                                if (this._ResolvedPartInfos[AddressPart.Other | AddressPart.Primary].StartIndex > cityEndIndex && this._ResolvedPartInfos[AddressPart.Other | AddressPart.Primary].EndIndex < endIndex) { infos.Add(this._ResolvedPartInfos[AddressPart.Other | AddressPart.Primary]); }
                            }
                            if (this._ResolvedPartInfos.ContainsKey(AddressPart.Other | AddressPart.Secondly))
                            {
                                if (this._ResolvedPartInfos[AddressPart.Other | AddressPart.Secondly].StartIndex > cityEndIndex && this._ResolvedPartInfos[AddressPart.Other | AddressPart.Secondly].EndIndex < endIndex) { infos.Add(this._ResolvedPartInfos[AddressPart.Other | AddressPart.Secondly]); }
                            }
                            if (this._ResolvedPartInfos.ContainsKey(AddressPart.Other | AddressPart.Tertiary))
                            {
                                if (this._ResolvedPartInfos[AddressPart.Other | AddressPart.Tertiary].StartIndex > cityEndIndex && this._ResolvedPartInfos[AddressPart.Other | AddressPart.Tertiary].EndIndex < endIndex) { infos.Add(this._ResolvedPartInfos[AddressPart.Other | AddressPart.Tertiary]); }
                            }
                        }
                    }
                }
            }
            else
            {
                // When several of Road, Street and Hamlet are stored, all are included, in that
                // order.
                if (this._ResolvedPartInfos.ContainsKey(AddressPart.Road)) { infos.Add(this._ResolvedPartInfos[AddressPart.Road]); }
                if (this._ResolvedPartInfos.ContainsKey(AddressPart.Street)) { infos.Add(this._ResolvedPartInfos[AddressPart.Street]); }
                if (this._ResolvedPartInfos.ContainsKey(AddressPart.Hamlet)) { infos.Add(this._ResolvedPartInfos[AddressPart.Hamlet]); }
            }
            // Appended in outer-to-inner order after the road name. FullRoad therefore prints the
            // road, then alley, lane, SLane, number, building, floor and room.
            if (this._ResolvedPartInfos.ContainsKey(AddressPart.Alley)) { infos.Add(this._ResolvedPartInfos[AddressPart.Alley]); }
            if (this._ResolvedPartInfos.ContainsKey(AddressPart.Lane)) { infos.Add(this._ResolvedPartInfos[AddressPart.Lane]); }
            if (this._ResolvedPartInfos.ContainsKey(AddressPart.SLane)) { infos.Add(this._ResolvedPartInfos[AddressPart.SLane]); }
            if (this._ResolvedPartInfos.ContainsKey(AddressPart.Number)) { infos.Add(this._ResolvedPartInfos[AddressPart.Number]); }
            if (this._ResolvedPartInfos.ContainsKey(AddressPart.Build)) { infos.Add(this._ResolvedPartInfos[AddressPart.Build]); }
            if (this._ResolvedPartInfos.ContainsKey(AddressPart.Floor)) { infos.Add(this._ResolvedPartInfos[AddressPart.Floor]); }
            if (this._ResolvedPartInfos.ContainsKey(AddressPart.Room)) { infos.Add(this._ResolvedPartInfos[AddressPart.Room]); }

            return infos.ToArray();
        }

        internal void AddPartInfo(AddressPartInfo ByPartInfo)
        {
            // Other parts are numbered by arrival: the first gets SetPrimary, the second
            // SetSecondly and the third SetTertiary, each detected by looking up the combined key,
            // and a fourth throws. ResolveOther adds its gaps sorted by start, so Primary is the
            // leftmost gap.
            if (ByPartInfo.Part == AddressPart.Other)
            {
                if (this._ResolvedPartInfos.ContainsKey(AddressPart.Other | AddressPart.Primary))
                {
                    if (this._ResolvedPartInfos.ContainsKey(AddressPart.Other | AddressPart.Secondly))
                    {
                        if (this._ResolvedPartInfos.ContainsKey(AddressPart.Other | AddressPart.Tertiary))
                        {
                            throw new Exception();
                        }
                        ByPartInfo.SetTertiary();
                    }
                    else
                    {
                        ByPartInfo.SetSecondly();
                    }
                }
                else
                {
                    ByPartInfo.SetPrimary();
                }
            }
            else
            {
                if (this._ResolvedPartInfos.ContainsKey(ByPartInfo.Part))
                {
                    // For any other type already stored, whichever of the two parts starts later
                    // is passed to SetDuplicate, and an equal start counts against the new part.
                    // When the stored part is the later one, it is removed and re-added under the
                    // key read from its Part after marking.
                    AddressPartInfo oldInfo = this._ResolvedPartInfos[ByPartInfo.Part];
                    if (oldInfo.StartIndex > ByPartInfo.StartIndex)
                    {
                        this._ResolvedPartInfos.Remove(ByPartInfo.Part);
                        oldInfo.SetDuplicate();
                        this._ResolvedPartInfos.Add(oldInfo.Part, oldInfo);
                    }
                    else
                    {
                        ByPartInfo.SetDuplicate();
                    }

                }
            }
            try
            {
                // The key is read from Part after any Set call above. Dictionary.Add throws
                // ArgumentException when that key is still taken, and the exception propagates
                // through the calling resolver and out of ParseAddress, which prints the input
                // first.
                this._ResolvedPartInfos.Add(ByPartInfo.Part, ByPartInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each single-part getter returns the stored part's ResolveContent, or null when nothing
        /// is stored under that exact key. For several types ResolveContent is the output of an
        /// AddressUtilitys conversion rather than the raw text.
        /// </summary>
        public string City { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.City)) { return this._ResolvedPartInfos[AddressPart.City].ResolveContent; } return null; } }
        public string Area { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Area)) { return this._ResolvedPartInfos[AddressPart.Area].ResolveContent; } return null; } }
        public string Village { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Village)) { return this._ResolvedPartInfos[AddressPart.Village].ResolveContent; } return null; } }
        public string Neighbor { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Neighbor)) { return this._ResolvedPartInfos[AddressPart.Neighbor].ResolveContent; } return null; } }
        public string Road { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Road)) { return this._ResolvedPartInfos[AddressPart.Road].ResolveContent; } return null; } }
        public string Remark { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Remark)) { return this._ResolvedPartInfos[AddressPart.Remark].ResolveContent; } return null; } }
        public string FullRoad
        {
            get
            {
                StringBuilder sbFullRoad = new StringBuilder();
                AddressPartInfo[] infos = this.PrepareFullRoadPartInfos();
                foreach (var item in infos)
                {
                    sbFullRoad.Append(item.ResolveContent);
                }
                return sbFullRoad.ToString();
            }
        }
        public string Street { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Street)) { return this._ResolvedPartInfos[AddressPart.Street].ResolveContent; } return null; } }
        public string Build { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Build)) { return this._ResolvedPartInfos[AddressPart.Build].ResolveContent; } return null; } }
        public string Hamlet { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Hamlet)) { return this._ResolvedPartInfos[AddressPart.Hamlet].ResolveContent; } return null; } }
        public string Alley { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Alley)) { return this._ResolvedPartInfos[AddressPart.Alley].ResolveContent; } return null; } }
        public string Lane { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Lane)) { return this._ResolvedPartInfos[AddressPart.Lane].ResolveContent; } return null; } }
        public string SLane { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.SLane)) { return this._ResolvedPartInfos[AddressPart.SLane].ResolveContent; } return null; } }
        public string Number { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Number)) { return this._ResolvedPartInfos[AddressPart.Number].ResolveContent; } return null; } }
        public string It { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.It)) { return this._ResolvedPartInfos[AddressPart.It].ResolveContent; } return null; } }
        public string Floor { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Floor)) { return this._ResolvedPartInfos[AddressPart.Floor].ResolveContent; } return null; } }
        public string Room { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Room)) { return this._ResolvedPartInfos[AddressPart.Room].ResolveContent; } return null; } }
        public string Other { get { if (this._ResolvedPartInfos.ContainsKey(AddressPart.Other)) { return this._ResolvedPartInfos[AddressPart.Other].ResolveContent; } return null; } }

        public static AddressInfo ParseAddress(string ByAddress)
        {
            // A null ByAddress throws NullReferenceException at the Replace calls, before any step
            // runs.
            AddressInfo result = new AddressInfo();
            // Only literal '?' and ' ' characters are removed. Trim then strips any other leading
            // and trailing white space, and every later position indexes this result.
            result.OriginAddress = ByAddress.Replace("?", "").Replace(" ", "").Trim();

            // Each step is bracketed by BeginCollect and EndCollect under a text label. The label
            // is what the collector records, and it does not always match the method name.
            if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ParseAddress"); }
            try
            {
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveRemark"); }
                // Remarks go first, when no part is stored yet. Bracketed text becomes a stored
                // part, so keywords inside brackets are skipped by every later FindPart search.
                ResolveRemark(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveRemark"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveCiry"); }
                // City comes before area because ResolveArea reads the stored City to pick its
                // candidate names; village comes next.
                ResolveCiry(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveCiry"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveArea"); }
                ResolveArea(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveArea"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveVillage"); }
                ResolveVillage(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveVillage"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("2nd ParseAddress"); }
                // City, area and village run a second time so each sees the parts the first round
                // stored. FindPart skips text already claimed, so text taken in the first round is
                // not matched again.
                ResolveCiry(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("2nd ParseAddress"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("2nd ResolveArea"); }
                ResolveArea(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("2nd ResolveArea"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("2nd ResolveVillage"); }
                ResolveVillage(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("2nd ResolveVillage"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveNeighbor"); }
                // The remaining steps roughly follow the address from larger to smaller units.
                // When a step looks left of its keyword, the part to its left is usually already
                // stored and bounds the walk.
                ResolveNeighbor(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveNeighbor"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveRoad"); }
                ResolveRoad(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveRoad"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveStreet"); }
                ResolveStreet(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveStreet"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveHamlet"); }
                ResolveHamlet(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveHamlet"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveAlley"); }
                ResolveAlley2(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveAlley"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveLane"); }
                ResolveLane(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveLane"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveSLane"); }
                ResolveSLane(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveSLane"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveNumber"); }
                ResolveNumber2(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveNumber"); }

                //if building is not following by "棟", then floor is follow  build, else is follow "棟"
                int floorIndex = AddressInfo.FindPart(result, "樓");
                // The floor keyword is searched as 樓, F, then f, the same order ResolveFloor uses,
                // so both see the same position.
                if (floorIndex == -1)
                {
                    floorIndex = AddressInfo.FindPart(result, "F");
                }
                if (floorIndex == -1)
                {
                    floorIndex = AddressInfo.FindPart(result, "f");
                }
                int sectionIndex = AddressInfo.FindPart(result, "棟");

                // Floor is resolved first only when both keywords are free and the floor keyword
                // comes first. Example: 樓 at 10 and 棟 at 14 resolve the floor first, so its text
                // is claimed and the building walk starts at 11. Otherwise, including when either
                // keyword is missing, the building goes first and bounds the floor's leftward
                // walk.
                if (floorIndex != -1 && sectionIndex != -1 && floorIndex < sectionIndex)
                {
                    if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveFloor"); }
                    ResolveFloor(result);
                    if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveFloor"); }

                    if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveBuild"); }
                    ResolveBuild2(result);
                    if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveBuild"); }
                }
                else
                {
                    if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveBuild"); }
                    ResolveBuild2(result);
                    if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveBuild"); }

                    if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveFloor"); }
                    ResolveFloor(result);
                    if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveFloor"); }
                }


                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveRoom"); }
                // Room follows floor, so its search starts after the floor's end.
                ResolveRoom(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveRoom"); }

                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.BeginCollect("ResolveOther"); }
                // Other runs last because it needs all other parts stored to see which text is
                // still uncovered.
                ResolveOther(result);
                if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ResolveOther"); }
            }
            catch (Exception ex)
            {
                // The raw input, before normalization, is written to standard output before the
                // exception propagates.
                Console.WriteLine(ByAddress);
                throw ex;
            }
            if (AddressInfo._TimeSpanCollectEnabled) { AddressInfo._TimeSpanCollector.EndCollect("ParseAddress"); }


            return result;
        }

        /// <summary>
        /// Tries every name from GetCityNames. For each name, the correction spellings from
        /// GetCityCorrectSuffixs are searched first. A match stores the spelling found as origin
        /// text and the canonical name as resolved content, flagged Corrected and City, with a
        /// range sized by the canonical name's length.
        /// </summary>
        private static AddressResolveResult ResolveCiry(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;

            foreach (var city in AddressUtilitys.GetCityNames())
            {
                int cityIndex = -1;
                string[] cityCorrectSuffixs = AddressUtilitys.GetCityCorrectSuffixs(city);
                if (cityCorrectSuffixs != null)
                {
                    foreach (var crrectSuffix in cityCorrectSuffixs)
                    {
                        // FindPart skips claimed text, so a city stored by the first round is not
                        // found again in the second.
                        cityIndex = AddressInfo.FindPart(ByAddressInfo, crrectSuffix);

                        if (!(cityIndex == -1))
                        {
                            resolveResult = AddressResolveResult.Corrected | AddressResolveResult.City;
                            AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.City, crrectSuffix, city, resolveResult, cityIndex, cityIndex + city.Length - 1);
                            ByAddressInfo.AddPartInfo(temp);
                            break;
                        }
                    }
                }

                // resolveResult is never reset between cities. Once any city has matched, the
                // canonical-name search is skipped for every later city, while correction
                // spellings are still tried for each.
                if (resolveResult == AddressResolveResult.None)
                {
                    cityIndex = AddressInfo.FindPart(ByAddressInfo, city);
                    if (!(cityIndex == -1))
                    {
                        resolveResult = AddressResolveResult.Resovled;
                        AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.City, city, city, resolveResult, cityIndex, cityIndex + city.Length - 1);
                        ByAddressInfo.AddPartInfo(temp);
                    }
                }
            }

            return resolveResult;
        }
        /// <summary>
        /// Picks area names with GetAreaNames for the City stored so far, or null when no City
        /// exists. Correction spellings are tried only when a city is known, and a spelling equal
        /// to the city name is skipped. The first match of either kind blocks any further Area in
        /// this call, so at most one Area is added per call.
        /// </summary>
        private static AddressResolveResult ResolveArea(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;

            try
            {
                string currentCity = null;
                if (ByAddressInfo.ResolvedPartInfos.ContainsKey(AddressPart.City))
                {
                    currentCity = ByAddressInfo.ResolvedPartInfos[AddressPart.City].ResolveContent;
                }
                foreach (var area in AddressUtilitys.GetAreaNames(currentCity))
                {
                    int areaIndex = -1;
                    if (!string.IsNullOrEmpty(currentCity))
                    {
                        List<string> correctSuffixs = AddressUtilitys.GetAreaCorrectSuffixs(currentCity, area);
                        if (correctSuffixs != null)
                        {
                            foreach (var correctSuffix in correctSuffixs)
                            {
                                if (currentCity.Equals(correctSuffix))
                                    continue;

                                areaIndex = AddressInfo.FindPart(ByAddressInfo, correctSuffix);

                                // The resolveResult test means a correction is accepted only while
                                // nothing has matched in this call.
                                if (!(areaIndex == -1) && resolveResult == AddressResolveResult.None)
                                {
                                    resolveResult = AddressResolveResult.Corrected | AddressResolveResult.Area;
                                    AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Area, correctSuffix, area, resolveResult, areaIndex, areaIndex + area.Length - 1);
                                    ByAddressInfo.AddPartInfo(temp);
                                    break;
                                }
                            }
                        }
                    }

                    if (resolveResult == AddressResolveResult.None)
                    {
                        // Canonical names are searched only when no correction matched, and the
                        // range is sized by the name's length.
                        areaIndex = AddressInfo.FindPart(ByAddressInfo, area);
                        if (!(areaIndex == -1))
                        {
                            resolveResult = AddressResolveResult.Resovled;
                            AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Area, area, area, resolveResult, areaIndex, areaIndex + area.Length - 1);
                            ByAddressInfo.AddPartInfo(temp);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return resolveResult;
        }

        /// <summary>
        /// Tries the fixed list of full names, then a bare 里. Only when neither matched and no
        /// Village is stored is a bare 村 tried, under the checks below. The first hit decides the
        /// village, and the text stored is the OriginAddress substring over the computed range.
        /// </summary>
        private static AddressResolveResult ResolveVillage(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            try
            {
                int StartIndex = 0;
                string vilageName = "哨船頭里";
                int VillageIndex = FindPart(ByAddressInfo, vilageName);
                // Each name is searched only while VillageIndex is still -1, so list order is
                // priority order.
                if (VillageIndex == -1) { vilageName = "拉芙蘭里"; VillageIndex = FindPart(ByAddressInfo, vilageName); }
                if (VillageIndex == -1) { vilageName = "達卡努瓦里"; VillageIndex = FindPart(ByAddressInfo, vilageName); }
                if (VillageIndex == -1) { vilageName = "南沙魯里"; VillageIndex = FindPart(ByAddressInfo, vilageName); }
                if (VillageIndex == -1) { vilageName = "石(石曹)里"; VillageIndex = FindPart(ByAddressInfo, vilageName); }
                if (VillageIndex == -1) { vilageName = "頭家東里"; VillageIndex = FindPart(ByAddressInfo, vilageName); }
                if (VillageIndex == -1) { vilageName = "烏樹林里"; VillageIndex = FindPart(ByAddressInfo, vilageName); }
                if (VillageIndex == -1) { vilageName = "鯉魚潭村"; VillageIndex = FindPart(ByAddressInfo, vilageName); }

                // A bare 里 is taken as the last character of a three-character name; the start is
                // set two positions left of it further down. Example: 里 at 7 gives the name at
                // 5-7.
                if (VillageIndex == -1) { vilageName = "里"; VillageIndex = FindPart(ByAddressInfo, vilageName); }

                //第一個條件在解析過程，村地名稱總是會出現在城市地名之前，若在之前無法判別，在其前面的字會被用來對加村地名稱；故當前一個部份的結尾碼比目前的"村"還小三碼，則把當前尋找的"村"辨識為不正確。
                //第二個條件，"村"若有"路"或"街"則則把當前尋找的"村"辨識為不正確。
                if (VillageIndex == -1 && !ByAddressInfo.ResolvedPartInfos.ContainsKey(AddressPart.Village))
                { 
                    vilageName = "村"; VillageIndex = FindPart(ByAddressInfo, vilageName);
                    // With no stored parts at all, a bare 村 skips both checks, and in the
                    // single-character branch further down its name starts at 0.
                    if (VillageIndex != -1 && ByAddressInfo.ResolvedPartInfos != null && ByAddressInfo.ResolvedPartInfos.Count > 0)
                    {
                        // With no resolved part ending before 村, the end is taken as -1. Accepting 村
                        // only when that end is exactly three characters earlier leaves a
                        // two-character name. Example: an area ending at 5 and 村 at 8 give a name
                        // at 6-8.
                        int maxEndIndex = ByAddressInfo.ResolvedPartInfos.Values.Where(x => x.EndIndex < VillageIndex).Select(x => x.EndIndex).DefaultIfEmpty(-1).Max();
                        if (maxEndIndex != (VillageIndex - 3))
                        {
                            VillageIndex = -1;
                        }
                        else
                        {
                            // The length test keeps the one-character lookahead inside the string
                            // when 村 is the last character.
                            if (ByAddressInfo.OriginAddress.Length - 1 > VillageIndex && (ByAddressInfo.OriginAddress.Substring(VillageIndex + 1, 1) == "路" || ByAddressInfo.OriginAddress.Substring(VillageIndex + 1, 1) == "街"))
                            {
                                VillageIndex = -1;
                            }
                        }
                    }
                }

                if (!(VillageIndex == -1))
                {
                    //如果定到的名詞是兩個字以上，則標記號材段起始位置，只有定到單字的里則往前兩個字，其它單字名詞則往左推算起始位置。
                    if (vilageName.Length > 1)
                    {
                        // A multi-character match spans from its position to its last character.
                        // Example: a four-character name at 3 gives 3-6.
                        StartIndex = VillageIndex;
                        VillageIndex = VillageIndex + vilageName.Length - 1;
                    }
                    else
                    {
                        if (vilageName.Equals("里"))
                        {
                            StartIndex = VillageIndex - 2;
                        }
                        else
                        {
                            // 因只辨識的單名詞"村"故當前面有被辨識為"城市"或"地區"則限制不能往前搜尋
                            StartIndex = 0;
                            // The base is City's end, replaced by Area's end when Area is stored,
                            // and the name starts one past it. Example: Area ending at 5 gives a
                            // start of 6. With neither stored the start stays 0, and a base of
                            // exactly 0 is not incremented.
                            if (ByAddressInfo.ResolvedPartInfos != null && ByAddressInfo.ResolvedPartInfos.Count > 0 && ByAddressInfo.ResolvedPartInfos.ContainsKey(AddressPart.City) )
                            {
                                StartIndex = ByAddressInfo._ResolvedPartInfos[AddressPart.City].EndIndex;
                            }
                            if (ByAddressInfo.ResolvedPartInfos != null && ByAddressInfo.ResolvedPartInfos.Count > 0 && ByAddressInfo._ResolvedPartInfos.ContainsKey(AddressPart.Area))
                            {
                                StartIndex = ByAddressInfo._ResolvedPartInfos[AddressPart.Area].EndIndex;
                            }
                            if (StartIndex > 0)
                                StartIndex++;
                        }
                    }
                    // Origin and resolved content are the same substring; no number conversion is
                    // applied to village names.
                    vilageName = ByAddressInfo.OriginAddress.Substring(StartIndex, VillageIndex - StartIndex + 1);

                    resolveResult = AddressResolveResult.Resovled;
                    AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Village, vilageName, vilageName, resolveResult, StartIndex, VillageIndex);
                    ByAddressInfo.AddPartInfo(temp);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return resolveResult;
        }

        /// <summary>
        /// Finds the first free 鄰 and takes the numeral run to its left from FindStartIndexByRight.
        /// The part is stored only when at least one character precedes 鄰 and the start is above 0,
        /// so a neighbor run beginning at position 0 is not stored. Its resolved content is
        /// ParseToNumber of the whole text, keyword included.
        /// </summary>
        private static AddressResolveResult ResolveNeighbor(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            try
            {
                int stratIndex = 0;
                string neighbor = "鄰";
                string alley = string.Empty;
                int neighborIndex = FindPart(ByAddressInfo, neighbor);
                if (!(neighborIndex == -1))
                {
                    stratIndex = FindStartIndexByRight(neighborIndex, ByAddressInfo);
                    if (!((neighborIndex - stratIndex <= 0) || (stratIndex == 0)))
                    {
                        neighbor = ByAddressInfo.OriginAddress.Substring(stratIndex, neighborIndex - stratIndex + 1);
                        resolveResult = AddressResolveResult.Resovled;
                        AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Neighbor, neighbor, AddressUtilitys.ParseToNumber(neighbor), resolveResult, stratIndex, neighborIndex);
                        ByAddressInfo.AddPartInfo(temp);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return resolveResult;
        }
        /// <summary>
        /// Road text runs up to 路 from the first uncovered position after the nearest part ending
        /// before it. Example: Village ending at 8 and 路 at 11 start the road at 9, giving 9-11.
        /// </summary>
        private static AddressResolveResult ResolveRoad(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            try
            {
                int StartIndex = 0;
                string road = "路";
                int PreEndIndex = 0;
                int matchCount = 0;
                int RoadIndex = FindPart(ByAddressInfo, road);
                if (!(RoadIndex == -1))
                {
                    if (ByAddressInfo.ResolvedPartInfos != null && ByAddressInfo.ResolvedPartInfos.Count > 0)
                    {
                        var query = from m in ByAddressInfo.ResolvedPartInfos.Values
                                    where m.EndIndex < RoadIndex
                                    select m;
                        if ((query).Any())
                        {
                            // One past the largest end among parts ending before 路. It stays 0
                            // when no such part exists.
                            PreEndIndex = (query).Max(x => x.EndIndex) + 1;
                        }
                    }
                    
                    // Scans for the first position no stored part covers. With no parts stored
                    // every position qualifies, so the start is PreEndIndex, which is then 0. If
                    // every position is covered, StartIndex stays 0.
                    for (int i = PreEndIndex; i < RoadIndex; i++)
                    {
                        matchCount = 0;
                        foreach (var item in ByAddressInfo.ResolvedPartInfos)
                        {
                            if (!(item.Value.RangeOf(i)))
                            {
                                matchCount++;
                            }
                        }
                        if (matchCount == ByAddressInfo.ResolvedPartInfos.Count)
                        {
                            StartIndex = i;
                            break;
                        }
                    }
                    // Stored only when a start above 0 was found or no part is stored at all. When
                    // parts are stored, a road starting at 0 is not stored.
                    if (StartIndex > 0 ||(ByAddressInfo.ResolvedPartInfos == null || ByAddressInfo.ResolvedPartInfos.Count == 0))
                    {
                        int subFindStartIndex = 0;
                        string subFindKeyString = "段";
                        int subFindEndIndex = AddressInfo.FindPart(ByAddressInfo, subFindKeyString);
                        // A free 段 after 路 extends the road: the text between them goes through
                        // ParseToChineseNumber into the resolved content, the raw text goes into
                        // the origin, and the range ends at 段. Example: 路 at 11 and 段 at 13 give
                        // an origin slice of 12-13 and EndIndex 13. When 段 directly follows 路, '段'
                        // is appended unconverted.
                        if (subFindEndIndex != -1 && subFindEndIndex > RoadIndex) {
                            subFindStartIndex = RoadIndex + 1;
                            if (subFindEndIndex > subFindStartIndex)
                            {
                                subFindKeyString = ByAddressInfo.OriginAddress.Substring(subFindStartIndex, subFindEndIndex - subFindStartIndex + 1);
                                subFindKeyString = AddressUtilitys.ParseToChineseNumber(subFindKeyString);
                            }
                        }
                        else
                        {
                            // Zero means 'no section' in the conditional expressions below, so a 段
                            // before 路 is ignored.
                            subFindEndIndex = 0;
                        }

                        road = ByAddressInfo.OriginAddress.Substring(StartIndex, RoadIndex - StartIndex + 1);
                        resolveResult = AddressResolveResult.Resovled;
                        AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Road, road + ((subFindEndIndex > 0) ? ByAddressInfo.OriginAddress.Substring(subFindStartIndex, subFindEndIndex - subFindStartIndex + 1) : null), road + ((subFindEndIndex > 0) ? subFindKeyString : null), resolveResult, StartIndex, (subFindEndIndex > 0)? subFindEndIndex : RoadIndex);
                        ByAddressInfo.AddPartInfo(temp);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return resolveResult;
        }
        /// <summary>
        /// Works like ResolveRoad with 街, but runs the street text itself through
        /// ParseToChineseNumber and applies its own rule for when to store.
        /// </summary>
        private static AddressResolveResult ResolveStreet(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            try
            {
                int StartIndex = 0;
                string street = "街";
                int preEndIndex = 0;
                int matchCount = 0;
                int StreetIndex = FindPart(ByAddressInfo, street);
                if (!(StreetIndex == -1))
                {
                    if (ByAddressInfo.ResolvedPartInfos != null && ByAddressInfo.ResolvedPartInfos.Count > 0)
                    {
                        var query = from m in ByAddressInfo.ResolvedPartInfos.Values
                                    where m.EndIndex < StreetIndex
                                    select m;
                        if ((query).Any())
                        {
                            // One past the largest end among parts ending before 街. It stays 0
                            // when none does.
                            preEndIndex = (query).Max(x => x.EndIndex) + 1;
                        }
                    }
                    for (int i = preEndIndex; i < StreetIndex; i++)
                    {
                        matchCount = 0;
                        foreach (var item in ByAddressInfo.ResolvedPartInfos)
                        {
                            if (!(item.Value.RangeOf(i)))
                            {
                                matchCount++;
                            }
                        }
                        if (matchCount == ByAddressInfo.ResolvedPartInfos.Count)
                        {
                            StartIndex = i;
                            break;
                        }
                    }
                    // The condition reduces to: store when StartIndex is 0, or when StartIndex is
                    // above 0 and at least one of City, Area, Village or Neighbor is stored.
                    // Example: street text starting at 4 with only a Road stored is not stored.
                    if (!((!ByAddressInfo.ResolvedPartInfos.ContainsKey(AddressPart.City) && !ByAddressInfo.ResolvedPartInfos.ContainsKey(AddressPart.Area) && !ByAddressInfo.ResolvedPartInfos.ContainsKey(AddressPart.Village) && !ByAddressInfo.ResolvedPartInfos.ContainsKey(AddressPart.Neighbor)) || StartIndex <= 0) || StartIndex == 0)
                    {
                        int subFindStartIndex = 0;
                        string subFindKeyString = "段";
                        // Any free 段 is used here. Unless it lies at least two positions after 街,
                        // subFindKeyString stays '段' and is appended unconverted.
                        int subFindEndIndex = AddressInfo.FindPart(ByAddressInfo, subFindKeyString);
                        if (!(subFindEndIndex == -1)) {
                            subFindStartIndex = StreetIndex + 1;
                            if (subFindEndIndex > subFindStartIndex)
                            {
                                subFindKeyString = ByAddressInfo.OriginAddress.Substring(subFindStartIndex, subFindEndIndex - subFindStartIndex + 1);
                                subFindKeyString = AddressUtilitys.ParseToChineseNumber(subFindKeyString);
                            }
                        }

                        street = ByAddressInfo.OriginAddress.Substring(StartIndex, StreetIndex - StartIndex + 1);
                        resolveResult = AddressResolveResult.Resovled;
                        // The resolved content is the converted street text plus the section text.
                        // The range ends at 段 when a 段 was found at a position above 0.
                        AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Street, street, AddressUtilitys.ParseToChineseNumber(street) + ((subFindEndIndex > 0) ? subFindKeyString : null), resolveResult, StartIndex, (subFindEndIndex > 0) ? subFindEndIndex : StreetIndex);
                        ByAddressInfo.AddPartInfo(temp);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return resolveResult;
        }
        /// <summary>
        /// Claims a 村 that ResolveVillage did not take; FindPart skips a 村 already inside the
        /// Village, so this looks at the first free one. The text runs up to 村 from the first
        /// uncovered position after the nearest preceding part, and is converted with
        /// ParseToChineseNumber.
        /// </summary>
        private static AddressResolveResult ResolveHamlet(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            try
            {
                int StartIndex = 0;
                string Hamlet = "村";
                int preEndIndex = 0;
                int matchCount = 0;
                int HamletIndex = FindPart(ByAddressInfo, Hamlet);
                if (!(HamletIndex == -1))
                {
                    // When parts exist but none ends before 村, the search starts at 0.
                    if (ByAddressInfo.ResolvedPartInfos != null && ByAddressInfo.ResolvedPartInfos.Count > 0)
                        preEndIndex = (from m in ByAddressInfo.ResolvedPartInfos.Values
                                       where m.EndIndex < HamletIndex
                                       select m.EndIndex).DefaultIfEmpty(-1).Max() + 1;
                    for (int i = preEndIndex; i < HamletIndex; i++)
                    {
                        matchCount = 0;
                        foreach (var item in ByAddressInfo.ResolvedPartInfos)
                        {
                            if (!(item.Value.RangeOf(i)))
                            {
                                matchCount++;
                            }
                        }
                        if (matchCount == ByAddressInfo.ResolvedPartInfos.Count)
                        {
                            StartIndex = i;
                            break;
                        }
                    }
                    // Stored only with a start above 0, so hamlet text starting at position 0 is
                    // not stored.
                    if (StartIndex > 0)
                    {
                        Hamlet = ByAddressInfo.OriginAddress.Substring(StartIndex, HamletIndex - StartIndex + 1);
                        resolveResult = AddressResolveResult.Resovled;
                        AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Hamlet, Hamlet, AddressUtilitys.ParseToChineseNumber(Hamlet), resolveResult, StartIndex, HamletIndex);
                        ByAddressInfo.AddPartInfo(temp);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return resolveResult;
        }

        /// <summary>
        /// Building step without the 樓 check of ResolveBuild2. It stores the text from the first
        /// free position after the nearest preceding part up to the first free 棟, converted with
        /// ParseToChineseNumber.
        /// </summary>
        private static AddressResolveResult ResolveBuild(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            try
            {
                int StartIndex = 0;
                string keyString = "棟";
                int matchCount = 0;
                int SectionIndex = AddressInfo.FindPart(ByAddressInfo, keyString);
                if (!(SectionIndex == -1))
                {
                    // On the first iteration i jumps past the nearest part ending before 棟, and
                    // the loop continues upward from there to the first position no part covers.
                    for (int i = 0; i < SectionIndex; i++)
                    {
                        matchCount = 0;
                        if (i == 0)
                            i = ByAddressInfo.ResolvedPartInfos.Values.Where(x => x.EndIndex < SectionIndex).Max(x => x.EndIndex) + 1;
                        foreach (var item in ByAddressInfo.ResolvedPartInfos)
                        {
                            if (!(item.Value.RangeOf(i)))
                            {
                                matchCount++;
                            }
                        }
                        if (matchCount == ByAddressInfo.ResolvedPartInfos.Count)
                        {
                            StartIndex = i;
                            break;
                        }
                    }

                    keyString = ByAddressInfo.OriginAddress.Substring(StartIndex, SectionIndex - StartIndex + 1);
                    resolveResult = AddressResolveResult.Resovled;
                    AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Build, keyString, AddressUtilitys.ParseToChineseNumber(keyString), resolveResult, StartIndex, SectionIndex);
                    ByAddressInfo.AddPartInfo(temp);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return resolveResult;
        }
        /// <summary>
        /// Building text runs up to the first free 棟, starting at the first uncovered position
        /// after the nearest part ending before it. Its resolved content is ParseToChineseNumber of
        /// that text.
        /// </summary>
        private static AddressResolveResult ResolveBuild2(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            try
            {
                int StartIndex = 0;
                string keyString = "棟";
                string floorSeperateKey = "樓";
                int matchCount = 0;
                int SectionIndex = AddressInfo.FindPart(ByAddressInfo, keyString);
                if (!(SectionIndex == -1))
                {
                    for (int i = 0; i < SectionIndex; i++)
                    {
                        matchCount = 0;
                        if (i == 0)
                        {
                            // On the first iteration the loop jumps to just past the nearest
                            // preceding part. With no part ending before 棟, it stays at 0.
                            i = ByAddressInfo.ResolvedPartInfos.Values.Where(x => x.EndIndex < SectionIndex).Select(x => x.EndIndex).DefaultIfEmpty(-1).Max() + 1;
                        }
                        
                        foreach (var item in ByAddressInfo.ResolvedPartInfos)
                        {
                            if (!(item.Value.RangeOf(i)))
                            {
                                matchCount++;
                            }
                        }
                        // A position is free only when RangeOf is false for every stored part. If
                        // no free position is found, StartIndex stays 0 and the text runs from the
                        // start of the address.
                        if (matchCount == ByAddressInfo.ResolvedPartInfos.Count)
                        {
                            StartIndex = i;
                            break;
                        }
                    }

                    keyString = ByAddressInfo.OriginAddress.Substring(StartIndex, SectionIndex - StartIndex + 1);

                    //處理 XXX棟第OO樓 與 XXX棟O樓 的問題
                    int pos = keyString.IndexOf(floorSeperateKey);
                    // Text containing 樓 stores nothing and leaves the result None; only text
                    // without 樓 becomes a Build part.
                    if (pos > -1)
                    {
                        string str = null;
                        if (StartIndex > pos)
                        {
                            str = keyString.Substring(0, pos);
                        }
                        else
                        {
                            str = keyString.Substring(0, pos + 1);
                        }
                    }
                    else
                    {
                        resolveResult = AddressResolveResult.Resovled;
                        AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Build, keyString, AddressUtilitys.ParseToChineseNumber(keyString), resolveResult, StartIndex, SectionIndex);
                        ByAddressInfo.AddPartInfo(temp);
                    }
                   
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return resolveResult;
        }

        /// <summary>
        /// Flags that tell RecognizeNumericByRight what to do when a free character breaks the run:
        /// bit 0 skips it, bit 1 stops the scan, and with bit 2 only a change of numeral class
        /// counts as a break. Without bit 2, every free character outside the ignore list counts as
        /// a break. OriginContent equals all three bits, and only that exact combination turns a
        /// stop into an Empty result.
        /// </summary>
        [Flags]
        private enum NumericRecognizeCondition
        {
            None = 0,
            IgnoreWithNonNumeric = (1 << 0),
            TerminateWithNonNumeric = (1 << 1),
            TerminateWithNonNumericOrigin = IgnoreWithNonNumeric | TerminateWithNonNumeric | (1 << 2),
            IdenticalNumericType = (1 << 2),
            IdenticalNumericTypeIgnore = IgnoreWithNonNumeric | IdenticalNumericType,
            IdenticalNumericTypeTerminate = TerminateWithNonNumeric | IdenticalNumericType,
            OriginContent = TerminateWithNonNumericOrigin
        }
        /// <summary>
        /// Numeral classes: characters int.TryParse accepts, entries of
        /// AddressUtilitys.ChineseNumbers plus 零, 十, 千, 萬 and in some checks 百, and entries of
        /// AddressUtilitys.FullWidthNumbers.
        /// </summary>
        private enum NumericType
        {
            Unknow = 0,
            Number = 1,
            FullWidthNumber = 2,
            ChineseNumber = 3
        }
        /// <summary>
        /// Result of a leftward numeral scan, where -1 positions and null content mean nothing was
        /// found. Empty returns a fresh instance whose HasResult is false. Every other result has a
        /// StartIndex of at least 0, so HasResult is true for it.
        /// </summary>
        private class NumericRecognizeResult
        {
            public NumericRecognizeResult() {
                this.StartIndex = -1;
                this.EndIndex = -1;
            }

            public int StartIndex { get; set; }
            public int EndIndex { get; set; }
            public string RecognizeContent { get; set; }
            public bool HasResult {
                get {
                    if (this.StartIndex != -1) { return true; }
                    if (this.EndIndex != -1) { return true; }
                    if (!string.IsNullOrEmpty(this.RecognizeContent)) { return true; }
                    return false;
                }
            }
            static public NumericRecognizeResult Empty
            {
                get {
                    return new NumericRecognizeResult();
                }
            }
        }
        
        /// <summary>
        /// Passes no ignore words, so every free character is classified.
        /// </summary>
        private static NumericRecognizeResult RecognizeNumericByRight(int ByEndIndex, AddressInfo ByAddressInfo, NumericRecognizeCondition ByCondition)
        {
            return RecognizeNumericByRight(ByEndIndex, ByAddressInfo, ByCondition, null);
        }
        /// <summary>
        /// Walks left from just before ByEndIndex, stopping above the end of the nearest part
        /// ending before it. Free characters are collected into numberContent, and startIndex
        /// tracks the leftmost classified position. RecognizeContent holds the characters in
        /// right-to-left order; the callers here read only StartIndex.
        /// </summary>
        private static NumericRecognizeResult RecognizeNumericByRight(int ByEndIndex, AddressInfo ByAddressInfo, NumericRecognizeCondition ByCondition, string[] ByIgnorePartWords)
        {
            StringBuilder numberContent = new StringBuilder();
            NumericType currentType = NumericType.Unknow;
            NumericType correct = NumericType.Unknow;
            int startIndex = 0;
            int preEndIndex = 0;
            bool isPart = false;
            if (ByAddressInfo.ResolvedPartInfos != null && ByAddressInfo.ResolvedPartInfos.Values.Count > 0)
            {
                var query = from m in ByAddressInfo.ResolvedPartInfos.Values
                            where m.EndIndex < ByEndIndex
                            select m;
                if ((query).Any())
                {
                    preEndIndex = (query).Max(x => x.EndIndex);
                }
            }
            else
            {
                // -1 lets the walk reach position 0 when no part is stored. With parts stored but
                // none ending before ByEndIndex, the bound stays 0 and position 0 is never
                // examined.
                preEndIndex = -1;
            }
            isPart = false;
            for (int i = ByEndIndex - 1; i > preEndIndex; i--)
            {
                currentType = NumericType.Unknow;
                isPart = false;
                foreach (var item in ByAddressInfo.ResolvedPartInfos)
                {
                    if (item.Value.RangeOf(i))
                    {
                        isPart = true;
                        break;
                    }
                }
                if (!isPart)
                {
                    string word = ByAddressInfo.OriginAddress.Substring(i, 1);
                    if(ByIgnorePartWords != null)
                    {
                        // Ignore words are appended and skipped before classification, and
                        // startIndex and correct are not updated for them. An ignore word at the
                        // left edge is therefore collected into the content but left out of
                        // StartIndex.
                        if (Array.IndexOf(ByIgnorePartWords, word) != -1)
                        {
                            numberContent.Append(word);
                            continue;
                        }
                    }
                    int value = 0;
                    // Checks run in this order and later ones override, so a character in both the
                    // Chinese and the full-width lists counts as full-width. A non-numeral keeps
                    // Unknow.
                    if (int.TryParse(word, out value)) { currentType = NumericType.Number; }
                    if (AddressUtilitys.ChineseNumbers.Contains(word) || word == "零" || word == "百" || word == "十" || word == "千" || word == "萬") { currentType = NumericType.ChineseNumber; }
                    if (AddressUtilitys.FullWidthNumbers.Contains(word)) { currentType = NumericType.FullWidthNumber; }
                    try
                    {
                        // With bit 2 set, only a change from the previous character's class counts
                        // as a break, and the first character, while correct is still Unknow,
                        // never does. Example with IdenticalNumericTypeTerminate: Road ending at
                        // 2, then 'A12號' from 3. The 2 and 1 are taken, 'A' is a class change, and
                        // the scan returns StartIndex 4.
                        if ((ByCondition & NumericRecognizeCondition.IdenticalNumericType) == NumericRecognizeCondition.IdenticalNumericType)
                        {
                            if (currentType != correct && correct != NumericType.Unknow)
                            {
                                if ((ByCondition & NumericRecognizeCondition.TerminateWithNonNumeric) == NumericRecognizeCondition.TerminateWithNonNumeric)
                                {
                                    if ((ByCondition & NumericRecognizeCondition.OriginContent) == NumericRecognizeCondition.OriginContent)
                                        return NumericRecognizeResult.Empty;
                                    
                                    // The returned start is one right of the breaking character,
                                    // with the content collected so far.
                                    return  new NumericRecognizeResult() { StartIndex = (i + 1), EndIndex = ByEndIndex, RecognizeContent = numberContent.ToString() };
                                }
                                // Skipping still runs the finally block, so startIndex moves to
                                // the skipped character and correct takes its class.
                                if ((ByCondition & NumericRecognizeCondition.IgnoreWithNonNumeric) == NumericRecognizeCondition.IgnoreWithNonNumeric)
                                    continue;
                            }
                        }
                        else
                        {
                            // Without bit 2, every free non-ignored character counts as a break,
                            // numeral or not, so with bit 1 the scan stops at the first such
                            // character.
                            if ((ByCondition & NumericRecognizeCondition.TerminateWithNonNumeric) == NumericRecognizeCondition.TerminateWithNonNumeric)
                            {
                                if ((ByCondition & NumericRecognizeCondition.OriginContent) == NumericRecognizeCondition.OriginContent)
                                    return NumericRecognizeResult.Empty;

                                return new NumericRecognizeResult() { StartIndex = (i + 1), EndIndex = ByEndIndex, RecognizeContent = numberContent.ToString() };
                            }
                            if ((ByCondition & NumericRecognizeCondition.IgnoreWithNonNumeric) == NumericRecognizeCondition.IgnoreWithNonNumeric)
                                continue;
                        }
                        numberContent.Append(word);
                    }
                    finally
                    {
                        // Runs on every exit from the try, including continue, so startIndex and
                        // correct follow the last classified character even when it was skipped.
                        startIndex = i;
                        correct = currentType;
                    }
                }
                else
                {
                    // Claimed positions are stepped over until a free character has set startIndex
                    // above 0; after that, the first claimed position ends the scan.
                    if (startIndex > 0)
                        break;
                }
            }

            // startIndex stays 0 when nothing was classified, so the result then starts at
            // position 0.
            return new NumericRecognizeResult() { StartIndex = startIndex, EndIndex = ByEndIndex, RecognizeContent = numberContent.ToString() };
        }

        /// <summary>
        /// The default condition skips characters whose numeral class differs from the previous one
        /// instead of stopping.
        /// </summary>
        private static AddressResolveResult ResolveAlley2(AddressInfo ByAddressInfo) { return ResolveAlley2(ByAddressInfo, NumericRecognizeCondition.IdenticalNumericTypeIgnore); }
        private static AddressResolveResult ResolveAlley2(AddressInfo ByAddressInfo, NumericRecognizeCondition ByCondition)
        {
            AddressResolveResult result = AddressResolveResult.None;
            try
            {
                int startIndex = 0;
                string part = "";
                string alleyKeyString = "巷";
                string alley = string.Empty;

                // Finds the first free 巷. Its number text starts where RecognizeNumericByRight
                // says, and 之 and both dash forms are allowed inside, as in '12之3巷' or '12-3巷'.
                int alleyIndex = AddressInfo.FindPart(ByAddressInfo, alleyKeyString);
                if (!(alleyIndex == -1))
                {
                    NumericRecognizeResult preRecognizeResult = RecognizeNumericByRight(alleyIndex, ByAddressInfo, ByCondition, new string[] { "之", "-", "－" });
                    if (preRecognizeResult.HasResult) {
                        startIndex = preRecognizeResult.StartIndex;
                    }
                    else
                    {
                        // Fallback for an Empty scan result: the start is one past the nearest
                        // part ending before 巷, or 0.
                        if (ByAddressInfo.ResolvedPartInfos != null && ByAddressInfo.ResolvedPartInfos.Count > 0)
                        {
                            var query = from m in ByAddressInfo.ResolvedPartInfos.Values
                                        where m.EndIndex < alleyIndex
                                        select m;
                            if ((query).Any())
                            {
                                startIndex = (query).Max(x => x.EndIndex) + 1;
                            }
                            else
                            {
                                startIndex = 0;
                            }
                        }
                    }
                    // Needs at least one character before 巷. The origin text keeps 巷 and the
                    // resolved text drops it, both turn dashes into 之, and the resolved content is
                    // ParseToNumberByAllNumber of the number plus '巷'. Example: '12-3巷' stores
                    // origin '12之3巷' and converts '12之3'.
                    if (alleyIndex - startIndex > 0)
                    {
                        part = ByAddressInfo.OriginAddress.Substring(startIndex, alleyIndex - startIndex + 1);
                        string resolveContent = ByAddressInfo.OriginAddress.Substring(startIndex, alleyIndex - startIndex);
                        if (!(part.IndexOf("-") == -1)) { part = part.Replace("-", "之"); resolveContent = resolveContent.Replace("-", "之"); }
                        if (!(part.IndexOf("－") == -1)) { part = part.Replace("－", "之"); resolveContent = resolveContent.Replace("－", "之"); }
                        string extendAlley = AddressUtilitys.ParseToNumberByAllNumber(resolveContent) + "巷";
                        result = AddressResolveResult.Resovled;
                        AddressPartInfo info = new AddressPartInfo(ByAddressInfo, AddressPart.Alley, part, extendAlley, result, startIndex, alleyIndex);
                        ByAddressInfo.AddPartInfo(info);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Alley step driven by FindStartIndexByRight. The leftward numeral walk is used only when
        /// the character just before 巷 parses as an int. Otherwise, or when that walk gives 0, the
        /// start is the first free position after the nearest part ending before 巷.
        /// </summary>
        private static AddressResolveResult ResolveAlley(AddressInfo ByAddressInfo)
        {
            AddressResolveResult result = AddressResolveResult.None;
            int startIndex = 0;
            string part = "";
            string alleyKeyString = "巷";
            string alley = string.Empty;
            int preEndIndex = 0;
            int matchCount = 0;
            int alleyIndex = AddressInfo.FindPart(ByAddressInfo, alleyKeyString);
            if (!(alleyIndex == -1))
            {
                int value;
                string word = ByAddressInfo.OriginAddress.Substring(alleyIndex - 1, 1);
                if (int.TryParse(word, out value))
                {
                    startIndex = FindStartIndexByRight(alleyIndex, ByAddressInfo);
                }
                if (startIndex == 0)
                {
                    if (ByAddressInfo.ResolvedPartInfos != null && ByAddressInfo.ResolvedPartInfos.Count > 0)
                    {
                        var query = from m in ByAddressInfo.ResolvedPartInfos.Values
                                    where m.EndIndex < alleyIndex
                                    select m;
                        if ((query).Any())
                        {
                            preEndIndex = (query).Max(x => x.EndIndex) + 1;
                        }
                        for (int i = preEndIndex; i < alleyIndex; i++)
                        {
                            matchCount = 0;
                            foreach (var item in ByAddressInfo.ResolvedPartInfos)
                            {
                                if (!(item.Value.RangeOf(i)))
                                {
                                    matchCount++;
                                }
                            }
                            if (matchCount == ByAddressInfo.ResolvedPartInfos.Count)
                            {
                                // The loop does not break, so this guard keeps the first free
                                // position found.
                                if (startIndex == 0)
                                {
                                    startIndex = i;
                                }
                            }
                        }
                    }
                }
                // Stored when at least one character precedes 巷. Unlike ResolveAlley2, this step
                // leaves dashes unchanged.
                if (alleyIndex - startIndex > 0)
                {
                    part = ByAddressInfo.OriginAddress.Substring(startIndex, alleyIndex - startIndex + 1);
                    string resolveContent = ByAddressInfo.OriginAddress.Substring(startIndex, alleyIndex - startIndex);
                    string extendAlley = AddressUtilitys.ParseToNumberByAllNumber(resolveContent) + "巷";
                    result = AddressResolveResult.Resovled;
                    AddressPartInfo info = new AddressPartInfo(ByAddressInfo, AddressPart.Alley, part, extendAlley, result, startIndex, alleyIndex);
                    ByAddressInfo.AddPartInfo(info);
                }
            }

            return result;
        }
        /// <summary>
        /// Lane text is the numeral run FindStartIndexByRight finds left of the first free 弄,
        /// keyword included, with ParseToNumber as its resolved content. It is stored only when the
        /// run has a character and does not start at 0.
        /// </summary>
        private static AddressResolveResult ResolveLane(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            int StartIndex = 0;
            string Lane = "弄";
            string alley = string.Empty;
            int LaneIndex = FindPart(ByAddressInfo, Lane);
            if (!(LaneIndex == -1))
            {
                StartIndex = FindStartIndexByRight(LaneIndex, ByAddressInfo);
                if (!((LaneIndex - StartIndex <= 0) || (StartIndex == 0)))
                {
                    Lane = ByAddressInfo.OriginAddress.Substring(StartIndex, LaneIndex - StartIndex + 1);
                    resolveResult = AddressResolveResult.Resovled;
                    AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Lane, Lane, AddressUtilitys.ParseToNumber(Lane), resolveResult, StartIndex, LaneIndex);
                    ByAddressInfo.AddPartInfo(temp);
                }
            }
            return resolveResult;
        }
        /// <summary>
        /// Same rule as ResolveLane, for the keyword 衖.
        /// </summary>
        private static AddressResolveResult ResolveSLane(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            int StartIndex = 0;
            string SLane = "衖";
            string alley = string.Empty;
            int SLaneIndex = FindPart(ByAddressInfo, SLane);
            if (!(SLaneIndex == -1))
            {
                StartIndex = FindStartIndexByRight(SLaneIndex, ByAddressInfo);
                if (!((SLaneIndex - StartIndex <= 0) || (StartIndex == 0)))
                {
                    SLane = ByAddressInfo.OriginAddress.Substring(StartIndex, SLaneIndex - StartIndex + 1);
                    resolveResult = AddressResolveResult.Resovled;
                    AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.SLane, SLane, AddressUtilitys.ParseToNumber(SLane), resolveResult, StartIndex, SLaneIndex);
                    ByAddressInfo.AddPartInfo(temp);
                }
            }
            return resolveResult;
        }
        /// <summary>
        /// Number step that takes its start only from FindStartIndexByRight. ResolveNumber2 below
        /// adds a RecognizeNumericByRight scan first and otherwise follows the same steps.
        /// </summary>
        private static AddressResolveResult ResolveNumber(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            int StartIndex = 0;
            string Number = "號";
            int NumberIndex = FindPart(ByAddressInfo, Number);
            if (!(NumberIndex == -1))
            {
                StartIndex = FindStartIndexByRight(NumberIndex, ByAddressInfo);
                if (!(StartIndex < 0))
                {
                    int WeaveIndex = 0;
                    string keyWeave = "之";
                    int floorStartIndex = 0;
                    WeaveIndex = FindPart(ByAddressInfo, keyWeave);
                    int BuildIndex = 0;
                    // BuildIndex holds the first free floor keyword, searched as 樓, f, then F.
                    BuildIndex = FindPart(ByAddressInfo, "樓");
                    if (BuildIndex == -1) { BuildIndex = FindPart(ByAddressInfo, "f"); }
                    if (BuildIndex == -1) { BuildIndex = FindPart(ByAddressInfo, "F"); }
                    if (WeaveIndex == -1) { WeaveIndex = FindPart(ByAddressInfo, "-"); }
                    if (WeaveIndex == -1) { WeaveIndex = FindPart(ByAddressInfo, "－"); }
                    // A 之 or dash after 號 is read as a number suffix only when no free floor
                    // keyword exists. The number's range then extends to the last numeral found
                    // right of the suffix mark. Example: in '5號之2', with 號 at 1, NumberIndex
                    // becomes 3 and the text is '5號之2'.
                    if (WeaveIndex != -1 && WeaveIndex > NumberIndex && BuildIndex == -1)
                    {
                        floorStartIndex = FindStartIndexByLeft(WeaveIndex, ByAddressInfo);
                        if (floorStartIndex > WeaveIndex)
                        {
                            keyWeave = ByAddressInfo.OriginAddress.Substring(WeaveIndex, floorStartIndex - WeaveIndex + 1);
                            keyWeave = AddressUtilitys.ParseToNumber(keyWeave.Replace('-', '之').Replace('－', '之'));
                            NumberIndex = floorStartIndex;
                        }
                    }

                    Number = ByAddressInfo.OriginAddress.Substring(StartIndex, NumberIndex - StartIndex + 1);
                    string number = Number.Replace('-', '之').Replace('－', '之').Replace("一", "一");

                    string number2 = AddressUtilitys.ParseToNumber(number);
                    // Text with 之 is converted piece by piece and rejoined with 之. Only the first
                    // two pieces are kept, so text after a second 之 is dropped.
                    if (!(number.IndexOf("之") == -1))
                    {
                        number2 = null;
                        string[] sNumbers = number.Split('之');
                        number2 = number2 + AddressUtilitys.ParseToNumber(sNumbers[0]) + "之" + AddressUtilitys.ParseToNumber(sNumbers[1]);
                    }


                    resolveResult = AddressResolveResult.Resovled;
                    AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Number, Number, number2, resolveResult, StartIndex, NumberIndex);
                    ByAddressInfo.AddPartInfo(temp);
                }
            }

            return resolveResult;
        }
        /// <summary>
        /// The floor keyword is the first free 樓, else F, else f, and the numeral run to its left
        /// comes from FindStartIndexByRight. A 之 or dash after the keyword starts a suffix whose
        /// numeral run FindStartIndexByLeft finds, and the stored range then ends at the suffix's
        /// last numeral.
        /// </summary>
        private static AddressResolveResult ResolveFloor(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            int StartIndex = 0;
            string Floor = "樓";
            int FloorIndex = FindPart(ByAddressInfo, Floor);
            if (FloorIndex == -1) { FloorIndex = FindPart(ByAddressInfo, "F"); }
            if (FloorIndex == -1) { FloorIndex = FindPart(ByAddressInfo, "f"); }
            if (!(FloorIndex == -1))
            {
                StartIndex = FindStartIndexByRight(FloorIndex, ByAddressInfo);

                {
                    int WeaveIndex = 0;
                    string keyWeave = "之";
                    int floorStartIndex = 0;
                    WeaveIndex = FindPart(ByAddressInfo, keyWeave);
                    if (WeaveIndex == -1) { WeaveIndex = FindPart(ByAddressInfo, "-"); }
                    if (WeaveIndex == -1) { WeaveIndex = FindPart(ByAddressInfo, "－"); }
                    // Any free 之 is searched first, then the dash forms, so a 之 before the keyword
                    // hides a dash after it.
                    if (WeaveIndex != -1 && WeaveIndex > FloorIndex)
                    {
                        floorStartIndex = FindStartIndexByLeft(WeaveIndex, ByAddressInfo);
                        if (floorStartIndex > WeaveIndex)
                        {
                            keyWeave = ByAddressInfo.OriginAddress.Substring(WeaveIndex, floorStartIndex - WeaveIndex + 1);
                            keyWeave = AddressUtilitys.ParseToNumber(keyWeave.Replace('-', '之').Replace('－', '之'));
                        }
                    }
                    // Stored only with at least one character before the keyword and a start other
                    // than 0.
                    if (FloorIndex - StartIndex > 0 && StartIndex != 0)
                    {
                        Floor = ByAddressInfo.OriginAddress.Substring(StartIndex, FloorIndex - StartIndex + 1);

                        // F, f and dashes are unified to 樓 and 之 before conversion, and the
                        // converted suffix is appended when one was found. Example: text '3F'
                        // becomes '3樓'.
                        string floorValue = Floor.Replace('F', '樓').Replace('f', '樓').Replace('-', '之').Replace('－', '之') + ((floorStartIndex > 0) ? keyWeave : string.Empty);
                        string floorValue2 = floorValue;
                        // Without a suffix, a 之 can only come from inside the walked text, because
                        // FindStartIndexByRight steps over 之 and dashes. Example: '2-3F' following
                        // a stored part becomes '2之3樓', which the else branch further down
                        // rebuilds as ParseToNumber('2') + '樓之' + ParseToNumber('3樓'), with 樓
                        // blanked and the ends trimmed.
                        if (floorStartIndex == 0)
                        {
                            if (!(floorValue.IndexOf("之") == -1))
                            {
                                // For text beginning with 之, finds the run of characters sharing
                                // the class of the character after 之. The head up to that run's
                                // end and the remainder are converted separately, and the
                                // remainder is put in front of the head. When the remainder
                                // converts to a bare 之 or 樓, head and remainder are joined in
                                // order only if the head also converts to one of them; otherwise
                                // the value stays as built. Example: '之12樓' splits into '之12' and
                                // '樓'.
                                if (floorValue.IndexOf("之") == 0 && floorValue.Length > 2)
                                {
                                    var c_NumericType = NumericType.Unknow;
                                    c_NumericType = GetNumericType(floorValue[1]);
                                    int cIndex = 0;
                                    for (int ix = 1; ix < floorValue.Length; ix++)
                                    {
                                        if (c_NumericType == GetNumericType(floorValue[ix]))
                                        {
                                            cIndex = ix;
                                        }
                                        else
                                        { break; }
                                    }
                                    if (cIndex > 0)
                                    {
                                        string vA1 = AddressUtilitys.ParseToNumber(floorValue.Substring(0, cIndex+1));
                                        string vA2 = floorValue.Substring(cIndex + 1, floorValue.Length - (cIndex + 1));
                                        string vA3 = AddressUtilitys.ParseToNumber(vA2);

                                        if (vA3.Equals("之") || vA3.Equals("樓"))
                                        {
                                            if (vA1.Equals("之") || vA1.Equals("樓"))
                                            {
                                                floorValue2 = vA1 + vA3;
                                            }
                                        }
                                        else
                                        {
                                            floorValue2 = vA3 + vA1;
                                        }
                                        floorValue2 = floorValue2.Replace('.', ' ');
                                        floorValue2 = floorValue2.Trim();
                                    }
                                }
                                else
                                {
                                    floorValue2 = null;
                                    string[] sNumbers = floorValue.Split('之');
                                    // Splits on 之 and uses only the first two pieces. Replacing 樓
                                    // with a space lets Trim remove a trailing 樓 from the second
                                    // piece.
                                    floorValue2 = floorValue2 + AddressUtilitys.ParseToNumber(sNumbers[0]) + "樓之" + AddressUtilitys.ParseToNumber(sNumbers[1]).Replace('樓', ' ');
                                    floorValue2 = floorValue2.Trim();
                                }
                            }
                            else
                            {
                                floorValue2 = AddressUtilitys.ParseToNumber(Floor.Replace('F', '樓').Replace('f', '樓').Replace('-', '之').Replace('－', '之'));
                            }
                        }
                        else
                        {
                            // With a suffix, the converted floor text and the converted suffix are
                            // joined.
                            floorValue2 = AddressUtilitys.ParseToNumber(Floor.Replace('F', '樓').Replace('f', '樓').Replace('-', '之').Replace('－', '之')) + AddressUtilitys.ParseToNumber(keyWeave);
                        }

                        resolveResult = AddressResolveResult.Resovled;
                        // The range ends at the suffix's last numeral when one exists, so the
                        // suffix counts as claimed by Floor.
                        AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Floor, Floor, floorValue2, resolveResult, StartIndex, (floorStartIndex > 0) ? floorStartIndex : FloorIndex);
                        ByAddressInfo.AddPartInfo(temp);
                    }
                }
            }

            return resolveResult;
        }

        /// <summary>
        /// The number run's start comes from RecognizeNumericByRight with
        /// IdenticalNumericTypeTerminate, which stops at the first class change left of 號 and
        /// allows 之 and dashes. FindStartIndexByRight is used only when that scan returns an empty
        /// result.
        /// </summary>
        private static AddressResolveResult ResolveNumber2(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            int StartIndex = 0;
            string Number = "號";
            int NumberIndex = FindPart(ByAddressInfo, Number);
            if (!(NumberIndex == -1))
            {
                {
                    NumericRecognizeResult preRecognizeResult = RecognizeNumericByRight(NumberIndex, ByAddressInfo, NumericRecognizeCondition.IdenticalNumericTypeTerminate, new string[] { "之", "-", "－" });
                    if (preRecognizeResult.HasResult)
                    {
                        // Example: with a Road ending at 2 and 'A12號' from 3, StartIndex is 4, so
                        // the number text is '12號'.
                        StartIndex = preRecognizeResult.StartIndex;
                    }
                    else
                    {
                        StartIndex = FindStartIndexByRight(NumberIndex, ByAddressInfo);
                    }
                }

                if (!(StartIndex < 0))
                {
                    int WeaveIndex = 0;
                    string keyWeave = "之";
                    int floorStartIndex = 0;
                    WeaveIndex = FindPart(ByAddressInfo, keyWeave);
                    int BuildIndex = 0;
                    BuildIndex = FindPart(ByAddressInfo, "樓");
                    if (BuildIndex == -1) { BuildIndex = FindPart(ByAddressInfo, "f"); }
                    if (BuildIndex == -1) { BuildIndex = FindPart(ByAddressInfo, "F"); }
                    if (WeaveIndex == -1) { WeaveIndex = FindPart(ByAddressInfo, "-"); }
                    if (WeaveIndex == -1) { WeaveIndex = FindPart(ByAddressInfo, "－"); }
                    // A suffix after 號 counts only when no free 樓, f or F exists. ResolveFloor
                    // applies the same suffix handling after a floor keyword.
                    if (WeaveIndex != -1 && WeaveIndex > NumberIndex && BuildIndex == -1)
                    {
                        floorStartIndex = FindStartIndexByLeft(WeaveIndex, ByAddressInfo);
                        if (floorStartIndex > WeaveIndex)
                        {
                            keyWeave = ByAddressInfo.OriginAddress.Substring(WeaveIndex, floorStartIndex - WeaveIndex + 1);
                            keyWeave = AddressUtilitys.ParseToNumber(keyWeave.Replace('-', '之').Replace('－', '之'));
                            // Moving NumberIndex puts the suffix inside the stored range, so later
                            // steps treat it as claimed.
                            NumberIndex = floorStartIndex;
                        }
                    }

                    Number = ByAddressInfo.OriginAddress.Substring(StartIndex, NumberIndex - StartIndex + 1);
                    string number = Number.Replace('-', '之').Replace('－', '之').Replace("一", "一");

                    string number2 = AddressUtilitys.ParseToNumber(number);
                    if (!(number.IndexOf("之") == -1))
                    {
                        number2 = null;
                        string[] sNumbers = number.Split('之');
                        // Each piece is converted separately, and the 之 joining them stays in the
                        // resolved content.
                        number2 = number2 + AddressUtilitys.ParseToNumber(sNumbers[0]) + "之" + AddressUtilitys.ParseToNumber(sNumbers[1]);
                    }


                    resolveResult = AddressResolveResult.Resovled;
                    // The origin keeps the original dash characters, while the resolved content
                    // uses 之.
                    AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Number, Number, number2, resolveResult, StartIndex, NumberIndex);
                    ByAddressInfo.AddPartInfo(temp);
                }
            }

            return resolveResult;
        }

        /// <summary>
        /// Room text is searched for after the end of the nearest resolved part ending before the
        /// room keyword. 房 is tried only when no free 室 exists.
        /// </summary>
        private static AddressResolveResult ResolveRoom(AddressInfo ByAddressInfo)
        {
            // A room is stored whenever 室 or 房 is found free, even with no text before it.
            AddressResolveResult resolveResult = AddressResolveResult.None;
            int StartIndex = 0;
            string Room = "室";
            int preEndIndex = 0;
            int matchCount = 0;
            int RoomIndex = FindPart(ByAddressInfo, Room);
            if (RoomIndex == -1)
            {
                Room = "房";
                RoomIndex = FindPart(ByAddressInfo, Room);
            }
            // With parts stored but none ending before the keyword, DefaultIfEmpty yields -1 and
            // the search starts at 0.
            if (ByAddressInfo.ResolvedPartInfos != null && ByAddressInfo.ResolvedPartInfos.Values.Count > 0)
                preEndIndex = (from m in ByAddressInfo.ResolvedPartInfos.Values
                               where m.EndIndex < RoomIndex
                               select m.EndIndex).DefaultIfEmpty(-1).Max() + 1;
            if (!(RoomIndex == -1))
            {
                // Finds the first position no stored part covers. If none is free, StartIndex
                // stays 0 and the text runs from the start of the address.
                for (int i = preEndIndex; i < RoomIndex; i++)
                {
                    matchCount = 0;
                    foreach (var item in ByAddressInfo.ResolvedPartInfos)
                    {
                        if (!(item.Value.RangeOf(i)))
                        {
                            matchCount++;
                        }
                    }
                    if (matchCount == ByAddressInfo.ResolvedPartInfos.Count)
                    {
                        StartIndex = i;
                        break;
                    }
                }

                Room = ByAddressInfo.OriginAddress.Substring(StartIndex, RoomIndex - StartIndex + 1);
                resolveResult = AddressResolveResult.Resovled;
                // The resolved content is ParseToNumber of the whole text, keyword included.
                AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Room, Room, AddressUtilitys.ParseToNumber(Room), resolveResult, StartIndex, RoomIndex);
                ByAddressInfo.AddPartInfo(temp);
            }

            return resolveResult;
        }

        /// <summary>
        /// In ParseAddress this runs first, so FindPart sees no claimed text and acts as a plain
        /// IndexOf. Bracket pairs are tried in order: ASCII parentheses, full-width parentheses,
        /// 〈〉, then 《》. A later pair is tried only when the opening mark of every earlier pair is
        /// absent, so an unmatched opening mark blocks the later pairs. Only the first pair of the
        /// chosen kind is stored.
        /// </summary>
        private static AddressResolveResult ResolveRemark(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            int StartIndex = 0;

            string startSymbol = "(";
            string endSymbol = string.Empty;
            string remaekValue = string.Empty;
            int symbolIndex = FindPart(ByAddressInfo, startSymbol );
            if (!(symbolIndex == -1))
            {
                // The closing mark is searched from the opening mark's position, and the remark
                // spans both marks. Example: '(AB)' at 4-7 stores origin '(AB)' with range 4-7.
                StartIndex = FindPart(ByAddressInfo, ")", symbolIndex);
                if (StartIndex != -1 && StartIndex-symbolIndex > 0)
                {
                    remaekValue = ByAddressInfo.OriginAddress.Substring(symbolIndex, StartIndex - symbolIndex + 1);

                    resolveResult = AddressResolveResult.Resovled;
                    AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Remark, remaekValue, AddressUtilitys.ParseToNumber(remaekValue), resolveResult, symbolIndex, StartIndex);
                    ByAddressInfo.AddPartInfo(temp);
                }
            }

            if (symbolIndex == -1)
            {
                symbolIndex = FindPart(ByAddressInfo, "（");
                if (!(symbolIndex == -1))
                {
                    StartIndex = FindPart(ByAddressInfo, "）", symbolIndex);
                    if (StartIndex != -1 && StartIndex - symbolIndex > 0)
                    {
                        remaekValue = ByAddressInfo.OriginAddress.Substring(symbolIndex, StartIndex - symbolIndex + 1);

                        resolveResult = AddressResolveResult.Resovled;
                        AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Remark, remaekValue, AddressUtilitys.ParseToNumber(remaekValue), resolveResult, symbolIndex, StartIndex);
                        ByAddressInfo.AddPartInfo(temp);
                    }
                }
            }

            if (symbolIndex == -1)
            {
                symbolIndex = FindPart(ByAddressInfo, "〈");
                if (!(symbolIndex == -1))
                {
                    StartIndex = FindPart(ByAddressInfo, "〉", symbolIndex);
                    if (StartIndex != -1 && StartIndex - symbolIndex > 0)
                    {
                        remaekValue = ByAddressInfo.OriginAddress.Substring(symbolIndex, StartIndex - symbolIndex + 1);

                        resolveResult = AddressResolveResult.Resovled;
                        AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Remark, remaekValue, AddressUtilitys.ParseToNumber(remaekValue), resolveResult, symbolIndex, StartIndex);
                        ByAddressInfo.AddPartInfo(temp);
                    }
                }
            }

            if (symbolIndex == -1)
            {
                symbolIndex = FindPart(ByAddressInfo, "《");
                if (!(symbolIndex == -1))
                {
                    StartIndex = FindPart(ByAddressInfo, "》", symbolIndex);
                    if (StartIndex != -1 && StartIndex - symbolIndex > 0)
                    {
                        remaekValue = ByAddressInfo.OriginAddress.Substring(symbolIndex, StartIndex - symbolIndex + 1);

                        resolveResult = AddressResolveResult.Resovled;
                        AddressPartInfo temp = new AddressPartInfo(ByAddressInfo, AddressPart.Remark, remaekValue, AddressUtilitys.ParseToNumber(remaekValue), resolveResult, symbolIndex, StartIndex);
                        ByAddressInfo.AddPartInfo(temp);
                    }
                }
            }

            return resolveResult;
        }


        /// <summary>
        /// Merges the stored parts, taken by start, into contiguous covered runs kept in the
        /// parallel lists startIndexs and endIndexs. It then stores an Other part for each
        /// uncovered gap: before the first run, between runs and after the last. With no stored
        /// parts nothing is emitted, and the whole address stays unclaimed.
        /// </summary>
        private static AddressResolveResult ResolveOther(AddressInfo ByAddressInfo)
        {
            AddressResolveResult resolveResult = AddressResolveResult.None;
            List<int> startIndexs = new List<int>();
            List<int> endIndexs = new List<int>();
            List<AddressPartInfo> ohterParts = new List<AddressPartInfo>();

            IEnumerable<AddressPartInfo> parts = from n in ByAddressInfo.ResolvedPartInfos.Values
                                                 orderby n.StartIndex
                                                 select n;
            foreach (var item in parts)
            {
                if (startIndexs.Count == 0)
                {
                    startIndexs.Add(item.StartIndex);
                    endIndexs.Add(item.EndIndex);
                }
                else
                {
                    // A part extends a run when it starts right after that run's end (preIndex) or
                    // ends right before its start (furtherIndex); otherwise it opens a new run.
                    // Example: parts 0-2, 3-5 and 8-9 give runs 0-5 and 8-9.
                    int furtherIndex = startIndexs.IndexOf(item.EndIndex + 1);
                    int preIndex = endIndexs.IndexOf(item.StartIndex - 1);
                    if ((furtherIndex != -1) && (preIndex != -1))
                    {
                        // Case, the section will be merge to one
                        if (preIndex - furtherIndex == -1)
                        {
                            startIndexs[preIndex] = endIndexs[furtherIndex];
                            startIndexs.RemoveAt(furtherIndex);
                            endIndexs.RemoveAt(furtherIndex);
                        }
                        else
                        {
                            throw new Exception();  // Should never enter this case
                        }
                    }
                    else if (furtherIndex != -1)
                    {
                        startIndexs[furtherIndex] = item.StartIndex;
                    }
                    else if (preIndex != -1)
                    {
                        endIndexs[preIndex] = item.EndIndex;
                    }
                    else
                    {
                        startIndexs.Add(item.StartIndex);
                        endIndexs.Add(item.EndIndex);
                    }
                }
            }

            if (startIndexs.Count > 0)
            {
                for (int i = 0; i < startIndexs.Count; i++)
                {
                    string word = string.Empty;
                    int startIndex = -1, endIndex = -1;
                    // For the first run, a gap before it exists only when it does not start at 0.
                    // When it is also the only run, that gap is stored at once so the variables
                    // can be reused for the gap after it.
                    if (i == 0)
                    {
                        if (startIndexs[0] != 0)
                        {
                            startIndex = 0; // add previous
                            endIndex = startIndexs[i] - 1;
                            word = ByAddressInfo.OriginAddress.Substring(startIndex, endIndex - startIndex + 1);
                        }
                        if (i == startIndexs.Count - 1)
                        {
                            if (endIndexs[i] != ByAddressInfo.OriginAddress.Length - 1)
                            {
                                if (startIndex != -1)
                                {
                                    resolveResult = AddressResolveResult.Resovled;
                                    ohterParts.Add(new AddressPartInfo(ByAddressInfo, AddressPart.Other, word, word, resolveResult, startIndex, endIndex));
                                }
                                startIndex = endIndexs[i] + 1; // add next
                                endIndex = ByAddressInfo.OriginAddress.Length - 1;
                                word = ByAddressInfo.OriginAddress.Substring(startIndex, endIndex - startIndex + 1);
                            }
                        }
                    }
                    else if (i == startIndexs.Count - 1)
                    {
                        // For the last run, the gap after it is stored here, and the gap between
                        // it and the previous run is computed for the store below. Example: in a
                        // 12-character address with runs 2-5 and 8-9, the gaps are 0-1, 10-11 and
                        // 6-7.
                        if (endIndexs[i] != ByAddressInfo.OriginAddress.Length - 1)
                        {
                            startIndex = endIndexs[i] + 1; // add next
                            endIndex = ByAddressInfo.OriginAddress.Length - 1;
                            word = ByAddressInfo.OriginAddress.Substring(startIndex, endIndex - startIndex + 1);
                            resolveResult = AddressResolveResult.Resovled;
                            AddressPartInfo info = new AddressPartInfo(ByAddressInfo, AddressPart.Other, word, word, resolveResult, startIndex, endIndex);
                            ohterParts.Add(info);
                        }

                        startIndex = endIndexs[i - 1] + 1;
                        endIndex = startIndexs[i] - 1;
                        if (!((endIndex == -1) || (endIndex < startIndex)))
                            word = ByAddressInfo.OriginAddress.Substring(startIndex, endIndex - startIndex + 1);
                    }
                    else
                    {
                        // Middle runs yield only the gap between the previous run's end and their
                        // own start.
                        startIndex = endIndexs[i - 1] + 1;
                        endIndex = startIndexs[i] - 1;
                        if (!((endIndex == -1) || (endIndex < startIndex)))
                            word = ByAddressInfo.OriginAddress.Substring(startIndex, endIndex - startIndex + 1);
                    }
                    // A gap is stored only when both of its ends were set.
                    if (!(startIndex == -1 || endIndex == -1))
                    {
                        resolveResult = AddressResolveResult.Resovled;
                        AddressPartInfo info = new AddressPartInfo(ByAddressInfo, AddressPart.Other, word, word, resolveResult, startIndex, endIndex);
                        ohterParts.Add(info);
                    }
                }
            }
            // Sorted so AddPartInfo hands out Primary, Secondly and Tertiary from left to right;
            // the example gaps 0-1, 6-7 and 10-11 get them in that order. A fourth gap makes
            // AddPartInfo throw, which ends ParseAddress.
            var query = from m in ohterParts
                        orderby m.StartIndex
                        select m;
            foreach (var item in query)
            {
                ByAddressInfo.AddPartInfo(item);
            }

            return resolveResult;
        }

        private static int FindPart(AddressInfo ByAddressInfo, string ByPart)
        {
            return FindPart(ByAddressInfo, ByPart, 0);
        }
        /// <summary>
        /// Returns the first occurrence at or after ByStartIndex whose first character no stored
        /// part covers. An occurrence inside a part restarts the search just past that part's end.
        /// Only the first character is tested, so a match starting in free text may run into a
        /// part. Example: with a part covering 0-1, searching 里 in '里X里' finds 0, restarts at 2 and
        /// returns 2.
        /// </summary>
        private static int FindPart(AddressInfo ByAddressInfo, string ByPart, int ByStartIndex)
        {
            int matchCount = 0;
            int result = -1;
            int startIndex = ByStartIndex;

            while (true)
            {
                matchCount = 0;
                result = ByAddressInfo.OriginAddress.IndexOf(ByPart, startIndex);
                if (result == -1) { break; }
                if (ByAddressInfo.ResolvedPartInfos == null || ByAddressInfo.ResolvedPartInfos.Count == 0) { break; }
                foreach (var item in ByAddressInfo.ResolvedPartInfos)
                {
                    if (item.Value.RangeOf(result))
                    {
                        startIndex = item.Value.EndIndex + 1;
                        break;
                    }
                    matchCount++;
                }
                if (matchCount == ByAddressInfo.ResolvedPartInfos.Count)
                {
                    break;
                }
            }

            return result;
        }
        private static int FindStartIndexByLeft()
        {
            return 0;
        }
        /// <summary>
        /// Walks left from just before ByIndex over free characters that are numerals or separators
        /// (space, ideographic space, 之, both dash forms, commas and periods), returning the
        /// leftmost position taken. It stops at the first other free character, at the first
        /// claimed position once something was taken, or above the end of the nearest part ending
        /// before ByIndex. It returns 0 when nothing was taken, the same value as a run starting at
        /// 0, which is why several callers refuse a start of 0.
        /// </summary>
        private static int FindStartIndexByRight(int ByIndex,AddressInfo ByAddressInfo)
        {
            string[] ignoreWords = new string[] { " ", "\u3000", "之", "-", "－", "、", "。", "，", ",", "." };
            int matchCount = 0;
            int startIndex = 0;
            int preEndIndex = 0;
            NumericType numericType = NumericType.Unknow;
            if (ByAddressInfo.ResolvedPartInfos != null && ByAddressInfo.ResolvedPartInfos.Values.Count>0)
            {
                var query = from m in ByAddressInfo.ResolvedPartInfos.Values
                            where m.EndIndex < ByIndex
                            select m;
                if ((query).Any())
                {
                    preEndIndex = (query).Max(x => x.EndIndex);
                }
            }
            else
            {
                // -1 lets the walk reach position 0 when no part is stored. With parts stored but
                // none ending before ByIndex, the bound stays 0 and position 0 is never examined.
                preEndIndex = -1;
            }

            for (int i = ByIndex - 1; i > preEndIndex; i--)
            {
                matchCount = 0;
                // The class is reset for every character, so a run may mix ASCII, full-width and
                // Chinese numerals. Example: Road at 0-2 followed by '1之2號' from 3 returns 3.
                numericType = NumericType.Unknow;
                foreach (var item in ByAddressInfo.ResolvedPartInfos)
                {
                    if (!(item.Value.RangeOf(i)))
                    {
                        matchCount++;
                    }
                }
                if (matchCount == ByAddressInfo.ResolvedPartInfos.Count)
                {
                    string word = ByAddressInfo.OriginAddress.Substring(i, 1);
                    int value = 0;
                    if (numericType == NumericType.Unknow || numericType == NumericType.Number) { if (int.TryParse(word, out value)) { numericType = NumericType.Number; } }
                    if (numericType == NumericType.Unknow || numericType == NumericType.ChineseNumber) { if (AddressUtilitys.ChineseNumbers.Contains(word) || word == "零" || word == "百" || word == "十" || word == "千" || word == "萬") { numericType = NumericType.ChineseNumber; } }
                    if (numericType == NumericType.Unknow || numericType == NumericType.FullWidthNumber) { if (AddressUtilitys.FullWidthNumbers.Contains(word)) { numericType = NumericType.FullWidthNumber; } }
                    if (numericType == NumericType.Unknow && !ignoreWords.Contains(word)) { break; }
                    startIndex = i;
                }
                else
                {
                    if (startIndex > 0)
                        break;
                }
                
            }
            return startIndex;
        }
        /// <summary>
        /// Earlier checks win: int.TryParse first, then AddressUtilitys.ChineseNumbers plus 零, 十, 千
        /// and 萬 (百 is not tested here), then FullWidthNumbers.
        /// </summary>
        private static NumericType GetNumericType(char ByName)
        {
            string word = ByName.ToString();
            int value = 0;
            if (int.TryParse(word, out value)) { return NumericType.Number; }
            if (AddressUtilitys.ChineseNumbers.Contains(word) || word == "零" || word == "十" || word == "千" || word == "萬") { return NumericType.ChineseNumber; }
            if (AddressUtilitys.FullWidthNumbers.Contains(word)) { return NumericType.FullWidthNumber; }
            return NumericType.Unknow;
        }

        /// <summary>
        /// Walks right from just after ByIndex and returns the last position of the numeral run
        /// found there, or 0 when the first free character is not a numeral. Claimed positions are
        /// stepped over until something is taken; after that, the first one ends the walk. Callers
        /// treat a result above ByIndex as a found suffix.
        /// </summary>
        private static int FindStartIndexByLeft(int ByIndex, AddressInfo ByAddressInfo)
        {
            int matchCount = 0;
            int startIndex = 0;
            for (int i = ByIndex + 1; i < ByAddressInfo.OriginAddress.Length; i++)
            {
                matchCount = 0;
                foreach (var item in ByAddressInfo.ResolvedPartInfos)
                {
                    if (!(item.Value.RangeOf(i)))
                    {
                        matchCount++;
                    }
                }
                if (matchCount == ByAddressInfo.ResolvedPartInfos.Count)
                {
                    string word = ByAddressInfo.OriginAddress.Substring(i, 1);
                    // ㄧ is treated as 一 for the numeral test only; the address text read later by
                    // callers is unchanged.
                    word = word.Replace('ㄧ', '一');
                    int value = 0;
                    if (!(int.TryParse(word, out value) || AddressUtilitys.ChineseNumbers.Contains(word) || AddressUtilitys.FullWidthNumbers.Contains(word) || word == "零" || word == "十" || word == "千" || word == "萬"))
                        break;
                    startIndex = i;
                }
                else
                {
                    if (startIndex > 0)
                        break;
                }

            }
            return startIndex;
        }
    }
}
