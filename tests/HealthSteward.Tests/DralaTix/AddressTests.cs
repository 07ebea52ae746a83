/*
 * Tests parse address strings into their parts and check the corrections made on the way. These
 * include the traditional form of a city character, Chinese numerals for a road section, current
 * names for former county and city units, and half-width digits in place of full-width ones. The
 * full address is rebuilt from the corrected parts.
 */
using DralaTix.Text;
using Xunit;

namespace HealthSteward.Tests.Utilities
{
    public class AddressTests
    {
        [Fact]
        public void FullAddressIsParsedIntoItsParts()
        {
            var info = AddressInfo.ParseAddress("台北市大安區仁愛路4段300巷20弄5號3樓");

            Assert.Equal("臺北市", info.City);
            Assert.Equal("大安區", info.Area);
            // The Arabic section number in the input comes out as a Chinese numeral.
            Assert.Equal("仁愛路四段", info.Road);
            Assert.Equal("300巷", info.Alley);
            Assert.Equal("20弄", info.Lane);
            Assert.Equal("5號", info.Number);
            Assert.Equal("3樓", info.Floor);
            Assert.Equal("臺北市大安區仁愛路四段300巷20弄5號3樓", info.FullAddress);
        }

        [Fact]
        public void FormerCountyNamesAndFullWidthDigitsAreCorrected()
        {
            var info = AddressInfo.ParseAddress("桃園縣中壢市中正路一段２５號之1");

            // The resolved part keeps the text as it was written, while City holds the corrected
            // current name.
            Assert.Equal("桃園縣", info.GetSingleResolvedAllPartInfo(AddressPart.City).OriginContent);
            Assert.Equal("桃園市", info.City);
            Assert.Equal("中壢區", info.Area);
            Assert.Equal("25號之1", info.Number);
        }

        [Fact]
        public void LongerAreaWinsAndChineseFloorAndRemarkResolve()
        {
            var info = AddressInfo.ParseAddress("臺南市安南區長溪路二段410巷16弄23號五樓之3(近公園)");

            // A shorter district name also appears inside this one, and the longer match has to
            // win.
            Assert.Equal("安南區", info.Area);
            // The Chinese numeral before the floor mark becomes a digit, and the suffix after it
            // is kept.
            Assert.Equal("5樓之3", info.Floor);
            // The text in brackets becomes the remark, without its brackets.
            Assert.Equal("近公園", info.Remark);
        }
    }
}
