/*
 * Lets the user type text and append it as a new CheckBoxView to a container, keeping a parallel
 * list of added texts to reject duplicates. Checkboxes added here or passed in from outside
 * forward their CheckedChanged to this view's CheckBoxChanged, so a host subscribes once. Clear
 * empties both the container and the text list.
 */
namespace NorreDor.HealthStewardApp.Control
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckBoxDymincView : ContentView
    {
        #region Define Property

        private List<string> _CheckBoxItem;

        /// <summary>
        /// Returns the live list, so changes a caller makes to it alter the duplicate check.
        /// </summary>
        public List<string> CheckBoxAddedList
        {
            get
            {
                return this._CheckBoxItem;
            }
        }

        public string CheckBoxAddText
        {
            get;
            private set;
        }

        public event EventHandler CheckBoxAdded;

        public event EventHandler CheckBoxChanged;

        #endregion Define Property

        /// <summary>
        /// The text of a box supplied here isn't recorded in the list, so it plays no part in the
        /// duplicate check.
        /// </summary>
        public void setCheckboxView(CheckBoxView ByControl)
        {
            ByControl.CheckedChanged += this.ThisTimeCheckBoxView_CheckedChanged;
            this.CheckboxListPool.Children.Add(ByControl);
        }

        public void SetAddButtonVisable(bool ByVisable)
        {
            this.AddTodo.IsVisible = ByVisable;
            this.CheckBoxText.IsVisible = ByVisable;
        }

        public void Clear()
        {
            CheckboxListPool.Children.Clear();
            this._CheckBoxItem.Clear();
        }

        #region Constructors

        public CheckBoxDymincView()
        {
            this.InitializeComponent();
            this._CheckBoxItem = new List<string>();
        }

        #endregion Constructors

        #region Define Event

        private void AddTodo_Clicked(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CheckBoxText.Text))
            {
                // The comparison is exact and case-sensitive: after "Milk", typing "milk" is still
                // accepted.
                if (_CheckBoxItem.Where(x => x == this.CheckBoxText.Text).Any())
                {
                    return;
                }

                CheckBoxView newCheckBox = new CheckBoxView();

                newCheckBox.Text = CheckBoxText.Text;
                _CheckBoxItem.Add(newCheckBox.Text);
                this.CheckBoxAddText = this.CheckBoxText.Text;
                newCheckBox.CheckedChanged += this.ThisTimeCheckBoxView_CheckedChanged;
                // Handlers run with the new box as sender before it joins the container, with
                // CheckBoxAddText already set.
                this.CheckBoxAdded?.Invoke(newCheckBox, EventArgs.Empty);
                this.CheckboxListPool.Children.Add(newCheckBox);
                // Empties the input for the next entry.
                this.CheckBoxText.Text = null;
            }
        }

        private void ThisTimeCheckBoxView_CheckedChanged(object sender, EventArgs e)
        {
            this.CheckBoxChanged?.Invoke(sender, EventArgs.Empty);
        }

        #endregion Define Event
    }
}
