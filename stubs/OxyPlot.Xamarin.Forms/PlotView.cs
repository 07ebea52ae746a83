// A stand-in for the package OxyPlot.Xamarin.Forms, written for this project: the view that shows
// a PlotModel. No chart is drawn; the model is brought up to date as a view does before drawing it.
using OxyPlot;
using Xamarin.Forms;

namespace OxyPlot.Xamarin.Forms
{
    public class PlotView : View
    {
        public static readonly BindableProperty ModelProperty = BindableProperty.Create(
            nameof(Model), typeof(PlotModel), typeof(PlotView), null,
            propertyChanged: (Bindable, OldValue, NewValue) => ((IPlotModel)NewValue)?.Update(true));

        public PlotModel Model
        {
            get { return (PlotModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }
    }
}
