using System;

namespace DralaTix.XamarinApp.Xaml
{
    /// <summary>
    /// A whole length (ListView.RowHeight) scaled to the screen and rounded: {txxaml:Int32Size 60 Relative}.
    /// </summary>
    public class Int32SizeExtension : SizeExtension<int>
    {
        public override int ProvideValue(IServiceProvider ByServiceProvider)
        {
            return Convert.ToInt32(GetLengthSize());
        }
    }
}
