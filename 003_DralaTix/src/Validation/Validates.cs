/*
 * Static checks for common formats: email, mobile and landline numbers by regular expression, an
 * ID number by a checksum, a password by its length and character classes, and emptiness across
 * several values at once. ValidateObject connects the attribute classes. It defers to an object's
 * own IValidation implementation when there is one. Otherwise it gathers validation attributes
 * from the object's interfaces and from its own properties, lets a class attribute replace an
 * interface attribute of the same type, runs them in Sort order, and collects failure messages for
 * each property into a ValidationResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace DralaTix.Validation
{
    /// <summary>
    /// 驗證程式
    /// </summary>
    public static class Validates
    {
        #region 常數
        /// <summary>
        /// 電子信箱正規表達式
        /// </summary>
        public const string EmailFormatReglarExpression = @"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$";
        /// <summary>
        /// 固定電話號碼正規表達式
        /// </summary>
        public const string TelephoneNumberFormatReglarExpression = @"^(\d{3,4}-)?\d{6,8}$";
        /// <summary>
        /// 手機號碼格式
        /// </summary>
        public const string PhoneNumberFormatReglarExpression = "^09[0-9]{8}$";
        #endregion

        #region E-Mail

        /// <summary>
        /// 檢查E-Mail格式
        /// </summary>
        /// <param name="ByEmail">E-Mail</param>
        /// <returns>true/false</returns>
        public static bool CheckEmailFormat(string ByEmail)
        {
            // Each one-argument check forwards to its two-argument form with the matching
            // constant, so callers can give a different pattern through the longer overload.
            return CheckEmailFormat(EmailFormatReglarExpression, ByEmail);
        }

        /// <summary>
        /// 檢查E-Mail格式
        /// </summary>
        /// <param name="ByRegexExpression">正規表達式</param>
        /// <param name="ByEmail">E-Mail</param>
        /// <returns>true/false</returns>
        public static bool CheckEmailFormat(string ByRegexExpression, string ByEmail)
        {
            // A null address makes Regex.IsMatch throw an exception instead of returning false.
            return Regex.IsMatch(ByEmail, ByRegexExpression);
        }
        #endregion

        #region 手機號碼
        /// <summary>
        /// 檢查手機號碼格式
        /// </summary>
        /// <param name="ByPhoneNumber">手機號碼</param>
        /// <returns>true/false</returns>
        public static bool CheckPhoneNumberFormat(string ByPhoneNumber)
        {
            // The default pattern needs exactly ten digits starting with 09, so "0912345678"
            // passes and "912345678" fails.
            return CheckPhoneNumberFormat(PhoneNumberFormatReglarExpression, ByPhoneNumber);
        }

        /// <summary>
        /// 檢查手機號碼格式
        /// </summary>
        /// <param name="ByRegexExpression">正規表達式</param>
        /// <param name="ByPhoneNumber">手機號碼</param>
        /// <returns>true/false</returns>
        public static bool CheckPhoneNumberFormat(string ByRegexExpression, string ByPhoneNumber)
        {
            return Regex.IsMatch(ByPhoneNumber, ByRegexExpression);
        }
        #endregion

        #region 電話號碼
        /// <summary>
        /// 檢查電話號碼格式
        /// </summary>
        /// <param name="ByTelephoneNumber">電話號碼</param>
        /// <returns>true/false</returns>
        public static bool CheckTelephoneNumberFormat(string ByTelephoneNumber)
        {
            // The default pattern allows an optional 3- or 4-digit prefix with a hyphen, followed
            // by 6 to 8 digits: "021-12345678" and "1234567" pass, while "02-12345678" fails
            // because its prefix has only two digits.
            return CheckTelephoneNumberFormat(TelephoneNumberFormatReglarExpression, ByTelephoneNumber);
        }


        /// <summary>
        /// 檢查電話號碼格式
        /// </summary>
        /// <param name="ByRegexExpression">正規表達式</param>
        /// <param name="ByTelephoneNumber">電話號碼</param>
        /// <returns>true/false</returns>
        public static bool CheckTelephoneNumberFormat(string ByRegexExpression, string ByTelephoneNumber)
        {
            return Regex.IsMatch(ByTelephoneNumber, ByRegexExpression);
        }


        #endregion

        #region 身分證驗證
        /// <summary>
        /// 檢查身分證
        /// </summary>
        /// <param name="ByIdNo">身分證號碼</param>
        /// <returns></returns>
        public static IdNoValidateResult CheckIdNo(string ByIdNo)
        {
            // Null or empty input is reported as a length problem before any other check runs.
            if (string.IsNullOrEmpty(ByIdNo))
            {
                return IdNoValidateResult.LengthUnvalid;
            }
            IdNoValidateResult Result = IdNoValidateResult.Accept;
            // A letter's value is its index in this table plus 10, so the first entry "A" becomes
            // 10 and the second entry "B" becomes 11.
            string[] char_idset = { "A", "B", "C", "D", "E", "F", "G", "H", "J", "K", "L", "M", "N", "P", "Q", "R", "S", "T", "U", "V", "X", "Y", "W", "Z", "I", "O" };
            int[] list_no;//運算表格 
            bool IsNotFound = false;
            string strSexNumber = null;

            // Upper-casing and trimming let " a123456789 " be checked as "A123456789".
            string idNo = ByIdNo.ToUpper().Trim();

            // Any exception thrown inside, such as a non-digit reaching Convert.ToInt32, ends as
            // UnknowError instead of escaping to the caller.
            try
            {

                if (idNo.Length == 10)
                {

                    // The second character chooses the scheme: a digit takes the branch below, and
                    // anything else takes the else branch, which expects a letter.
                    strSexNumber = idNo.Substring(1, 1);
                    if (int.TryParse(strSexNumber, out _))
                    {


                        for (int i = 0; i < char_idset.Length; i++)
                        {
                            if (idNo[0].ToString().Equals(char_idset[i]))
                            {
                                // The leading letter becomes two digits, making an 11-digit
                                // string: "A123456789" becomes "10123456789".
                                idNo = (i + 10) + idNo.Substring(1, 9);
                                IsNotFound = true;
                                break;
                            }
                        }
                        // The flag becomes true on a match. If it is still false here, the first
                        // character is not a letter in the table.
                        if (!IsNotFound)
                        {
                            Result = IdNoValidateResult.AreaUnvalid;
                            return Result;
                        }

                        // Eleven weights, one for each digit of the expanded string. For
                        // "10123456789" the weighted sum is 1+0+8+14+18+20+20+18+14+8+9 = 130,
                        // which is a multiple of 10, so "A123456789" is accepted.
                        list_no = new int[] { 1, 9, 8, 7, 6, 5, 4, 3, 2, 1, 1 };

                        int temp = 0;

                        // A non-digit among the characters after the second throws inside
                        // Convert.ToInt32 and ends as UnknowError.
                        for (int i = 0; i < list_no.Length; i++)
                        {
                            int t = Convert.ToInt32(idNo[i].ToString()) * list_no[i];
                            temp += t;
                        }
                        if (temp % 10 != 0)
                        {
                            Result = IdNoValidateResult.RuleUnvalid;
                            return Result;

                        }
                    }
                    else
                    {
                        // In this branch, both the first and the second characters must be letters
                        // from the table.
                        string strCityNumber = null;
                        for (int i = 0; i < char_idset.Length; i++)
                        {
                            if (idNo[0].ToString().Equals(char_idset[i]))
                            {
                                // The first letter keeps its full two-digit value.
                                strCityNumber = (i + 10).ToString();
                                IsNotFound = true;
                                break;
                            }
                        }
                        if (!IsNotFound)
                        {
                            Result = IdNoValidateResult.AreaUnvalid;
                            return Result;
                        }
                        IsNotFound = false;
                        // The flag was reset above so that this search for the second letter
                        // starts fresh.
                        for (int i = 0; i < char_idset.Length; i++)
                        {
                            if (idNo[1].ToString().Equals(char_idset[i]))
                            {
                                strSexNumber = (i + 10).ToString();
                                // Only the last digit of the second letter's value is kept: "B"
                                // gives 11 and keeps "1", while "A" gives 10 and keeps "0".
                                strSexNumber = strSexNumber[strSexNumber.Length - 1].ToString();
                                IsNotFound = true;
                                break;
                            }
                        }
                        if (!IsNotFound)
                        {
                            Result = IdNoValidateResult.SexUnvalid;
                            return Result;
                        }
                        // The last character is the check digit, and it is read before the string
                        // is rebuilt without it.
                        int liChange4 = Convert.ToInt32(idNo[idNo.Length - 1].ToString());
                        StringBuilder strtemp = new StringBuilder(strCityNumber + strSexNumber);

                        // The rebuilt string is the two digits of the first letter, one digit for
                        // the second letter, and the seven characters before the check digit,
                        // which makes ten digits for the ten weights below.
                        for (int i = 2; i < idNo.Length - 1; i++)
                        {
                            strtemp.Append(idNo[i]);
                        }
                        idNo = strtemp.ToString();

                        list_no = new int[] { 1, 9, 8, 7, 6, 5, 4, 3, 2, 1 };

                        int li4 = 0;
                        for (int j = 0; j < list_no.Length; j++)
                        {
                            int t = Convert.ToInt32(idNo[j].ToString()) * list_no[j];
                            string str = t.ToString();
                            // Each product is reduced to its last digit before summing, so 9 × 8 =
                            // 72 adds 2.
                            if (str.Length >= 2)
                            {
                                t = Convert.ToInt32(str[str.Length - 1].ToString());
                            }
                            li4 += t;
                        }
                        string str4 = li4.ToString();
                        // The expected check digit is the last digit of 10 minus the last digit of
                        // the sum. A sum of 47 gives 7 and expects 3, and a sum ending in 0 gives
                        // 10 and expects 0.
                        if (str4.Length >= 2)
                        {
                            li4 = Convert.ToInt32(str4[str4.Length - 1].ToString());
                        }
                        str4 = (10 - li4).ToString();
                        li4 = int.Parse(str4[str4.Length - 1].ToString());
                        if (li4 != liChange4)
                        {
                            Result = IdNoValidateResult.RuleUnvalid;
                        }
                    }
                }
                else
                    Result = IdNoValidateResult.LengthUnvalid;

            }
            catch
            {
                Result = IdNoValidateResult.UnknowError;
            }
            return Result;

        }
        #endregion

        #region 密碼驗證
        /// <summary>
        /// 檢查密碼格式
        /// </summary>
        /// <param name="ByPasscode">密碼</param>
        /// <returns></returns>
        public static PasscodeRuleValidationResult CheckPasscode(string ByPasscode)
        {
            // Unlike the format checks, an empty password throws an exception instead of returning
            // a result.
            if (string.IsNullOrEmpty(ByPasscode))
            {
                throw new ArgumentNullException(nameof(ByPasscode), "密碼不可為空");
            }

            // Only lengths from 8 to 16 inclusive pass this step.
            if (ByPasscode.Length < 8 || ByPasscode.Length > 16)//檢查數量
            {
                return PasscodeRuleValidationResult.Legnth;
            }

            // Checks run in order and return the first failure: length, then an ASCII letter, then
            // a digit. "abcdefgh" returns NumericNotFound, and "12345678" returns EnglishNotFound.
            bool Result = false;
            // Only ASCII letters count, so a letter such as "é" does not meet this rule.
            string linE = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            for (int i = 0; i < linE.Length; i++)
            {
                string e = linE[i].ToString();
                if (ByPasscode.Contains(e))
                {
                    Result = true;
                    break;
                }
            }
            if (!Result)
            {
                return PasscodeRuleValidationResult.EnglishNotFound;
            }

            Result = false;
            linE = "1234567890";
            for (int i = 0; i < linE.Length; i++)
            {
                string e = linE[i].ToString();
                if (ByPasscode.Contains(e))
                {
                    Result = true;
                    break;
                }
            }

            if (!Result)
            {
                return PasscodeRuleValidationResult.NumericNotFound;
            }

            // Other characters, such as symbols, neither help nor harm the result.
            return PasscodeRuleValidationResult.OK;

        }
        #endregion

        #region 空值驗證


        /// <summary>
        /// 檢查是否為空值
        /// </summary>
        /// <param name="ByArray">陣列</param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(params object[] ByArray)
        {
            // Uses the strict form, in which only null or empty text counts as empty.
            return IsNullOrEmpty(false, ByArray);
        }

        /// <summary>
        /// 檢查是否為空值
        /// </summary>
        /// <param name="AllowWhiteSpace">允許空白</param>
        /// <param name="ByArray">陣列</param>
        public static bool IsNullOrEmpty(bool AllowWhiteSpace, params object[] ByArray)
        {
            // Having no values at all counts as empty, so IsNullOrEmpty() with no arguments
            // returns true.
            if (ByArray == null || ByArray.Length == 0) return true;

            Func<string, bool> Func;
            // When AllowWhiteSpace is true, whitespace-only text such as " " also counts as empty.
            if (AllowWhiteSpace)
            {
                Func = string.IsNullOrWhiteSpace;
            }
            else
            {
                Func = string.IsNullOrEmpty;
            }
            // Returns true as soon as any one item is empty, judged by its ToString text: ("a",
            // "", "b") gives true.
            foreach (object Item in ByArray)
            {
                if (Item == null) return true;
                var Text = Item.ToString();
                if (Func(Text)) return true;
            }

            return false;
        }

        #endregion

        #region 物件驗證
        /// <summary>
        /// True when PropertyIgnoreAttribute is declared on the property. ValidateObject skips such
        /// properties in both of its passes.
        /// </summary>
        private static bool HasIgnoreAttribute(PropertyInfo ByProperty)
        {
            var Attrs = ByProperty.GetCustomAttributes(typeof(PropertyIgnoreAttribute), false);
            if (Attrs == null || Attrs.Length == 0) return false;

            var Find = Attrs.Where(attr => attr is PropertyIgnoreAttribute)
                            .Select(attr => attr as PropertyIgnoreAttribute)
                            .FirstOrDefault();
            return Find != null;
        }


        /// <summary>
        /// 驗證物件
        /// </summary>
        /// <typeparam name="T">物件類別</typeparam>
        /// <param name="ByObject">物件</param>
        /// <param name="StopWhenFailure">驗證失敗停止</param>
        /// <returns>驗證結果</returns>
        public static ValidationResult ValidateObject<T>(T ByObject, bool StopWhenFailure = true)
        {
            // The cast sends the value to the object overload, where the runtime type, not T,
            // drives reflection.
            return ValidateObject((object)ByObject, StopWhenFailure);
        }

        /// <summary>
        /// 驗證物件
        /// </summary>
        /// <param name="ByObject">物件</param>
        /// <param name="StopWhenFailure">驗證失敗停止</param>
        /// <returns>驗證結果</returns>
        public static ValidationResult ValidateObject(object ByObject, bool StopWhenFailure = true)
        {
            if (ByObject == null)
            {
                throw new ArgumentNullException(nameof(ByObject), "物件不可為空");
            }

            Type ObjectType = ByObject.GetType();

            bool HasFailure = false;
            var FailureMessages = new Dictionary<string, List<string>>();
            // An object that implements IValidation validates itself, and its attributes are not
            // read at all.
            if (ByObject is IValidation)
            {
                var Validation = (IValidation)ByObject;
                HasFailure = !Validation.Validate(out Dictionary<string, string> ValidateFailureMessages);

                if (HasFailure)
                {
                    if (ValidateFailureMessages != null)
                    {
                        foreach (var Message in ValidateFailureMessages)
                        {
                            // Each key gets a new list holding one message, which matches the
                            // per-property list shape of the attribute path.
                            FailureMessages[Message.Key] = new List<string>();
                            FailureMessages[Message.Key].Add(Message.Value);
                        }
                    }
                }

            }
            else
            {
                //反射物件
                var Attributes = new Dictionary<string, List<Tuple<Type, IValidationAttribute>>>();

                #region 讀取屬性
                // Interface properties are read first, so the class's own attributes can replace
                // them in the second pass.
                var Interfaces = ObjectType.GetInterfaces();

                foreach (Type IType in Interfaces)
                {
                    var IProperties = IType.GetProperties();
                    foreach (PropertyInfo Property in IProperties)
                    {
                        if (HasIgnoreAttribute(Property))
                        {
                            continue;
                        }

                        // Looking up by the IValidationAttribute interface type returns attributes
                        // of every class that implements it.
                        var Attrs = Property.GetCustomAttributes(typeof(IValidationAttribute), false);
                        if (Attrs == null || Attrs.Length == 0)
                        {
                            continue;
                        }
                        List<Tuple<Type, IValidationAttribute>> List;
                        if (Attributes.ContainsKey(Property.Name))
                        {
                            List = Attributes[Property.Name];
                        }
                        else
                        {
                            List = new List<Tuple<Type, IValidationAttribute>>();
                            Attributes.Add(Property.Name, List);
                        }

                        // Across several interfaces, the first attribute of a given type for a
                        // property name is kept, and later ones of the same type are dropped.
                        var Items = Attrs.Select(Attribute => new { Attribute, Attr = Attribute as IValidationAttribute })
                                            .Where(a => a.Attr != null && !List.Where(t => t.Item1.Equals(a.Attr.GetType()))
                                                                             .Any())
                                            .OrderBy(a => a.Attr.Sort)
                                            .Select(a => Tuple.Create(a.Attr.GetType(), a.Attr));
                        if (Items.Any())
                        {
                            List.AddRange(Items);
                        }



                    }
                }


                // The runtime type's public properties, including inherited ones, form the second
                // pass.
                var Properties = ObjectType.GetProperties();
                foreach (var Property in Properties)
                {
                    if (HasIgnoreAttribute(Property))
                    {
                        continue;
                    }
                    var Attrs = Property.GetCustomAttributes(typeof(IValidationAttribute), false);
                    if (Attrs == null || Attrs.Length == 0)
                    {
                        continue;
                    }
                    List<Tuple<Type, IValidationAttribute>> List;
                    if (Attributes.ContainsKey(Property.Name))
                    {
                        List = Attributes[Property.Name];
                    }
                    else
                    {
                        List = new List<Tuple<Type, IValidationAttribute>>();
                        Attributes.Add(Property.Name, List);
                    }

                    var Items = Attrs.Select(Attribute => new { Attribute, Attr = Attribute as IValidationAttribute })
                                        .Where(a => a.Attr != null)
                                        .OrderBy(a => a.Attr.Sort)
                                        .Select(a => Tuple.Create(a.Attr.GetType(), a.Attr))
                                        ;
                    // For each attribute type found on the class property, any entry of that type
                    // taken from an interface is removed first, so the class's attribute replaces
                    // it.
                    if (Items.Any())
                    {
                        foreach (var Tuple in Items)
                        {
                            var Find = List.Where(t => t.Item1.Equals(Tuple.Item1));
                            if (Find.Any())
                            {
                                List.Remove(Find.First());
                            }
                        }

                        List.AddRange(Items);
                    }
                }

                // An object with no property carrying a validation attribute is treated as an
                // error, not as a pass.
                if (Attributes.Count == 0)
                {
                    throw new InvalidOperationException("指定的物件沒有可驗證的項目");
                }

                #endregion


                #region 進行驗證
                foreach (var Name in Attributes.Keys)
                {
                    var Attrs = Attributes[Name];
                    if (Attrs.Count == 0) continue;

                    // Sort is applied again over the merged list, so interface and class
                    // attributes interleave: a class attribute with Sort 2 runs after an interface
                    // attribute with Sort 1.
                    var Items = Attrs.OrderBy(t => t.Item2.Sort)
                                     .Select(t => t.Item2);

                    var Messages = new List<string>();
                    // Looked up by name on the runtime type, then on its interfaces.
                    var Property = ObjectType.GetProperty(Name)
                                   ?? Interfaces.Select(i => i.GetProperty(Name)).FirstOrDefault(p => p != null);
                    // One context is built for each property and shared by all of its attributes.
                    var Context = new ValidationContext(ByObject, Property);

                    foreach (var Item in Items)
                    {
                        // The public two-argument Validate always asks for messages, so each
                        // failing attribute adds its own message to Messages.
                        bool ItemResult = Item.Validate(Context, Messages);
                        if (ItemResult) continue;

                        HasFailure = true;
                        // With StopWhenFailure, the first failing attribute ends this property,
                        // and the check after the loop ends the whole object. Otherwise, every
                        // attribute on every property runs.
                        if (StopWhenFailure)
                        {
                            break;
                        }
                    }
                    // A property that failed without adding a message, such as a text-pairing
                    // check on null, leaves no entry here but still makes the result invalid
                    // through HasFailure.
                    if (Messages.Count > 0)
                    {
                        FailureMessages.Add(Property.Name, Messages);
                    }

                    if (HasFailure && StopWhenFailure)
                    {
                        break;
                    }
                }
                #endregion
            }


            //Wrap驗證結果
            ValidationResult Result = new ValidationResult(!HasFailure, FailureMessages);
            return Result;
        }


        #endregion
    }
}
