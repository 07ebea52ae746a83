using System;

namespace DralaTix.XamarinApp.Xaml
{
    /// <summary>
    /// A length (HeightRequest, WidthRequest, …) scaled to the screen: {txxaml:DoubleSize 20 Relative}.
    /// </summary>
    public class DoubleSizeExtension : SizeExtension<double>
    {
        public override double ProvideValue(IServiceProvider ByServiceProvider)
        {
            return GetLengthSize();
        }
    }
}
