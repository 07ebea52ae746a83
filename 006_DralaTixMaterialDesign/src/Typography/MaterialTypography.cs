/*
 * Describes one text style: a base size in sp, a weight, a case, a font, a script standard and a
 * letter spacing, plus the size actually used after scaling. Every constructor and every size
 * setter ends in SetSize. SetSize multiplies the base size and its relative form either by the
 * style's own scale or, when that scale is -1, by the shared MaterialTypographys.Scale. Results
 * are stored, so a later change to the shared scale reaches a style only when one of its setters
 * runs again. A static constructor builds the twelve named presets once, before the type is first
 * used.
 */
namespace DralaTix.MaterialDesign.Typography
{
    /// <summary>
    /// Being a struct, each preset read through its property is a copy, so setting BaseSize or
    /// Scale on that copy leaves the stored preset unchanged; only the static constructor fills the
    /// presets.
    /// </summary>
    public struct MaterialTypography
    {
        /// <summary>
        /// Defaults to Regular weight, sentence case, Roboto and the English-like standard, with a
        /// scale of -1 so the shared scale decides the size.
        /// </summary>
        public MaterialTypography(double ByBaseSize)
        {
            _BaseSize = ByBaseSize;
            _RelativeBaseSize = GetRelativeSize(ByBaseSize);
            _Weight = MaterialTypographyWeight.Regular;
            _Case = MaterialTypographyCase.Sentence;
            _Standard = MaterialTypographyStandard.EnglishAndEnglishLike;
            _Font = MaterialTypographyFont.Roboto;
            // SetSize overwrites both sizes, while scale keeps -1, which SetSize reads as "use the
            // shared scale".
            _LetterSpacing = -1;
            _Scale = -1;
            _RelativeSize = -1;
            _Size = -1;
            SetSize();
        }

        /// <summary>
        /// The style's own scale wins over the shared one; for example, base 14 with scale 2 gives
        /// Size 28. Passing -1 behaves like the one-argument constructor.
        /// </summary>
        public MaterialTypography(double ByBaseSize, float ByScale)
        {
            _BaseSize = ByBaseSize;
            _RelativeBaseSize = GetRelativeSize(ByBaseSize);
            _Weight = MaterialTypographyWeight.Regular;
            _Case = MaterialTypographyCase.Sentence;
            _Standard = MaterialTypographyStandard.EnglishAndEnglishLike;
            _Font = MaterialTypographyFont.Roboto;
            _LetterSpacing = -1;
            _Scale = ByScale;
            _RelativeSize = -1;
            _Size = -1;
            SetSize();
        }

        public MaterialTypography(double ByBaseSize, MaterialTypographyWeight ByWeight)
        {
            _BaseSize = ByBaseSize;
            _RelativeBaseSize = GetRelativeSize(ByBaseSize);
            _Weight = ByWeight;
            _Case = MaterialTypographyCase.Sentence;
            _Standard = MaterialTypographyStandard.EnglishAndEnglishLike;
            _Font = MaterialTypographyFont.Roboto;
            _LetterSpacing = -1;
            _Scale = -1;
            _RelativeSize = -1;
            _Size = -1;
            SetSize();
        }

        public MaterialTypography(double ByBaseSize, MaterialTypographyWeight ByWeight, MaterialTypographyCase ByCase)
        {
            _BaseSize = ByBaseSize;
            _RelativeBaseSize = GetRelativeSize(ByBaseSize);
            _Weight = ByWeight;
            _Case = ByCase;
            _Standard = MaterialTypographyStandard.EnglishAndEnglishLike;
            _Font = MaterialTypographyFont.Roboto;
            _LetterSpacing = -1;
            _Scale = -1;
            _RelativeSize = -1;
            _Size = -1;
            SetSize();
        }

        public MaterialTypography(double ByBaseSize, float ByScale, MaterialTypographyFont ByFont, MaterialTypographyWeight ByWeight, MaterialTypographyCase ByCase, MaterialTypographyStandard ByStandard, double ByLetterSpacing)
        {
            _BaseSize = ByBaseSize;
            _RelativeBaseSize = GetRelativeSize(ByBaseSize);
            _Weight = ByWeight;
            _Case = ByCase;
            _Standard = ByStandard;
            _Font = ByFont;
            _LetterSpacing = ByLetterSpacing;
            _Scale = ByScale;
            _RelativeSize = -1;
            _Size = -1;
            SetSize();
        }


        /// <summary>
        /// Each preset keeps scale -1, so its Size reflects the shared scale as it stood when the
        /// static constructor ran.
        /// </summary>
        public static MaterialTypography Display4 { get; private set; }

        public static MaterialTypography Display3 { get; private set; }

        public static MaterialTypography Display2 { get; private set; }

        public static MaterialTypography Display1 { get; private set; }

        public static MaterialTypography Headline { get; private set; }

        public static MaterialTypography Title { get; private set; }

        public static MaterialTypography Subhead { get; private set; }

        public static MaterialTypography Body2 { get; private set; }

