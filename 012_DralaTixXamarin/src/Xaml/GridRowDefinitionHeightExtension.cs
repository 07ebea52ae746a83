using System;
using Xamarin.Forms;

namespace DralaTix.XamarinApp.Xaml
{
    /// <summary>
    /// A row height in absolute units scaled to the screen: {txxaml:GridRowDefinitionHeight 50 Relative}.
    /// </summary>
    public class GridRowDefinitionHeightExtension : SizeExtension<GridLength>
    {
        public override GridLength ProvideValue(IServiceProvider ByServiceProvider)
        {
            return new GridLength(GetLengthSize());
        }
    }
}
