/*
 * Holds an ARGB colour as four bytes, together with a serial tag and a category tag, and supplies
 * a fixed set of predefined colours that the static constructor builds once. Public callers can
 * only make Custom-tagged colours, through FromArgb. The internal FromArgbInternal overloads build
 * colours with other tags and refuse None and Custom. The tags alone drive the Is… flag
 * properties, while ToStandardColor hands the four bytes to System.Drawing.Color. Every field is
 * set when a value is built, and nothing in the struct changes it afterwards.
 */
using System;

namespace DralaTix.MaterialDesign
{
    /// <summary>
    /// 代表色彩物件
    /// </summary>
    public struct MaterialColor
    {
        /// <summary>
        /// 表示空色彩
        /// </summary>
        public static MaterialColor Empty;

        /// <summary>
        /// 表示背景色彩
        /// </summary>
        public static MaterialColor Background;

        /// <summary>
        /// 表示表面色彩
        /// </summary>
        public static MaterialColor Surface;

        /// <summary>
        /// 表示錯誤色彩
        /// </summary>
        public static MaterialColor Error;

        /// <summary>
        /// 表示主色彩上色彩
        /// </summary>
        public static MaterialColor OnPrimary;

        /// <summary>
        /// 表示輔色彩上色彩
        /// </summary>
        public static MaterialColor OnSecondary;

        /// <summary>
        /// 表示背景色彩上色彩
        /// </summary>
        public static MaterialColor OnBackground;

        /// <summary>
        /// 表示表面色彩上色彩
        /// </summary>
        public static MaterialColor OnSurface;

        /// <summary>
        /// 表示錯誤色彩上色彩
        /// </summary>
        public static MaterialColor OnError;

        /// <summary>
        /// 表示無效色彩
        /// </summary>
        public static MaterialColor Disabled;

        // 透明度
        private byte _Alpha;
        // 紅色色彩成份
        private byte _Red;
        // 綠色色彩成份
        private byte _Green;
        // 藍色色彩成份
        private byte _Blue;
        // 色彩編號
        private MaterialColorSerial _Serial;
        // 色彩類別
        private MaterialColorCategory _Category;

        // 建構函式
        static MaterialColor()
        {
            // Empty is the only predefined colour whose serial and category are both None, which
            // is exactly the pair IsEmpty checks for. Its zero alpha also makes it fully
            // transparent.
            Empty = new MaterialColor(byte.MinValue, byte.MinValue, byte.MinValue, byte.MinValue, MaterialColorSerial.None, MaterialColorCategory.None);
            // The remaining predefined colours are all fully opaque (alpha 255) and all take the
            // Additional category. Background, Surface, OnPrimary and OnError are white, with
            // every channel at 255.
            Background = new MaterialColor(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue, MaterialColorSerial.Background, MaterialColorCategory.Additional);
            Surface = new MaterialColor(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue, MaterialColorSerial.Surface, MaterialColorCategory.Additional);
            // Error is opaque, with red 176, green 0 and blue 32.
            Error = new MaterialColor(byte.MaxValue, 176, 0, 32, MaterialColorSerial.Error, MaterialColorCategory.Additional);
            OnPrimary = new MaterialColor(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue, MaterialColorSerial.OnPrimary, MaterialColorCategory.Additional);
            // OnSecondary, OnBackground and OnSurface are opaque black, with all three channels at
            // zero.
            OnSecondary = new MaterialColor(byte.MaxValue, byte.MinValue, byte.MinValue, byte.MinValue, MaterialColorSerial.OnSecondary, MaterialColorCategory.Additional);
            OnBackground = new MaterialColor(byte.MaxValue, byte.MinValue, byte.MinValue, byte.MinValue, MaterialColorSerial.OnBackground, MaterialColorCategory.Additional);
            OnSurface = new MaterialColor(byte.MaxValue, byte.MinValue, byte.MinValue, byte.MinValue, MaterialColorSerial.OnSurface, MaterialColorCategory.Additional);
            OnError = new MaterialColor(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue, MaterialColorSerial.OnError, MaterialColorCategory.Additional);
            // Disabled is an opaque grey with each channel at 66.
            Disabled = new MaterialColor(byte.MaxValue, 66, 66, 66, MaterialColorSerial.Disabled, MaterialColorCategory.Additional);
        }

        // 私用建構函式
        private MaterialColor(byte ByAlpha, byte ByRed, byte ByGreen, byte ByBlue, MaterialColorSerial BySerial, MaterialColorCategory ByCategory)
        {
            // Only the static constructor calls this private constructor, and it stores the
            // arguments without any check on the tags.
            _Alpha = ByAlpha;
            _Red = ByRed;
            _Green = ByGreen;
            _Blue = ByBlue;
            _Serial = BySerial;
            _Category = ByCategory;
        }

        /// <summary>
        /// 從色彩分量值中建立新的色彩結構
        /// </summary>
        /// <param name="ByAlpha">指定A值</param>
        /// <param name="ByRed">指定R值</param>
        /// <param name="ByGreen">指定G值</param>
        /// <param name="ByBlue">指定B值</param>
        /// <returns>返回色彩結構</returns>
        public static MaterialColor FromArgb(byte ByAlpha, byte ByRed, byte ByGreen, byte ByBlue)
        {
            // Any byte combination is accepted, and the result is always tagged Custom in both
            // serial and category. IsMaterialSerial and IsMaterialCategory therefore return false
            // for it, and IsEmpty returns false too, even for 0,0,0,0.
            return new MaterialColor()
            {
                _Alpha = ByAlpha,
                _Red = ByRed,
                _Green = ByGreen,
                _Blue = ByBlue,
                _Serial = MaterialColorSerial.Custom,
                _Category = MaterialColorCategory.Custom
            };
        }

