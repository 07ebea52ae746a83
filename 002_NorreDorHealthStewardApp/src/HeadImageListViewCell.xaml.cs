/*
 * A list-view cell that, when its binding context is a list of file upload records, empties its
 * content stack and lays it out horizontally. It also passes delete and modify events raised
 * inside it on to its own two events.
 */
namespace NorreDor.HealthStewardApp
{
    using System;
    using System.Collections.Generic;
    using NorreDor.HealthSteward.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HeadImageListViewCell : ViewCell
    {
        public event EventHandler ListViewDoModify;
        public event EventHandler ListViewDoDelete;


        public HeadImageListViewCell()
        {
            this.InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (this.BindingContext != null)
            {
                // The as cast yields null for any other context type, which leaves the stack
                // untouched.
                var indexBindingContext = this.BindingContext as List<FileUploadRecordViewModel>;
                if (indexBindingContext != null)
                {
                    // The stack is cleared even for an empty list, but the layout settings below
                    // are applied only when the list has at least one item.
                    this.StackLayoutContent.Children.Clear();
                    foreach (var fileUploadRecordViewModel in indexBindingContext)
                    {
                        this.StackLayoutContent.FlowDirection = FlowDirection.LeftToRight;
                        this.StackLayoutContent.Orientation = StackOrientation.Horizontal;
                    }
                }
            }
        }

        void HeadImageSetCellView_DoDelete(object sender, EventArgs e)
        {
            // With no subscribers the event is null, so the call is skipped.
            if (this.ListViewDoDelete != null)
            {
                // The inner view's sender is passed through rather than this cell.
                this.ListViewDoDelete(sender, e);
            }
        }

        void HeadImageSetCellView_DoModify(object sender, EventArgs e)
        {
            if (this.ListViewDoModify != null)
            {
                this.ListViewDoModify(sender, e);
            }
        }
    }
}
