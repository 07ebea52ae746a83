/*
 * Builds a map from an enum's integer values to display text using reflection. For each enum name,
 * it reads the field's optional Description and Browsable attributes, parses the name back into a
 * T and converts that to an int. The display text is the name unless a Description replaces it.
 * Fields marked Browsable(false) are left out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace NorreDor.HealthStewardApp
{
    public static class TransEnum
    {
        /// <summary>
        /// enum 轉 Dictionary
        /// </summary>
        /// <typeparam name="T">需指定 Enum 類型</typeparam>
        /// <returns>整數+文字</returns>
        public static Dictionary<int, string> ToDictionary<T>() where T : struct
        {
            // The struct constraint still allows non-enum types, and GetEnumNames throws
            // ArgumentException for those.
            string[] items = typeof(T).GetEnumNames();
            Dictionary<int, string> rtnvalue = new Dictionary<int, string>();

            for (int i = 0; i < items.Length; i++)
            {
                FieldInfo fileldInfo = typeof(T).GetField(items[i]);
                DescriptionAttribute descriptionAttribute = null;
                BrowsableAttribute browsableAttribute = null;
                string Display = items[i];

                if (fileldInfo != null)
                {
                    descriptionAttribute = Attribute.GetCustomAttribute(fileldInfo, typeof(DescriptionAttribute)) as DescriptionAttribute;
                    browsableAttribute = Attribute.GetCustomAttribute(fileldInfo, typeof(BrowsableAttribute)) as BrowsableAttribute;
                }

                T something;

                if(Enum.TryParse<T>(items[i], out something))
                {
                    int Numerical = Convert.ToInt32(something);
                    if (descriptionAttribute != null)
                        Display = descriptionAttribute.Description;

                    // For example, [Description("Yes")] A = 1 yields {1, "Yes"}, while
                    // [Browsable(false)] B = 2 is skipped.
                    if (browsableAttribute != null)
                    {
                        if (browsableAttribute.Browsable)
                            rtnvalue.Add(Numerical, Display);
                    }
                    else
                    {
                        // Dictionary.Add throws if two names share one numeric value, as aliased
                        // enum members do.
                        rtnvalue.Add(Numerical, Display);
                    }
                }               
            }

            return rtnvalue;
        }
    }
}
