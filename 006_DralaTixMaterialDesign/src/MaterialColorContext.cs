/*
 * Picks a normal colour serial plus a darker and a lighter neighbour serial, and resolves all
 * three to colours from one palette. Both constructors validate their arguments, store them and
 * then call Initialize. Initialize fills in any variant serial that is still None by stepping the
 * normal serial through MaterialColors, then looks up each serial with the palette's GetColor. The
 * resolved colours are fixed at construction, and the properties only read them back.
 */
using System;

namespace DralaTix.MaterialDesign
{
    /// <summary>
    /// 代表色彩內容物件
    /// </summary>
    public class MaterialColorContext
    {
        // 參考到的色票
        private MaterialColorPalette _Palette;
        // 一般色彩編號
        private MaterialColorSerial _NormalColorSerial;
        // 深色版本色彩編號
        private MaterialColorSerial _DarkVariantColorSerial;
        // 淺色版本色彩編號
        private MaterialColorSerial _LightVariantColorSerial;
        // 一般色彩
        private MaterialColor _NormalColor;
        // 深色版本色彩
        private MaterialColor _DarkVariantColor;
        // 淺色版本色彩
        private MaterialColor _LightVariantColor;

        /// <summary>
        /// 初始化<see cref="MaterialColorContext"/>類別新執行個體。
        /// </summary>
        /// <param name="ByPalette">指定色票種類</param>
        /// <param name="ByNormalColorSerial">指定標準色彩編號</param>
        public MaterialColorContext(MaterialColorPalette ByPalette, MaterialColorSerial ByNormalColorSerial)
        {
            // 參數合規性檢查
            if (ByPalette.IsEmpty) // 不允許為空值
            {
                // An empty palette is rejected before any serial is checked, so a call that is
                // wrong in several ways reports the palette.
                throw new ArgumentException("色票尚未初始化", nameof(ByPalette));
            }
            if (ByNormalColorSerial == MaterialColorSerial.None || ByNormalColorSerial == MaterialColorSerial.Custom) // 不允許為空值
            {
                throw new ArgumentException("無法指定色彩編號為 'None' 或 'Custom'", nameof(ByNormalColorSerial));
            }
            // Additional serials are refused by a bitwise test: any serial whose value holds every
            // bit of MaterialColorSerial.Additional is rejected. This is the same test
            // MaterialColor.IsMaterialAdditional uses.
            if ((ByNormalColorSerial & MaterialColorSerial.Additional) == MaterialColorSerial.Additional) // 判定為額外色彩時
            {
                throw new ArgumentException("無法指定為額外色彩編號", nameof(ByNormalColorSerial));
            }

            // 均合規，執行指派
            _Palette = ByPalette;
            _NormalColorSerial = ByNormalColorSerial;
            // Setting both variants to None tells Initialize to derive them from the normal
            // serial. With a normal serial of No500, it derives No600 as dark and No400 as light.
            _DarkVariantColorSerial = MaterialColorSerial.None;
            _LightVariantColorSerial = MaterialColorSerial.None;

            // Initialize reads both _Palette and _NormalColorSerial, so both must be assigned
            // before this call.
            Initialize();
        }

