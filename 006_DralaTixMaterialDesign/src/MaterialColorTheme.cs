/*
 * Groups up to three colour contexts (surface, primary and secondary) with nine single colours:
 * background, surface, error, disabled, and the colours drawn on primary, secondary, background,
 * surface and error. The constructors store whichever contexts they receive and leave the others
 * null, then call Initialize. Initialize copies the predefined MaterialColor values into the
 * single-colour fields without reading the contexts at all. The contexts are read-only afterwards,
 * while each single colour can be replaced through its setter.
 */
namespace DralaTix.MaterialDesign
{
    /// <summary>
    /// 代表色彩主題物件
    /// </summary>
    public class MaterialColorTheme
    {
        // 表面色彩內容
        MaterialColorContext _SurfaceContext;
        // 主色彩內容
        MaterialColorContext _PrimaryContext;
        // 輔色彩內容
        MaterialColorContext _SecondaryContext;
        // 背景色彩
        MaterialColor _Background;
        // 表面色彩
        MaterialColor _Surface;
        // 錯誤色彩
        MaterialColor _Error;
        // 無效色彩
        MaterialColor _Disabled;
        // 主色彩上文色彩綱
        MaterialColor _OnPrimary;
        // 輔色彩上文色彩綱
        MaterialColor _OnSecondary;
        // 背景色彩上文色彩綱
        MaterialColor _OnBackground;
        // 表面色彩上文色彩綱
        MaterialColor _OnSurface;
        // 錯誤色彩上文色彩綱
        MaterialColor _OnError;

        /// <summary>
        /// 初始化<see cref="MaterialColorTheme"/>類別新執行個體。
        /// </summary>
        /// <param name="ByPrimaryContext">指定主色彩內容</param>
        public MaterialColorTheme(MaterialColorContext ByPrimaryContext)
        {
            // No null check is made, so PrimaryContext returns whatever was passed here, null
            // included. SecondaryContext and SurfaceContext stay null with this constructor.
            _PrimaryContext = ByPrimaryContext;

            Initialize();
        }

        /// <summary>
        /// 初始化<see cref="MaterialColorTheme"/>類別新執行個體。
        /// </summary>
        /// <param name="ByPrimaryContext">指定主色彩內容</param>
        /// <param name="BySecondaryContext">指定輔色彩內容</param>
        public MaterialColorTheme(MaterialColorContext ByPrimaryContext, MaterialColorContext BySecondaryContext)
        {
            _PrimaryContext = ByPrimaryContext;
            // The surface context stays null here; only the three-argument constructor sets it.
            _SecondaryContext = BySecondaryContext;

            Initialize();
        }

        /// <summary>
        /// 初始化<see cref="MaterialColorTheme"/>類別新執行個體。
        /// </summary>
        /// <param name="BySurfaceContext">指定表面色彩內容</param>
        /// <param name="ByPrimaryContext">指定主色彩內容</param>
        /// <param name="BySecondaryContext">指定輔色彩內容</param>
        public MaterialColorTheme(MaterialColorContext BySurfaceContext, MaterialColorContext ByPrimaryContext, MaterialColorContext BySecondaryContext)
        {
            // Surface comes first in this constructor, so callers moving from the two-argument
            // form must shift primary and secondary one position to the right.
            _SurfaceContext = BySurfaceContext;
            _PrimaryContext = ByPrimaryContext;
            _SecondaryContext = BySecondaryContext;

            Initialize();
        }

        /// <summary>
        /// Sets all nine single colours to the predefined MaterialColor values. The contexts passed
        /// in have no effect on them, so a primary context changes neither OnPrimary nor
        /// Background.
        /// </summary>
        private void Initialize()
        {
            // 執行指派
            _Background = MaterialColor.Background;
            // Background and Surface both start as opaque white.
            _Surface = MaterialColor.Surface;
            _Error = MaterialColor.Error;
            // 主色彩上
            _OnPrimary = MaterialColor.OnPrimary;
            // 輔色彩上
            _OnSecondary = MaterialColor.OnSecondary;
            // 背景色彩上
            _OnBackground = MaterialColor.OnBackground;

            // 表面色彩上
            _OnSurface = MaterialColor.OnSurface;

            // 錯誤色彩上
            _OnError = MaterialColor.OnError;

            // 無效色彩
            _Disabled = MaterialColor.Disabled;
        }

        /// <summary>
        /// 取得表面色彩內容
        /// </summary>
        public MaterialColorContext SurfaceContext
        {
            get
            {
                return _SurfaceContext;
            }
        }

        /// <summary>
        /// 取得主色彩內容
        /// </summary>
        public MaterialColorContext PrimaryContext
        {
            get
            {
                return _PrimaryContext;
            }
        }

        /// <summary>
        /// 取得輔色彩內容
        /// </summary>
        public MaterialColorContext SecondaryContext
        {
            get
            {
                return _SecondaryContext;
            }
        }

        /// <summary>
        /// 取得或設定背景色彩
        /// </summary>
        public MaterialColor Background
        {
            get
            {
                return _Background;
            }
            set
            {
                // Setters accept any MaterialColor, including MaterialColor.Empty or Custom
                // colours from FromArgb, with no check on tag or value. Because MaterialColor is a
                // struct, the change stays local to this theme.
                _Background = value;
            }
        }

        /// <summary>
        /// 取得或設定表面色彩
        /// </summary>
        public MaterialColor Surface
        {
            get
            {
                return _Surface;
            }
            set
            {
                _Surface = value;
            }
        }

        /// <summary>
        /// 取得或設定錯誤色彩
        /// </summary>
        public MaterialColor Error
        {
            get
            {
                return _Error;
            }
            set
            {
                _Error = value;
            }
        }

        /// <summary>
        /// 取得或設定無效色彩
        /// </summary>
        public MaterialColor Disabled
        {
            get
            {
                return _Disabled;
            }
            set
            {
                // Disabled starts as the opaque grey with every channel at 66 until a caller
                // replaces it here.
                _Disabled = value;
            }
        }

        /// <summary>
        /// 取得或設定主色彩上色彩
        /// </summary>
        public MaterialColor OnPrimary
        {
            get
            {
                return _OnPrimary;
            }
            set
            {
                // OnPrimary starts as opaque white; replacing it leaves the primary context's
                // colours untouched.
                _OnPrimary = value;
            }
        }

        /// <summary>
        /// 取得或設定輔色彩上色彩
        /// </summary>
        public MaterialColor OnSecondary
        {
            get
            {
                return _OnSecondary;
            }
            set
            {
                _OnSecondary = value;
            }
        }

        /// <summary>
        /// 取得或設定背景色彩上色彩
        /// </summary>
        public MaterialColor OnBackground
        {
            get
            {
                return _OnBackground;
            }
            set
            {
                _OnBackground = value;
            }
        }

        /// <summary>
        /// 取得或設定表面色彩上色彩
        /// </summary>
        public MaterialColor OnSurface
        {
            get
            {
                return _OnSurface;
            }
            set
            {
                _OnSurface = value;
            }
        }

        /// <summary>
        /// 取得或設定錯誤色彩上色彩
        /// </summary>
        public MaterialColor OnError
        {
            get
            {
                return _OnError;
            }
            set
            {
                _OnError = value;
            }
        }
    }
}
