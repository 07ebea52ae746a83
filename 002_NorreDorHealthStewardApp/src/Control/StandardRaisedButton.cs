/*
 * Colours the button from IsAccent and runs TappedTask handlers when it is clicked. SetColors is
 * called in the constructor because a bindable default raises no change callback; it runs again
 * whenever IsAccent changes.
 */
using System;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A filled button; IsAccent gives it the accent colour. TappedTask handlers are awaited one
    /// after another on a click, with the button disabled until they finish.
    /// </summary>
    public class StandardRaisedButton : Button
    {
        public static readonly BindableProperty IsAccentProperty = BindableProperty.Create(
            nameof(IsAccent), typeof(bool), typeof(StandardRaisedButton), false,
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) => ((StandardRaisedButton)ByBindable).SetColors());

        public bool IsAccent
        {
            get { return (bool)GetValue(IsAccentProperty); }
            set { SetValue(IsAccentProperty, value); }
        }

        public event TaskEventHandler TappedTask;

        public StandardRaisedButton()
        {
            this.TextColor = Color.White;
            this.SetColors();
            this.Clicked += OnClicked;
        }

        private void SetColors()
        {
            this.BackgroundColor = this.IsAccent ? ColorPicker.Orange : ColorPicker.Blue;
        }

        private async void OnClicked(object sender, EventArgs e)
        {
            // With no handlers, the button stays enabled and the click does nothing.
            if (this.TappedTask == null)
                return;
            // Disabling the button keeps a second click from starting the handlers again while
            // they run.
            this.IsEnabled = false;
            try
            {
                // Each handler is awaited before the next one starts, in the order they
                // subscribed; if one throws, the rest don't run, but finally still enables the
                // button again.
                foreach (TaskEventHandler Handler in this.TappedTask.GetInvocationList())
                    await Handler(this, e);
            }
            finally
            {
                this.IsEnabled = true;
            }
        }
    }
}