        // 私用
        internal static MaterialColor FromArgbInternal(byte ByAlpha, byte ByRed, byte ByGreen, byte ByBlue, MaterialColorCategory ByCategory, MaterialColorSerial BySerial)
        {
            // 參數合規性檢查
            if (BySerial == MaterialColorSerial.None || BySerial == MaterialColorSerial.Custom) // 不允許為空值
            {
                // Serial None and Custom are refused, so every colour from this path counts as a
                // material serial. The serial is checked before the category, so a call with both
                // tags wrong reports the serial.
                throw new ArgumentException("無法設定 BySerial 為 'None' 或 'Custom'", nameof(BySerial));
            }
            if (ByCategory == MaterialColorCategory.None || ByCategory == MaterialColorCategory.Custom) // 不允許為空值
            {
                // Category None and Custom also throw, so IsMaterialCategory is true for every
                // colour made here. The parameter order puts the category before the serial, the
                // reverse of the private constructor.
                throw new ArgumentException("無法設定 ByCategory 為 'None' 或 'Custom'", "ByByCategorySerial");
            }

            // 傳入從此產生
            return new MaterialColor()
            {
                _Alpha = ByAlpha,
                _Red = ByRed,
                _Green = ByGreen,
                _Blue = ByBlue,
                _Serial = BySerial,
                _Category = ByCategory
            };
        }

        // 私用
        internal static MaterialColor FromArgbInternal(byte ByRed, byte ByGreen, byte ByBlue, MaterialColorCategory ByCategory, MaterialColorSerial BySerial)
        {
            // 傳入從此產生
            return FromArgbInternal(byte.MaxValue, ByRed, ByGreen, ByBlue, ByCategory, BySerial);
        }

        /// <summary>
        /// 指示此色彩是否為基礎值
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Emptiness depends only on the tags, never on the colour bytes. A Custom colour
                // of 0,0,0,0 is not empty, and a colour counts as empty only when its serial and
                // category are both None.
                if (_Serial == MaterialColorSerial.None && _Category == MaterialColorCategory.None) // 當兩者均為 None 時，等於基礎值
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 取得此色彩的 System.Drawing.Color 值
        /// </summary>
        /// <returns>返回 System.Drawing.Color</returns>
        public System.Drawing.Color ToStandardColor()
        {
            // 傳入從此產生
            return System.Drawing.Color.FromArgb(_Alpha, _Red, _Green, _Blue);
        }

        /// <summary>
        /// 取得 A 值
        /// </summary>
        public byte A
        {
            get
            {
                return _Alpha;
            }
        }

        /// <summary>
        /// 取得 R 值
        /// </summary>
        public byte R
        {
            get
            {
                return _Red;
            }
        }

        /// <summary>
        /// 取得 G 值
        /// </summary>
        public byte G
        {
            get
            {
                return _Green;
            }
        }

        /// <summary>
        /// 取得 B 值
        /// </summary>
        public byte B
        {
            get
            {
                return _Blue;
            }
        }

        /// <summary>
        /// 取得色彩編號
        /// </summary>
        public MaterialColorSerial Serial
        {
            get
            {
                return _Serial;
            }
        }

        /// <summary>
        /// 指示 Serial 成員，是否為 MaterialColorSerial 內之預設值
        /// </summary>
        public bool IsMaterialSerial
        {
            get
            {
                // None and Custom are the two serials treated as outside the material set; every
                // other serial value returns true.
                if (_Serial == MaterialColorSerial.None || _Serial == MaterialColorSerial.Custom) // 當為 None 或 Custom 時
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 指示 Serial 成員，是否為 MaterialColorSerial 內之額外色彩
        /// </summary>
        public bool IsMaterialAdditional
        {
            get
            {
                // This is a bitwise test. A serial qualifies when its value contains every bit of
                // MaterialColorSerial.Additional, not only when it equals that value.
                if ((_Serial & MaterialColorSerial.Additional) == MaterialColorSerial.Additional) // 當為額外色彩
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 指示 Category 成員，是否為 MaterialColorCategory 內之預設值
        /// </summary>
        public bool IsMaterialCategory
        {
            get
            {
                // This mirrors IsMaterialSerial for the category: None and Custom give false, and
                // every other category gives true. So every predefined colour except Empty, and
                // every FromArgbInternal result, gives true.
                if (_Category == MaterialColorCategory.None || _Category == MaterialColorCategory.Custom) // 當為 None 或 Custom 時
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 指示 Serial 成員，是否為 MaterialColorSerial 內之無障礙色彩
        /// </summary>
        public bool IsMaterialAccessibility
        {
            get
            {
                // Returns true for None and the four A-series serials listed below, and false for
                // every other serial, Custom included.
                switch (_Serial)
                {
                    case MaterialColorSerial.None:
                    case MaterialColorSerial.NoA100:
                    case MaterialColorSerial.NoA200:
                    case MaterialColorSerial.NoA400:
                    case MaterialColorSerial.NoA700:
                        {
                            return true;
                        }
                }

                return false;
            }
        }

        /// <summary>
        /// 取得色彩類別
        /// </summary>
        public MaterialColorCategory Category
        {
            get
            {
                return _Category;
            }
        }
    }
}
