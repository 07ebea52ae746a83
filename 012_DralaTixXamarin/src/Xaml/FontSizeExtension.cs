using System;

namespace DralaTix.XamarinApp.Xaml
{
    /// <summary>
    /// A font size scaled to the screen: {txxaml:FontSize 14 Relative NoScale}.
    /// </summary>
    public class FontSizeExtension : SizeExtension<double>
    {
        public override double ProvideValue(IServiceProvider ByServiceProvider)
        {
            return GetFontSize();
        }
    }
}
