/*
 * Supplies the source-code words for null, true and false in the language chosen by
 * Environments.CodeLanguage. Each property calls its Get method, and each overload taking a
 * Language forwards to the parameterless one, so every route ends in one of three switches on
 * Environments.CodeLanguage.
 */
namespace DralaTix
{
    /// <summary>
    /// 提供語言詞彙
    /// </summary>
    public sealed class Vocabularys
    {
        /// <summary>
        /// 處置式靜態初始化
        /// </summary>
        private Vocabularys() { }

        /// <summary>
        /// 處置式靜態初始化
        /// </summary>
        static Vocabularys() { }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        /// 空值的詞彙表達方式
        /// </summary>
        public static string NullExpression
        {
            // Reads the language on each call, so a change to Environments.CodeLanguage shows up
            // at once.
            get
            {
                return GetNullExpression();
            }
        }

        /// <summary>
        /// 取得空值的詞彙表達方式
        /// </summary>
        public static string GetNullExpression()
        {
            // Visual Basic gets "Nothing"; C# and any other CodeLanguage value get the C# keyword
            // "null".
            switch (Environments.CodeLanguage)
            {
                case CodeLanguage.VisualBasic:
                    return "Nothing";

                case CodeLanguage.CSharp:
                    return "null";
            }

            return "null";
        }

        /// <summary>
        /// 取得空值的詞彙表達方式
        /// </summary>
        /// <param name="ByLanguage">語言</param>
        /// <returns>空值的詞彙表達方式</returns>
        public static string GetNullExpression(Language ByLanguage)
        {
            // Forwards to the parameterless overload, so the result follows
            // Environments.CodeLanguage.
            return GetNullExpression();
        }

        /// <summary>
        /// 真的詞彙表達方式
        /// </summary>
        public static string TrueExpression
        {
            // Like NullExpression, computed on every read rather than stored.
            get
            {
                return GetTrueExpression();
            }
        }

        /// <summary>
        /// 取得真的詞彙表達方式
        /// </summary>
        /// <returns>真的詞彙表達方式</returns>
        public static string GetTrueExpression()
        {
            // Visual Basic gets a capitalised "True"; every other language value falls through to
            // "true".
            switch (Environments.CodeLanguage)
            {
                case CodeLanguage.VisualBasic:
                    return "True";

                case CodeLanguage.CSharp:
                    return "true";
            }

            return "true";
        }

        /// <summary>
        /// 取得真的詞彙表達方式
        /// </summary>
        /// <param name="ByLanguage">語言</param>
        /// <returns>真的詞彙表達方式</returns>
        public static string GetTrueExpression(Language ByLanguage)
        {
            // Same forwarding as the other overloads, so the word depends on
            // Environments.CodeLanguage.
            return GetTrueExpression();
        }

        /// <summary>
        /// 假的詞彙表達方式
        /// </summary>
        public static string FalseExpression
        {
            get
            {
                return GetFalseExpression();
            }
        }

        /// <summary>
        /// 取得假的詞彙表達方式
        /// </summary>
        /// <returns>假的詞彙表達方式</returns>
        public static string GetFalseExpression()
        {
            // Visual Basic gets "False"; C# and unlisted values get "false".
            switch (Environments.CodeLanguage)
            {
                case CodeLanguage.VisualBasic:
                    return "False";

                case CodeLanguage.CSharp:
                    return "false";
            }

            return "false";
        }

        /// <summary>
        /// 取得假的詞彙表達方式
        /// </summary>
        /// <param name="ByLanguage">語言</param>
        /// <returns>假的詞彙表達方式</returns>
        public static string GetFalseExpression(Language ByLanguage)
        {
            // Forwards like the other Language overloads.
            return GetFalseExpression();
        }
    }
}
