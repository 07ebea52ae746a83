/*
 * A view that shows a title, a subtitle and an optional number, each held as the text of a label.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class AirQuantityItemView : ContentView
    {
		public string Title
		{
			get
			{
				return Label_Title.Text;
			}
			set
			{
				Label_Title.Text = value;
			}
		}

		public string SubTitle
		{
			get
			{
				return Label_SubTitle.Text;
			}
			set
			{
				Label_SubTitle.Text = value;
			}
		}

		public double? Value
		{
			get
			{
				// Empty label text means no value, so null set below reads back as null.
				if (string.IsNullOrEmpty(Label_Value.Text))
				{
					return null;
				}
				return Convert.ToDouble(Label_Value.Text);
			}
			set
			{
				if (value.HasValue)
				{
					Label_Value.Text = value.Value.ToString();
				}
				else
				{
					// Clearing the text lets the getter return null rather than parse a blank.
					Label_Value.Text = string.Empty;
				}
			}
		}

		public AirQuantityItemView()
		{
			// The labels the properties use are created here, so they must not be used before this
			// call.
			InitializeComponent();
		}
	}
}