        public static MaterialTypography Body1 { get; private set; }

        public static MaterialTypography Caption { get; private set; }

        public static MaterialTypography Menu { get; private set; }

        public static MaterialTypography Button { get; private set; }

        private MaterialTypographyStandard _Standard;

        /// <summary>
        /// Set from GetRelativeSize at construction; SetSize scales it into RelativeSize in the
        /// same way it scales the base size.
        /// </summary>
        private double _RelativeBaseSize;
        private double _BaseSize;

        private MaterialTypographyFont _Font;

        private MaterialTypographyWeight _Weight;

        private MaterialTypographyCase _Case;

        private double _LetterSpacing;



        private double _Scale;

        private double _RelativeSize;

        /// <summary>
        /// Scaled size as of the last SetSize call; reading it does not recompute anything.
        /// </summary>
        public double Size
        {
            get
            {
                return _Size;
            }
        }

        /// <summary>
        /// Setting this recomputes Size, and also RelativeSize from the stored relative base size,
        /// at the current scale.
        /// </summary>
        public double BaseSize
        {
            get
            {
                return _BaseSize;
            }
            set
            {
                _BaseSize = value;
                SetSize();
            }
        }

        public double RelativeSize
        {
            get
            {
                return _RelativeSize;
            }
        }

        public double RelativeBaseSize
        {
            get
            {
                return _RelativeBaseSize;
            }
            set
            {
                _RelativeBaseSize = value;
                SetSize();
            }
        }

        /// <summary>
        /// Setting -1 makes the style follow the shared MaterialTypographys.Scale again. Any other
        /// value is used directly: for example, base 20 with scale 1.5 gives Size 30.
        /// </summary>
        public double Scale
        {
            get
            {
                return _Scale;
            }
            set
            {
                _Scale = value;
                SetSize();
            }
        }
        double _Size;
        /// <summary>
        /// Sizes are in sp. Body2, Menu and Button share size 14 and Medium weight, and Button
        /// differs from them only by AllCaps case.
        /// </summary>
        static MaterialTypography()
        {
            Display4 = new MaterialTypography(112, MaterialTypographyWeight.Light);
            Display3 = new MaterialTypography(56, MaterialTypographyWeight.Regular);
            Display2 = new MaterialTypography(45, MaterialTypographyWeight.Regular);
            Display1 = new MaterialTypography(34, MaterialTypographyWeight.Regular);

            Headline = new MaterialTypography(24, MaterialTypographyWeight.Regular);
            Title = new MaterialTypography(20, MaterialTypographyWeight.Medium);
            Subhead = new MaterialTypography(16, MaterialTypographyWeight.Medium);

            Body2 = new MaterialTypography(14, MaterialTypographyWeight.Medium);
            Body1 = new MaterialTypography(14, MaterialTypographyWeight.Regular);

            Caption = new MaterialTypography(12, MaterialTypographyWeight.Regular);

            Menu = new MaterialTypography(14, MaterialTypographyWeight.Medium);
            Button = new MaterialTypography(14, MaterialTypographyWeight.Medium, MaterialTypographyCase.AllCaps);
        }


        /// <summary>
        /// Uses the style's own _Scale unless it is exactly -1, in which case it uses the shared
        /// scale. With base 20, scale -1 and a shared scale of 1.25, Size becomes 25.
        /// </summary>
        private void SetSize()
        {
            if (_Scale == -1)
            {
                _RelativeSize = _RelativeBaseSize * MaterialTypographys.Scale;
                _Size = _BaseSize * MaterialTypographys.Scale;
            }
            else
            {
                _RelativeSize = _RelativeBaseSize * _Scale;
                _Size = _BaseSize * _Scale;
            }
        }

        /// <summary>
        /// Resets every field to the one-argument constructor's defaults for a new base size, then
        /// runs SetSize with the shared scale.
        /// </summary>
        private void Initialize(double ByBaseSize, float? ByScale)
        {
            _BaseSize = ByBaseSize;
            _RelativeBaseSize = GetRelativeSize(ByBaseSize);
            _Weight = MaterialTypographyWeight.Regular;
            _Case = MaterialTypographyCase.Sentence;
            _Standard = MaterialTypographyStandard.EnglishAndEnglishLike;
            _Font = MaterialTypographyFont.Roboto;
            _LetterSpacing = -1;
            _Scale = -1;
            _RelativeSize = -1;
            _Size = -1;
            SetSize();

            if (ByScale != null)
            {
                _Scale = ByScale.Value;
            }
        }

        /// <summary>
        /// Wraps the value as a DimensionMetrics in scale-independent pixels and reads it back
        /// through ToSp in Small mode; the result becomes RelativeBaseSize.
        /// </summary>
        private static double GetRelativeSize(double ByValue)
        {
            DimensionMetrics D = new DimensionMetrics(ByValue, DimensionMetricsUnit.ScaleIndependentPixels);
            return D.ToSp(ScaleIndependentPixelMode.Small);
        }
    }
}
