/*
 * Groups stateless helpers used across the application: header and content-type constants, an
 * admin-role lookup, factories for JSON settings and a symmetric cipher, reflection helpers for
 * properties and enums, hashing, random text, and input checks. The only shared state is the role
 * list. The static constructor fills it before first use, and afterwards it is only read. ToJson
 * builds its settings through CrateJsonSerializerSettings. The shorter overloads of GetMd5,
 * CreateRandomText and IsNullOrEmpty pass fixed defaults to the fuller overloads.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using DralaTix;
using DralaTix.Security;

namespace NorreDor.HealthSteward
{
    public static class Commons
    {
        public const string JsonContentType = "application/json";

        public const string XEvrivexDeviceIdHeader = "X-EVRIVEX-DID";
        public const string XEvrivexAppPackageNameHeader = "X-EVRIVEX-APKN";
        public const string XEvrivexAppVersionHeader = "X-EVRIVEX-AVER";

        /// <summary>
        /// The list includes Role.Undefined, so IsInAdminGroup returns true for an undefined role
        /// as well as for the listed organization and government roles.
        /// </summary>
        private static List<Role> _RoleList;

        static Commons()
        {
            _RoleList = new List<Role>()
            {
                Role.Undefined
                , Role.CareOrganization
                , Role.Organization
                , Role.GovernmentAdmin
                , Role.GovernmentLongCare
                , Role.GovernmentHeart
                , Role.GovernmentDementia
                , Role.DementiaCareCenter
                , Role.DementiaServiceLocation
            };
        }

        public static bool IsInAdminGroup(Role ByRole)
        {
            return _RoleList.Contains(ByRole);
        }

        /// <summary>
        /// Builds a new instance on each call, set to EBK mode with SHA256 hashing, so callers
        /// never share one algorithm object.
        /// </summary>
        public static DralaTix.Security.SymmetricAlgorithm CreateSymmetricAlgorithm()
        {
            return new DralaTix.Security.SymmetricAlgorithm(SymmetricAlgorithmMode.EBK)
            {
                HashMode = HashAlgorithmMode.SHA256
            };
        }

        /// <summary>
        /// Uses reflection to copy each public property that the target can write and the source
        /// can read under the same name and exact type; all other properties are left untouched.
        /// Values are assigned directly, so reference-type properties end up pointing at the same
        /// objects. A null source or target makes the call do nothing.
        /// </summary>
        public static void CopyFromObject(object BySource, object ByTarget)
        {
            if (BySource == null || ByTarget == null)
            {
                return;
            }

            PropertyInfo[] SourceProperties = BySource.GetType().GetProperties();
            foreach (PropertyInfo Property in ByTarget.GetType().GetProperties().Where(x => x.CanWrite && SourceProperties.Any(y => y.CanRead && y.Name.Equals(x.Name) && y.PropertyType.Equals(x.PropertyType))))
            {
                // The filter above has already made sure a source property with this name exists;
                // this lookup fetches it so its value can be read.
                PropertyInfo SourceProperty = SourceProperties.FirstOrDefault(x => x.Name.Equals(Property.Name));
                if (SourceProperty == default)
                {
                    continue;
                }

                object Value = SourceProperty.GetValue(BySource, null);
                Property.SetValue(ByTarget, Value);
            }
        }

        /// <summary>
        /// Returns new settings on each call. Output is indented only while a debugger is attached;
        /// otherwise Newtonsoft's compact default formatting is used.
        /// </summary>
        public static Newtonsoft.Json.JsonSerializerSettings CrateJsonSerializerSettings()
        {
            Newtonsoft.Json.JsonSerializerSettings Settings = new Newtonsoft.Json.JsonSerializerSettings();
            if (System.Diagnostics.Debugger.IsAttached)
            {
                Settings.Formatting = Newtonsoft.Json.Formatting.Indented;
            }
            return Settings;
        }

        [System.Obsolete("請改用 DralaTix.Environments.LoadAssemblyFromType()")]
        public static void LoadAssemblyFromType(params Type[] ByTypes)
        {
            if (ByTypes == null || ByTypes.Length == 0)
            {
                return;
            }

            // Assemblies are de-duplicated by full name within a single call, so each distinct
            // assembly is loaded once even if several of the given types share it.
            List<string> AssemblyNames = new List<string>();
            foreach (Type Type in ByTypes)
            {
                AssemblyName Name = Type.Assembly.GetName();
                if (AssemblyNames.Contains(Name.FullName) == false)
                {
                    Assembly.Load(Name);
                    AssemblyNames.Add(Name.FullName);
                }
            }
        }

        public static string ToJson(object ByObject)
        {
            Newtonsoft.Json.JsonSerializerSettings Settings = CrateJsonSerializerSettings();
            return Newtonsoft.Json.JsonConvert.SerializeObject(ByObject, Settings);
        }

        public static T[] ParseFlagsEnum<T>(this T ByEnum)
            where T : struct
        {
            string[] Names = Enum.GetNames(typeof(T));
            List<T> Values = new List<T>();

            // A zero value returns an array holding only the input, because no nonzero member can
            // match it.
            int V = Convert.ToInt32(ByEnum);
            if (V == 0)
            {
                Values.Add(ByEnum);
                return Values.ToArray();
            }

            for (int i = 0; i < Names.Length; i++)
            {
                if (Enum.TryParse(Names[i], out T Value))
                {
                    int CV = Convert.ToInt32(Value);
                    if (CV != 0)
                    {
                        // If one member matches the value exactly, it replaces everything gathered
                        // so far and the loop stops. Otherwise each nonzero member whose bits are
                        // all set in the value is added. For example, with A=1, B=2 and C=4, the
                        // value 5 gives [A, C]; if AB=3 is also declared, the value 3 gives [AB]
                        // alone.
                        if (V == CV)
                        {
                            Values.Clear();
                            Values.Add(Value);
                            break;
                        }
                        if ((V & CV) == CV)
                        {
                            Values.Add(Value);
                        }
                    }
                }
            }

            return Values.ToArray();
        }

        public static string[] GetIPAddress(string ByHostName)
        {
            // Resolves the name through DNS synchronously and returns each address as text. If
            // resolution fails, the exception thrown by Dns.GetHostEntry reaches the caller.
            return Dns.GetHostEntry(ByHostName).AddressList.Select(x => x.ToString()).ToArray();
        }

        public static TAttribute GetEnumAttribute<T, TAttribute>(T ByEnum)
            where T : struct
            where TAttribute : Attribute
        {
            Type EnumType = typeof(T);
            // The struct constraint admits any value type, so whether T is an enum has to be
            // checked at run time.
            if (!EnumType.IsEnum)
            {
                throw new ArgumentException($"必須為列舉型別", nameof(ByEnum));
            }

            string EnumName = ByEnum.ToString();
            // The field is looked up by the value's name. A value that has no single declared
            // name, such as an undefined number or a combination of flags, finds no field and
            // throws. A member without the attribute returns null.
            FieldInfo Field = EnumType.GetField(ByEnum.ToString());
            if (Field == default)
            {
                throw new InvalidOperationException($"找不到名稱為 {EnumName} 的列舉項目");
            }

            return Field.GetCustomAttribute<TAttribute>();
        }

        /// <summary>
        /// 計算 MD5
        /// </summary>
        /// <param name="ByText"></param>
        public static string GetMd5(string ByText)
        {
            // The text is encoded as UTF-8 before hashing, and a null string throws inside
            // Encoding.GetBytes.
            return GetMd5(Encoding.UTF8.GetBytes(ByText));
        }

        /// <summary>
        /// 計算 MD5
        /// </summary>
        /// <param name="ByBytes"></param>
        public static string GetMd5(byte[] ByBytes)
        {
            System.Security.Cryptography.MD5 MD5 = System.Security.Cryptography.MD5.Create();
            using (MD5)
            {
                // The 16-byte digest is returned as 24 characters of Base64, not hex, so it will
                // not equal a hex-formatted MD5 string.
                return Convert.ToBase64String(MD5.ComputeHash(ByBytes));
            }
        }

        public static string CreateRandomText(int ByLength)
        {
            // Uses digits plus upper- and lower-case letters, a pool of 62 characters.
            return CreateRandomText(ByLength, RandomTextRules.Numeric | RandomTextRules.UpperEnglishChar | RandomTextRules.LowerEnglishChar);
        }

        public static string CreateRandomText(int ByLength, RandomTextRules ByRules)
        {
            // The pool is built in the order digits, upper case, lower case, special characters;
            // each rule flag only adds characters to it.
            string ValueRange = string.Empty;
            if ((ByRules & RandomTextRules.Numeric) == RandomTextRules.Numeric)
            {
                ValueRange += "1234567890";
            }
            if ((ByRules & RandomTextRules.UpperEnglishChar) == RandomTextRules.UpperEnglishChar)
            {
                ValueRange += "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            }
            if ((ByRules & RandomTextRules.LowerEnglishChar) == RandomTextRules.LowerEnglishChar)
            {
                ValueRange += "abcdefghijklmnopqrstuvwxyz";
            }
            if ((ByRules & RandomTextRules.SpecialChar) == RandomTextRules.SpecialChar)
            {
                ValueRange += "~!@#$%^&*()_+{}|\":?><`-=[]\\';/.,";
            }

            StringBuilder Builder = new StringBuilder();
            using (System.Security.Cryptography.RandomNumberGenerator Generator = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                byte[] Buffer = new byte[4];
                while (Builder.Length < ByLength)
                {
                    Generator.GetBytes(Buffer);
                    // Each character comes from four random bytes read as an unsigned integer,
                    // modulo the pool size. For example, 1000 with the 62-character pool gives
                    // index 8, which is '9'. With no rule flags the pool is empty and this modulo
                    // throws DivideByZeroException. A length of zero or less skips the loop and
                    // returns an empty string.
                    int Index = (int)(BitConverter.ToUInt32(Buffer, 0) % (uint)ValueRange.Length);
                    char Value = ValueRange[Index];
                    Builder.Append(Value);
                }
            }
            return Builder.ToString();
        }

        public static PasscodeRuleValidationResult CheckPasscode(string ByPasscode)
        {
            if (string.IsNullOrEmpty(ByPasscode))
            {
                // A null or empty passcode throws instead of returning a result.
                throw new ArgumentNullException(nameof(ByPasscode), "密碼不可為空");
            }

            // Lengths from 8 to 16 inclusive pass. The checks run in a fixed order: "1234567"
            // fails on length, "12345678" reports a missing letter, and "abcdefgh" reports a
            // missing digit.
            if (ByPasscode.Length < 8 || 16 < ByPasscode.Length)
            {
                return PasscodeRuleValidationResult.Legnth;
            }

            bool Logical = false;

            // 密碼須同時包含英文字母及數字
            string Text = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            // Only ASCII letters count here. Other characters are allowed but do not satisfy
            // either check.
            for (int i = 0; i < Text.Length; i++)
            {
                if (ByPasscode.Contains(Text[i]))
                {
                    Logical = true;
                    break;
                }
            }
            if (Logical == false)
            {
                return PasscodeRuleValidationResult.EnglishNotFound;
            }

            Logical = false;
            Text = "1234567890";
            for (int i = 0; i < Text.Length; i++)
            {
                if (ByPasscode.Contains(Text[i]))
                {
                    Logical = true;
                    break;
                }
            }
            if (Logical == false)
            {
                return PasscodeRuleValidationResult.NumericNotFound;
            }

            return PasscodeRuleValidationResult.OK;
        }

        public static bool IsNullOrEmpty(params object[] ByArray)
        {
            // Uses the strict test, so strings made only of whitespace count as non-empty.
            return IsNullOrEmpty(false, ByArray);
        }

        public static bool IsNullOrEmpty(bool AllowWhiteSpace, params object[] ByArray)
        {
            // A null array, or a call with no arguments at all, counts as empty.
            if (ByArray == null || ByArray.Length == 0)
            {
                return true;
            }

            // True selects IsNullOrWhiteSpace, so items made only of whitespace count as empty;
            // false selects IsNullOrEmpty.
            Func<string, bool> Test = (AllowWhiteSpace) ? (Func<string, bool>)string.IsNullOrWhiteSpace : (Func<string, bool>)string.IsNullOrEmpty;
            foreach (object Item in ByArray)
            {
                if (Item == default)
                {
                    return true;
                }

                // Items that are not strings are judged by their ToString, so the number 0 becomes
                // "0" and is not empty.
                string Value = Item.ToString();
                if (Test.Invoke(Value))
                {
                    return true;
                }
            }

            return false;
        }

        public static bool CheckEmailFormat(string ByEmail)
        {
            return Regex.IsMatch(ByEmail, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);
        }
    }
}
