/*
 * A checkable item shown as an icon and a label, whose Checked state binds both ways. A tap on an
 * enabled item flips Checked. The property's change handler swaps the icon and raises
 * CheckedChanged, and Clicked follows after that. A change of Checked made by a binding raises
 * only CheckedChanged. Subclasses can override CheckedIcon and UnCheckedIcon to show other images.
 */
using System;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// An item that is checked or not: its icon (CheckedIcon or UnCheckedIcon) beside its Text. A
    /// tap turns Checked over and then raises Clicked; every change of Checked raises CheckedChanged.
    /// ItemValue is the value the item stands for (see CheckableGroupItemView).
    /// </summary>
    public class CheckableItemView : ContentView
    {
        /// <summary>
        /// The default binding mode is TwoWay, so a tap's change of Checked reaches the bound
        /// source.
        /// </summary>
        public static readonly BindableProperty CheckedProperty = BindableProperty.Create(
            nameof(Checked), typeof(bool), typeof(CheckableItemView), false, BindingMode.TwoWay,
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) => ((CheckableItemView)ByBindable).OnCheckedChanged());

        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(CheckableItemView), null,
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) => ((CheckableItemView)ByBindable)._Label.Text = (string)ByNewValue);

        public static readonly BindableProperty ItemValueProperty = BindableProperty.Create(
            nameof(ItemValue), typeof(object), typeof(CheckableItemView), null);

        private readonly SvgCachedImage _Icon;
        private readonly StandardLabel _Label;

        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set { SetValue(CheckedProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public object ItemValue
        {
            get { return GetValue(ItemValueProperty); }
            set { SetValue(ItemValueProperty, value); }
        }

        /// <summary>
        /// Sets the icon's width and height to the same value. Reading it returns the height.
        /// </summary>
        public double BoxSize
        {
            get { return this._Icon.HeightRequest; }
            set { this._Icon.HeightRequest = this._Icon.WidthRequest = value; }
        }

        public double FontSize
        {
            get { return this._Label.FontSize; }
            set { this._Label.FontSize = value; }
        }

        public event EventHandler CheckedChanged;

        public event EventHandler Clicked;

        /// <summary>
        /// This getter and UnCheckedIcon are virtual, and the constructor and OnCheckedChanged read
        /// whichever version is in effect.
        /// </summary>
        protected virtual SvgImageSource CheckedIcon => SvgImages.CheckBox;

        protected virtual SvgImageSource UnCheckedIcon => SvgImages.Square;

        public CheckableItemView()
        {
            // Checked starts false, and its propertyChanged does not run for that default, so the
            // unchecked icon is set directly here.
            this._Icon = new SvgCachedImage { Source = this.UnCheckedIcon, VerticalOptions = LayoutOptions.Center };
            this._Label = new StandardLabel { VerticalOptions = LayoutOptions.Center };
            // Setting BoxSize makes the icon a square of 20 scaled units.
            this.BoxSize = Globals.GetScaleLengthSize(20);
            this.Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { this._Icon, this._Label } };

            var Tap = new TapGestureRecognizer();
            Tap.Tapped += OnTapped;
            this.GestureRecognizers.Add(Tap);
        }

        private void OnTapped(object sender, EventArgs e)
        {
            // A disabled item ignores taps, so neither Checked nor Clicked changes.
            if (!this.IsEnabled)
                return;
            // Setting Checked runs OnCheckedChanged at once, so CheckedChanged is raised before
            // Clicked.
            this.Checked = !this.Checked;
            this.Clicked?.Invoke(this, EventArgs.Empty);
        }

        private void OnCheckedChanged()
        {
            this._Icon.Source = this.Checked ? this.CheckedIcon : this.UnCheckedIcon;
            this.CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
