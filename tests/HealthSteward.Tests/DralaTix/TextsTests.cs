/*
 * Pins down the Texts helpers with fixed inputs and expected results. It covers splitting on
 * separators, cutting at the nth separator from either end, keyword tests over arrays, text
 * between markers, and reading dates written without separators.
 */
using System;
using DralaTix;
using Xunit;

namespace HealthSteward.Tests.Utilities
{
    public class TextsTests
    {
        [Fact]
        public void DivideCutsAtEachSeparatorAndDividePreserveKeepsTheMarkedPart()
        {
            // Every separator given makes a cut, and a leading separator yields an empty first
            // piece.
            Assert.Equal(new[] { "", "a", "bc", "d" }, Texts.Divide(",a,bc;d", ",", ";"));
            Assert.Equal(new[] { "abc" }, Texts.Divide("abc", ","));
            // The parenthesised part stays whole even though it contains the separator.
            Assert.Equal(new[] { "a", "(b,c)", "d" }, Texts.DividePreserve("a,(b,c),d", "(", ")", ","));
            Assert.Equal(new[] { "abc" }, Texts.DividePreserve("abc", "(", ")", ","));
        }

        [Fact]
        public void SegmentsStopAtTheSeparatorAndAMissingOneGivesNull()
        {
            Assert.Equal("abc", Texts.LeftSegment("abc,def", ","));
            Assert.Equal("", Texts.LeftSegment(",def", ","));
            Assert.Equal("a,b", Texts.LeftSegment("a,b,c", ",", 2));
            // "a,b,c" has only two commas, so asking for the third gives null rather than a piece.
            Assert.Null(Texts.RightSegment("a,b,c", ",", 3));
            Assert.Equal("b", Texts.RightSegment(",b", ",", 1));
            Assert.Equal("a,b", Texts.LeftSegmentLast("a,b,c", ",", 1));
            // Counting from the end, the second "::" is the one after "a", which leaves "b::c".
            Assert.Equal("b::c", Texts.RightSegmentLast("a::b::c", "::", 2));
            Assert.Equal("b", Texts.RightSegmentLast(",b", ",", 1));
        }

        [Fact]
        public void KeywordTestsOverArraysAndMatchReadEveryElement()
        {
            Assert.True(Texts.EqualOr(new[] { "q", "a" }, "a"));
            Assert.False(Texts.ExcludeOr(new[] { "abc" }, "a"));
            Assert.True(Texts.ExcludeOr(new[] { "abc" }, "a", "z"));
            // No key equals "x", so the unpaired last argument is returned.
            Assert.Equal("x", Texts.Match("x", "a", "1", "b", "2", "x"));
            Assert.Equal("1", Texts.Match("1", "a", "1", "b", "2"));
        }

        [Fact]
        public void TextBetweenMarkersIsFoundFromTheStartOfALine()
        {
            Assert.Equal("def", Texts.Interior("KEYdefEND", "KEY", "END", false, false));
            Assert.Equal("x", Texts.Interior("abcdefKEYxEND", "KEY", "END", false, false));
            // With both flags true, the markers are kept in the result.
            Assert.Equal("KEYdefEND", Texts.Interior("abcKEYdefENDgh", "KEY", "END", true, true));
            Assert.Equal(new[] { "a", "b" }, Texts.AbstractAll("[a][b]", "[", "]"));
        }

        [Fact]
        public void MonthDayTimeWithoutSeparatorsIsRead()
        {
            // The format has no year, so that part is filled from now, and only month, day and
            // time are compared.
            var Read = Texts.EstimateToDateTime("1225103045", DateTimeFormat.MMddHHmmss1, DateTimeMessingPartInstead.NowDateTime, true);
            Assert.Equal(new DateTime(Read.Year, 12, 25, 10, 30, 45), Read);
            Read = Texts.EstimateToDateTime("12251030", DateTimeFormat.MMddHHmm1, DateTimeMessingPartInstead.NowDateTime, true);
            Assert.Equal((12, 25, 10, 30), (Read.Month, Read.Day, Read.Hour, Read.Minute));
        }
    }
}
