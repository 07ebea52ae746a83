using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaTix.XamarinApp.Xaml
{
    /// <summary>
    /// Base of the size markup extensions that the app's XAML names: Source is "N[ Relative][ NoScale]",
    /// given by position ({txxaml:FontSize 14 Relative NoScale}) or as Source='…'. N is a size, the
    /// words after it are members of <see cref="ScaleIndependentPixelMode"/>, joined.
    /// </summary>
    [ContentProperty(nameof(Source))]
    public abstract class SizeExtension<TValue> : IMarkupExtension<TValue>
    {
        /// <summary>
        /// 尺寸與模式，例如 "20 Relative NoScale"
        /// </summary>
        public string Source { get; set; }

        public abstract TValue ProvideValue(IServiceProvider ByServiceProvider);

        object IMarkupExtension.ProvideValue(IServiceProvider ByServiceProvider)
        {
            return ProvideValue(ByServiceProvider);
        }

        /// <summary>
        /// The size as a length in dp, as Globals.GetScaleLengthSize takes it: Relative follows the
        /// screen width (Explicit the real dpi). A length never grows with the user's font scale,
        /// so NoScale already holds for it and changes nothing.
        /// </summary>
        protected double GetLengthSize()
        {
            ScaleIndependentPixelMode Mode;
            double Value = Parse(out Mode);

            DeviceIndependentPixelMode LengthMode = DeviceIndependentPixelMode.Default;
            if ((Mode & ScaleIndependentPixelMode.Explicit) == ScaleIndependentPixelMode.Explicit)
            {
                LengthMode |= DeviceIndependentPixelMode.Explicit;
            }
            if ((Mode & ScaleIndependentPixelMode.Relative) == ScaleIndependentPixelMode.Relative)
            {
                LengthMode |= DeviceIndependentPixelMode.Relative;
            }
            return new DimensionMetrics(Value, DimensionMetricsUnit.Dp).ToDp(LengthMode);
        }

        /// <summary>
        /// The size as a font size in sp, as Globals.GetScaleFontSize takes it: Relative follows the
        /// screen width, NoScale takes out the user's font scale.
        /// </summary>
        protected double GetFontSize()
        {
            ScaleIndependentPixelMode Mode;
            double Value = Parse(out Mode);

            return new DimensionMetrics(Value, DimensionMetricsUnit.Sp).ToSp(Mode);
        }

        private double Parse(out ScaleIndependentPixelMode ByMode)
        {
            string[] Words = (Source ?? String.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (Words.Length == 0)
            {
                throw new XamlParseException("'" + GetType().Name + "' 需要尺寸，例如 \"20 Relative\"");
            }

            ByMode = ScaleIndependentPixelMode.Default;
            for (int i = 1; i < Words.Length; i++)
            {
                ByMode |= (ScaleIndependentPixelMode)Enum.Parse(typeof(ScaleIndependentPixelMode), Words[i]);
            }
            return Double.Parse(Words[0], System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