        /// <summary>
        /// 初始化<see cref="MaterialColorContext"/>類別新執行個體。
        /// </summary>
        /// <param name="ByPalette">指定色票種類</param>
        /// <param name="ByNormalColorSerial">指定標準色彩編號</param>
        /// <param name="ByDarkVariantColorSerial">指定深色版本色彩編號</param>
        /// <param name="ByLightVariantColorSerial">指定淺色版本色彩編號</param>
        public MaterialColorContext(MaterialColorPalette ByPalette, MaterialColorSerial ByNormalColorSerial, MaterialColorSerial ByDarkVariantColorSerial, MaterialColorSerial ByLightVariantColorSerial)
        {
            // 參數合規性檢查
            if (ByPalette.IsEmpty) // 不允許為空值
            {
                throw new ArgumentException("色票尚未初始化", nameof(ByPalette));
            }
            if (ByNormalColorSerial == MaterialColorSerial.None || ByNormalColorSerial == MaterialColorSerial.Custom) // 不允許為空值
            {
                throw new ArgumentException("無法指定色彩編號為 'None' 或 'Custom'", nameof(ByNormalColorSerial));
            }
            // Explicit variants must be real palette serials, so unlike in the two-argument
            // constructor they never reach Initialize as None. They are kept exactly as given,
            // even if they are not neighbours of the normal serial.
            if (ByDarkVariantColorSerial == MaterialColorSerial.None || ByDarkVariantColorSerial == MaterialColorSerial.Custom) // 不允許為空值
            {
                throw new ArgumentException("無法指定色彩編號為 'None' 或 'Custom'", "ByDarkColorSerial");
            }
            if (ByLightVariantColorSerial == MaterialColorSerial.None || ByLightVariantColorSerial == MaterialColorSerial.Custom) // 不允許為空值
            {
                throw new ArgumentException("無法指定色彩編號為 'None' 或 'Custom'", "ByLightColorSerial");
            }
            if ((ByNormalColorSerial & MaterialColorSerial.Additional) == MaterialColorSerial.Additional) // 判定為額外色彩時
            {
                throw new ArgumentException("無法指定為額外色彩編號", nameof(ByNormalColorSerial));
            }
            // The same additional-colour test is applied to each of the three serials in turn,
            // normal first.
            if ((ByDarkVariantColorSerial & MaterialColorSerial.Additional) == MaterialColorSerial.Additional) // 判定為額外色彩時
            {
                throw new ArgumentException("無法指定為額外色彩編號", nameof(ByDarkVariantColorSerial));
            }
            if ((ByLightVariantColorSerial & MaterialColorSerial.Additional) == MaterialColorSerial.Additional) // 判定為額外色彩時
            {
                throw new ArgumentException("無法指定為額外色彩編號", nameof(ByLightVariantColorSerial));
            }

            // 均合規，執行指派
            _Palette = ByPalette;
            _NormalColorSerial = ByNormalColorSerial;
            _DarkVariantColorSerial = ByDarkVariantColorSerial;
            _LightVariantColorSerial = ByLightVariantColorSerial;

            Initialize();
        }

        // 初始化相關屬性成員
        private void Initialize()
        {
            // 執行指派
            if (_DarkVariantColorSerial == MaterialColorSerial.None) // 尚未設定時才設定入值
            {
                // Derivation can still yield None, because GetDarkVariantColorSerial has no step
                // above No900 or NoA700. A normal serial of No900 therefore leaves the dark serial
                // as None, and that None is then passed to GetColor.
                _DarkVariantColorSerial = MaterialColors.GetDarkVariantColorSerial(_NormalColorSerial);
            }

            if (_LightVariantColorSerial == MaterialColorSerial.None) // 尚未設定時才設定入值
            {
                // The light step likewise has nothing below No50 or NoA100, so those normal
                // serials leave the light serial as None.
                _LightVariantColorSerial = MaterialColors.GetLightVariantColorSerial(_NormalColorSerial);
            }

            // MaterialColor is a struct, so each lookup result is stored here as a value. The
            // properties return that stored value rather than asking the palette again.
            _NormalColor = _Palette.GetColor(_NormalColorSerial);
            _DarkVariantColor = _Palette.GetColor(_DarkVariantColorSerial);
            _LightVariantColor = _Palette.GetColor(_LightVariantColorSerial);
        }

        /// <summary>
        /// 取得參考到的色票
        /// </summary>
        public MaterialColorPalette Palette
        {
            get
            {
                return _Palette;
            }
        }

        /// <summary>
        /// 取得一般色彩編號
        /// </summary>
        public MaterialColorSerial NormalColorSerial
        {
            get
            {
                return _NormalColorSerial;
            }
        }

        /// <summary>
        /// 取得深色版本色彩編號
        /// </summary>
        public MaterialColorSerial DarkVariantColorSerial
        {
            get
            {
                return _DarkVariantColorSerial;
            }
        }

        /// <summary>
        /// 取得淺色版本色彩編號
        /// </summary>
        public MaterialColorSerial LightVariantColorSerial
        {
            get
            {
                return _LightVariantColorSerial;
            }
        }

        /// <summary>
        /// 取得一般色彩
        /// </summary>
        public MaterialColor NormalColor
        {
            get
            {
                return _NormalColor;
            }
        }

        /// <summary>
        /// 取得深色版本色彩
        /// </summary>
        public MaterialColor DarkVariantColor
        {
            get
            {
                return _DarkVariantColor;
            }
        }

        /// <summary>
        /// 取得一般淺版本色彩
        /// </summary>
        public MaterialColor LightVariantColor
        {
            get
            {
                return _LightVariantColor;
            }
        }
    }
}
