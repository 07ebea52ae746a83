using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A cell of a StandardListView whose rows the user may reorder (AllowUserToOrderCells); the
    /// phone's list drags it, and the list's items collection tells the new order.
    /// </summary>
    public class SortableVellCell : ViewCell
    {
    }
}
