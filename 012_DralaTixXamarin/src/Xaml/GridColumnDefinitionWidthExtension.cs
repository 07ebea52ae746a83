using System;
using Xamarin.Forms;

namespace DralaTix.XamarinApp.Xaml
{
    /// <summary>
    /// A column width in absolute units scaled to the screen: {txxaml:GridColumnDefinitionWidth 50 Relative}.
    /// </summary>
    public class GridColumnDefinitionWidthExtension : SizeExtension<GridLength>
    {
        public override GridLength ProvideValue(IServiceProvider ByServiceProvider)
        {
            return new GridLength(GetLengthSize());
        }
    }
}
