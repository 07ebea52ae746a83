/*
 * Xamarin.Forms view that holds a bindable camera choice, defaulting to the rear camera, and
 * raises TakePhoto with true whenever CallTakePhoto is called.
 */
using System;

using Xamarin.Forms;

using NorreDor.HealthSteward;


namespace NorreDor.HealthStewardApp.Control
{
	public class CameraView : View 
	{
		#region Properties / Fields

		public event EventHandler<bool> TakePhoto;

		public static readonly BindableProperty CameraProperty = BindableProperty.Create("Camera", typeof(CameraOptions), typeof(CameraView), CameraOptions.Rear);
		public CameraOptions Camera
		{
			get
			{
				return (CameraOptions)GetValue(CameraProperty);
			}
			set
			{
				SetValue(CameraProperty, value);
			}
		}

		#endregion

		#region Methods
		public void CallTakePhoto()
		{
			TakePhoto(this, true);
		}
		#endregion
	}
}
