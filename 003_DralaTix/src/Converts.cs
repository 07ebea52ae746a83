/*
 * Substitutes a fallback for null or DBNull, hashes text or bytes with MD5 into a Base64 string,
 * and copies matching public properties from one object to another by reflection. The string
 * hashing overload encodes its input as UTF-8 and hands the bytes to the byte overload.
 */
namespace DralaTix
{
    using System;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// 轉換函式庫
    /// </summary>
    public static class Converts
    {
        /// <summary>
        /// 指定當DBNull時回傳的值
        /// </summary>
        /// <param name="ByValue">原始值</param>
        /// <param name="ByReturnValue">參考值</param>
        /// <returns>若原始值為DBNull或null時，則回傳參考值；反之則回傳原始值</returns>
        public static object Instead(object ByValue, object ByReturnValue)
        {
            // A null reference and DBNull are treated alike, so an absent value and a database
            // column read as DBNull both yield the fallback.
            if (ByValue == null || Convert.IsDBNull(ByValue))
            {
                return ByReturnValue;
            }
            else
            {
                return ByValue;
            }
        }

        /// <summary>
        /// 取得MD5
        /// </summary>
        /// <param name="ByText">文字</param>
        /// <returns>MD5</returns>
        public static string GetMd5(string ByText)
        {
            byte[] Bytes = Encoding.UTF8.GetBytes(ByText);
            return GetMd5(Bytes);
        }

        /// <summary>
        /// 取得MD5
        /// </summary>
        /// <param name="ByBytes">類陣列</param>
        /// <returns>MD5</returns>
        public static string GetMd5(byte[] ByBytes)
        {
            MD5 MD5 = MD5.Create();
            using (MD5)
            {
                byte[] Hash = MD5.ComputeHash(ByBytes);
                // The 16-byte digest is encoded as Base64, not hex, giving 24 characters that end
                // in "==".
                string Text = Convert.ToBase64String(Hash);
                return Text;
            }
        }

        /// <summary>
        /// 複製來源物件成對應的目標物件
        /// </summary>
        /// <param name="BySource">來源物件</param>
        /// <param name="ByTarget">目標物件</param>
        public static void CopyFromObject(object BySource, object ByTarget)
        {
            // Either side being null makes the copy a silent no-op rather than an exception.
            if (BySource == null || ByTarget == null)
            {
                return;
            }

            var SourceProperties = BySource.GetType().GetProperties();
            var TargetProperties = ByTarget.GetType().GetProperties();
            // A target property is copied only if it is writable and the source has a readable
            // property with the same case-sensitive name and exactly the same type, so an int
            // source does not fill an int? target.
            var FixedProperties = TargetProperties
                .Where(x => x.CanWrite && SourceProperties.Any(y => y.CanRead && y.Name.Equals(x.Name) && y.PropertyType.Equals(x.PropertyType)));
            foreach (var Property in FixedProperties)
            {
                var Temp = SourceProperties.FirstOrDefault(x => x.Name.Equals(Property.Name));
                if (Temp == null)
                {
                    continue;
                }

                // The value read from the source is assigned as is, so a reference-type property
                // ends up pointing at the same object in both.
                object Value = Temp.GetValue(BySource);
                Property.SetValue(ByTarget, Value);
            }
        }
    }
}
