using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DralaTix.Text
{
    /// <summary>
    /// The Taiwan address data and the numeral conversions that AddressInfo parses with. The cities,
    /// their other spellings and their areas come from the TaiwanAddress.txt resource of this
    /// assembly.
    /// </summary>
    public static class AddressUtilitys
    {
        private const string ResourceName = "DralaTix.Text.TaiwanAddress.txt";

        /// <summary>
        /// Chinese digits; the index of each is its value.
        /// </summary>
        public static readonly IList<string> ChineseNumbers = Array.AsReadOnly(new[] { "〇", "一", "二", "三", "四", "五", "六", "七", "八", "九" });

        /// <summary>
        /// Full-width digits; the index of each is its value.
        /// </summary>
        public static readonly IList<string> FullWidthNumbers = Array.AsReadOnly(new[] { "０", "１", "２", "３", "４", "５", "６", "７", "８", "９" });

        /// <summary>
        /// The suffixes an area has had: a township or county city became a district when its
        /// county merged into a special municipality.
        /// </summary>
        private static readonly string[] AreaSuffixs = { "區", "市", "鎮", "鄉" };

        private static readonly List<string> _CityNames = new List<string>();
        private static readonly Dictionary<string, string[]> _CityCorrectSuffixs = new Dictionary<string, string[]>();
        private static readonly Dictionary<string, string[]> _AreaNames = new Dictionary<string, string[]>();

        static AddressUtilitys()
        {
            byte[] data = Environments.GetManifestResource(typeof(AddressUtilitys).Assembly, ResourceName);
            foreach (string line in Encoding.UTF8.GetString(data).Split('\n'))
            {
                string item = line.Trim();
                if (item.Length == 0 || item.StartsWith("#")) continue;

                int equalIndex = item.IndexOf('=');
                string[] names = item.Substring(0, equalIndex).Split('|');
                _CityNames.Add(names[0]);
                _CityCorrectSuffixs[names[0]] = names.Skip(1).ToArray();
                _AreaNames[names[0]] = item.Substring(equalIndex + 1).Split(',');
            }
        }

        public static IEnumerable<string> GetCityNames()
        {
            return _CityNames;
        }

        /// <summary>
        /// Other spellings of the city, each as long as its name; null for an unknown city.
        /// </summary>
        public static string[] GetCityCorrectSuffixs(string ByCity)
        {
            string[] suffixs;
            return _CityCorrectSuffixs.TryGetValue(ByCity, out suffixs) ? suffixs : null;
        }

        /// <summary>
        /// The areas of the city, or of every city when ByCity is null. Longer names come first, so
        /// 安南區 is tried before the 南區 inside it.
        /// </summary>
        public static IEnumerable<string> GetAreaNames(string ByCity)
        {
            IEnumerable<string> areas;
            if (ByCity == null)
            {
                areas = _AreaNames.Values.SelectMany(x => x).Distinct();
            }
            else
            {
                string[] cityAreas;
                areas = _AreaNames.TryGetValue(ByCity, out cityAreas) ? cityAreas : new string[0];
            }
            return areas.OrderByDescending(x => x.Length).ToList();
        }

        /// <summary>
        /// Other spellings of the area, each as long as its name: 台 for 臺, and the other suffixes
        /// of the area's former township or city. Two-character areas such as 東區 have none.
        /// </summary>
        public static List<string> GetAreaCorrectSuffixs(string ByCity, string ByArea)
        {
            List<string> result = new List<string>();
            foreach (string spelling in new[] { ByArea, ByArea.Replace("臺", "台") }.Distinct())
            {
                string stem = spelling.Substring(0, spelling.Length - 1);
                if (stem.Length < 2) continue;

                foreach (string suffix in AreaSuffixs)
                {
                    if (stem + suffix != ByArea) result.Add(stem + suffix);
                }
            }
            return result;
        }

        /// <summary>
        /// Writes every run of numerals in Arabic digits and keeps the other characters:
        /// "二十三號" gives "23號", "１２樓" gives "12樓", "一百零五" gives "105".
        /// </summary>
        public static string ParseToNumber(string ByText)
        {
            return ConvertRuns(ByText, IsNumeral, RunToNumber);
        }

        /// <summary>
        /// As ParseToNumber when the text is numerals only (之 may join them); other text, such as
        /// a named alley, is kept as it is.
        /// </summary>
        public static string ParseToNumberByAllNumber(string ByText)
        {
            if (ByText.All(x => IsNumeral(x) || x == '之'))
            {
                return ParseToNumber(ByText);
            }
            return ByText;
        }

        /// <summary>
        /// Writes every run of Arabic or full-width digits in Chinese numerals: "3段" gives "三段",
        /// "12" gives "十二", "105" gives "一百零五". Runs of more than four digits are written digit
        /// by digit.
        /// </summary>
        public static string ParseToChineseNumber(string ByText)
        {
            return ConvertRuns(ByText, x => GetArabicDigit(x) != -1, DigitsToChinese);
        }

        /// <summary>
        /// Replaces every run of characters that IsPart accepts by what ByConvert makes of it.
        /// </summary>
        private static string ConvertRuns(string ByText, Func<char, bool> IsPart, Func<string, string> ByConvert)
        {
            if (string.IsNullOrEmpty(ByText)) return ByText;

            StringBuilder result = new StringBuilder();
            int start = 0;
            for (int i = 0; i <= ByText.Length; i++)
            {
                if (i < ByText.Length && IsPart(ByText[i])) continue;

                if (i > start) result.Append(ByConvert(ByText.Substring(start, i - start)));
                if (i < ByText.Length) result.Append(ByText[i]);
                start = i + 1;
            }
            return result.ToString();
        }

        private static int GetArabicDigit(char ByWord)
        {
            if (ByWord >= '0' && ByWord <= '9') return ByWord - '0';
            return FullWidthNumbers.IndexOf(ByWord.ToString());
        }

        private static int GetDigit(char ByWord)
        {
            if (ByWord == '零') return 0;
            int digit = GetArabicDigit(ByWord);
            return digit != -1 ? digit : ChineseNumbers.IndexOf(ByWord.ToString());
        }

        private static bool IsNumeral(char ByWord)
        {
            return GetDigit(ByWord) != -1 || "十百千萬".IndexOf(ByWord) != -1;
        }

        /// <summary>
        /// A run without 十, 百, 千 or 萬 is read digit by digit ("一二" gives "12"); one with them
        /// is read as a Chinese number, where a unit with no digit before it counts once ("十五").
        /// </summary>
        private static string RunToNumber(string ByRun)
        {
            if (ByRun.IndexOfAny("十百千萬".ToCharArray()) == -1)
            {
                return string.Concat(ByRun.Select(x => GetDigit(x).ToString()));
            }

            long total = 0, section = 0, digit = 0;
            foreach (char word in ByRun)
            {
                int value = GetDigit(word);
                if (value != -1)
                {
                    digit = value;
                }
                else if (word == '萬')
                {
                    total = (total + section + digit) * 10000;
                    section = 0;
                    digit = 0;
                }
                else
                {
                    long unit = word == '十' ? 10 : word == '百' ? 100 : 1000;
                    section += (digit == 0 ? 1 : digit) * unit;
                    digit = 0;
                }
            }
            return (total + section + digit).ToString();
        }

        private static string DigitsToChinese(string ByRun)
        {
            if (ByRun.Length > 4)
            {
                return string.Concat(ByRun.Select(x => ChineseNumbers[GetArabicDigit(x)]));
            }

            string digits = int.Parse(string.Concat(ByRun.Select(x => GetArabicDigit(x)))).ToString();
            if (digits == "0") return "零";

            string[] units = { "", "十", "百", "千" };
            StringBuilder result = new StringBuilder();
            bool zero = false;
            for (int i = 0; i < digits.Length; i++)
            {
                int digit = digits[i] - '0';
                int position = digits.Length - 1 - i;
                if (digit == 0)
                {
                    zero = true;
                    continue;
                }
                if (zero) result.Append("零");
                zero = false;
                // Ten to nineteen are written 十, 十一 …, not 一十.
                if (!(digit == 1 && position == 1 && i == 0)) result.Append(ChineseNumbers[digit]);
                result.Append(units[position]);
            }
            return result.ToString();
        }
    }
}
