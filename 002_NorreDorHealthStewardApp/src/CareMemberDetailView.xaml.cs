/*
 * Drives a member-enrolment detail panel. Bindable date properties write formatted labels, while
 * CaseValue and CheckValue hold bit flags that rebuild the panel through Initialize when set.
 * Initialize loads membership categories and health stations on the main thread. It turns each
 * category into a checkbox whose tick adds or removes its flag in _CaseValue, and ticks the four
 * check items from CheckValue bits 1, 2, 4 and 8. Tap handlers open and close the overlay windows
 * for cancelling, choosing categories, signing and QR authorisation, each toggling IsWindowOpen.
 * FinishJoin_Clicked sends the collected flags and the chosen station to SaveJoinData and moves on
 * to the member's data page.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Collections.Generic;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CareMemberDetailView : MemberDetailView
	{
		/// <summary>
		/// Set to true whenever an overlay window is shown and to false when it is hidden;
		/// CloseWindow resets it along with every window.
		/// </summary>
		public bool IsWindowOpen { get; set; }		
		/// <summary>
		/// Bytes saved from a just-cleared signature canvas; GetImage compares each new save
		/// against them to tell whether anything was drawn.
		/// </summary>
		public byte[] Empty { get; set; }
		/// <summary>
		/// On change, hides Cancel when the bound MemberReponseViewModel has no OldOrganizationCode
		/// but has a TransformMatchDateTime. It then writes the new date into ApplyDateData as
		/// yyyy/MM/dd after the label prefix.
		/// </summary>
		public static readonly BindableProperty ApplyDateProperty =
		BindableProperty.Create(nameof(MemberApplyDate), typeof(DateTime), typeof(CareMemberDetailView), defaultBindingMode: BindingMode.TwoWay, propertyChanged: (sender, oldValue, newValue) =>
		{
			CareMemberDetailView MyDetailView = sender as CareMemberDetailView;
			MemberReponseViewModel MyData = MyDetailView.BindingContext as MemberReponseViewModel;

			if (MyData != null)
			{
				if (string.IsNullOrEmpty(MyData.OldOrganizationCode))
				{
					if (MyData.TransformMatchDateTime != null)
						MyDetailView.Cancel.IsVisible = false;
				}
			}

			MyDetailView.ApplyDateData.Text = "申請日：" + ((DateTime)newValue).ToString("yyyy/MM/dd");
		});

		public DateTime MemberApplyDate
		{
			get
			{
				return (DateTime)GetValue(ApplyDateProperty);
			}
			set
			{
				SetValue(ApplyDateProperty, value);
			}
		}

		/// <summary>
		/// On change, writes the new date into AdministrationDateData as yyyy/MM/dd after the label
		/// prefix, or writes the label alone when the new value is null.
		/// </summary>
		public static readonly BindableProperty AdministrationDateProperty =
			BindableProperty.Create(nameof(MemberAdministrationDate), typeof(DateTime), typeof(CareMemberDetailView), defaultBindingMode: BindingMode.TwoWay, propertyChanged: (sender, oldValue, newValue) =>
			{
				CareMemberDetailView MyDetailView = sender as CareMemberDetailView;
				var MyData = MyDetailView.BindingContext as MemberReponseViewModel;

				if (newValue != null)
				{
					MyDetailView.AdministrationDateData.Text = "稽核日：" + ((DateTime)newValue).ToString("yyyy/MM/dd");
				}
				else
				{
					MyDetailView.AdministrationDateData.Text = "稽核日：";
				}
			});

		public DateTime? MemberAdministrationDate
		{
			get
			{
				return (DateTime)GetValue(AdministrationDateProperty);
			}
			set
			{
				SetValue(AdministrationDateProperty, value);
			}
		}

		/// <summary>
		/// The getter reads the backing field, not the bindable value. The change handler and the
		/// checkbox ticks keep that field up to date, so after the user edits it can differ from
		/// GetValue(CaseValueProperty).
		/// </summary>
		public long CaseValue
		{
			get
			{
				return _CaseValue;
			}
			set
			{
				SetValue(CaseValueProperty, value);
			}
		}
		/// <summary>
		/// Running bit mask of the chosen membership categories, where each category's CaseValue is
		/// its flag bits; FinishJoin_Clicked submits this value.
		/// </summary>
		public long _CaseValue = 0;

		/// <summary>
		/// On change, copies the new value into _CaseValue and rebuilds the panel so the checkboxes
		/// reflect the bound flags; setting an equal value raises no change and does not rebuild.
		/// </summary>
		public static readonly BindableProperty CaseValueProperty =
			BindableProperty.Create(nameof(CaseValue), typeof(long), typeof(CareMemberDetailView), defaultBindingMode: BindingMode.TwoWay, propertyChanged: (sender, oldValue, newValue) =>
			{
				CareMemberDetailView MyDetailView = sender as CareMemberDetailView;
				MyDetailView._CaseValue = (long)newValue;
				MyDetailView.Initialize();
			});

		/// <summary>
		/// Like CaseValue, reads the backing field rather than the bindable value, narrowed to int.
		/// </summary>
		public int CheckValue
		{
			get
			{
				return (int)_CheckValue;
			}
			set
			{
				SetValue(CheckValueProperty, value);
			}
		}
		/// <summary>
		/// Bit mask of the completed check items. Initialize maps 1 to the signature item, 2 to
		/// first visit, 4 to QR authorisation and 8 to category selection done.
		/// </summary>
		public long _CheckValue = 0;
		/// <summary>
		/// On change, copies the value into _CheckValue and rebuilds through Initialize, which then
		/// ticks the matching check items.
		/// </summary>
		public static readonly BindableProperty CheckValueProperty =
			BindableProperty.Create(nameof(CheckValue), typeof(int), typeof(CareMemberDetailView), defaultBindingMode: BindingMode.TwoWay, propertyChanged: (sender, oldValue, newValue) =>
			{
				CareMemberDetailView MyDetailView = sender as CareMemberDetailView;
				MyDetailView._CheckValue = (int)newValue;
				MyDetailView.Initialize();
			});

		private List<MemberShipViewModel> _MemberShipViewModels;
		private List<HealthStationItemResponseViewModel> _StationDatas;

		/// <summary>
		/// Member whose RowId is sent by the save, signature, QR and evaluation handlers; it must
		/// be assigned before any of them runs.
		/// </summary>
		public MemberReponseViewModel MemberReponseViewModel;
		private CareMemberJoinViewModel _CareMemberJoinViewModel = null;

        /// <summary>
        /// Ticks the first-visit item, the same item Initialize ticks for CheckValue bit 2.
        /// </summary>
        public void SetFirstEvaluationCompleted()
        {
            FirstVisitCheck.Checked = true;
        }
        /// <summary>
        /// Page that supplies authorisation checks, messages and the loading indicator to the
        /// handlers; it is removed from the navigation stack after a finished enrolment.
        /// </summary>
        new public StandardPage ParentPage;
		/// <summary>
		/// Builds the XAML, queues the data load, records a blank-canvas snapshot in Empty,
		/// disables the four check items and hides the signature window.
		/// </summary>
		public CareMemberDetailView()
		{
			InitializeComponent();
			Initialize();
			MyCareMemberSignature.Clear();
			Empty = MyCareMemberSignature.Save();
			CareMemberSignatureCheck.IsEnabled = false;
			FirstVisitCheck.IsEnabled = false;
			QRAuthCheck.IsEnabled = false;
			CaseValueFinishCheck.IsEnabled = false;
			CareMemberSignatureWindow.IsVisible = false;
			IsWindowOpen = false;
		}

		/// <summary>
		/// Same steps as the parameterless constructor, but assigns ParentPage first so the queued
		/// load can call through it.
		/// </summary>
		public CareMemberDetailView(StandardPage ByPage)
		{
			InitializeComponent();
			ParentPage = ByPage;
			Initialize();
			MyCareMemberSignature.Clear();
			Empty = MyCareMemberSignature.Save();
			CareMemberSignatureCheck.IsEnabled = false;
			FirstVisitCheck.IsEnabled = false;
			QRAuthCheck.IsEnabled = false;
			CaseValueFinishCheck.IsEnabled = false;
			CareMemberSignatureWindow.IsVisible = false;
			IsWindowOpen = false;
		}

		public void Initialize()
		{
			// The load is queued on the main thread, so the controls it builds are created there.
			// Each call rebuilds the category list from scratch and replaces MyGroupItemview's
			// content.
			Device.BeginInvokeOnMainThread(async () =>
			{
				try
				{
					var DataResponse = await MemberServices.GetMemberShipData();
					// Stops quietly when the response fails the authorisation check, leaving the
					// previous category list in place.
					if (!await ParentPage.CheckAuthorization(DataResponse))
						return;
					_MemberShipViewModels = DataResponse.Data;
					MyCheckBoxData = new StackLayout();

					ScrollView ScrollView = new ScrollView();
					StackLayout SubStackLayout = new StackLayout();
					CheckBoxView CheckBoxView;

					foreach (var MemberShipViewModel in _MemberShipViewModels)
					{
						if (CaseValue > 0)
						{
							// A category is ticked only when all of its bits are in CaseValue.
							// Example: CaseValue 6 ticks the categories valued 2, 4 and 6; 6 & 3 =
							// 2, so category 3 stays unticked.
							if ((CaseValue & MemberShipViewModel.CaseValue) == MemberShipViewModel.CaseValue)
							{
								CheckBoxView = new CheckBoxView()
								{
									ItemValue = MemberShipViewModel.CaseValue,
									Text = MemberShipViewModel.Name,
									Checked = true
								};
							}
							else
							{
								CheckBoxView = new CheckBoxView()
								{
									ItemValue = MemberShipViewModel.CaseValue,
									Text = MemberShipViewModel.Name
								};
							}
						}
						else
						{
							CheckBoxView = new CheckBoxView()
							{
								ItemValue = MemberShipViewModel.CaseValue,
								Text = MemberShipViewModel.Name
							};
						}
						// Subscribed after the initializer sets Checked, so the initial tick does
						// not run the handler and does not add the value twice.
						CheckBoxView.CheckedChanged += CareMemberDetailView_CheckedChanged;
						SubStackLayout.Children.Add(CheckBoxView);
					}

					ScrollView.Content = SubStackLayout;
					if (CaseValue > 0)
					{
						_CaseValue = CaseValue;
					}

					MyCheckBoxData.Children.Add(ScrollView);
					MyGroupItemview.Content = MyCheckBoxData;

					// Bits 1, 2, 4 and 8 tick the signature, first-visit, QR and category-done
					// items; this step only adds ticks and never clears them.
					if (CheckValue > 0)
					{
						if ((CheckValue & 1) == 1)
						{
							CareMemberSignatureCheck.Checked = true;
						}
						if ((CheckValue & 2) == 2)
						{
							FirstVisitCheck.Checked = true;
						}
						if ((CheckValue & 4) == 4)
						{
							QRAuthCheck.Checked = true;
						}
						if ((CheckValue & 8) == 8)
						{
							CaseValueFinishCheck.Checked = true;
						}
						_CheckValue = CheckValue;
					}

					var StationDataResponse = await MemberServices.GetHealthStationData();

					if (!await ParentPage.CheckAuthorization(StationDataResponse))
						return;

					// The station area is shown only when at least one station comes back, and
					// StationPicker receives the station objects themselves.
					if (StationDataResponse.Data != null && StationDataResponse.Data.Count > 0)
					{
						HealthStationLayout.IsVisible = true;
						_StationDatas = StationDataResponse.Data;
						List<string> Stations = new List<string>();
						if (_StationDatas != null && _StationDatas.Count > 0)
						{
							foreach (var Data in _StationDatas)
							{
								Stations.Add(Data.Name);
							}
						}
						StationPicker.ItemsSource = _StationDatas;
					}
					else
					{
						HealthStationLayout.IsVisible = false;
					}
				}
				catch (Exception ex)
				{
					// Any failure during the load is logged and then shown through the parent
					// page.
					Logs.LogOfExceptionAsync(ex);
					await ParentPage.ShowErrorMessage(ex);
				}
			});
		}

		/// <summary>
		/// Keeps _CaseValue matched to a category tick. The value is added only if its bits are not
		/// all present and subtracted only if they all are, so repeated events don't double-count.
		/// Example: _CaseValue 4, ticking 2 gives 6, and unticking 2 gives 4 again.
		/// </summary>
		private void CareMemberDetailView_CheckedChanged(object sender, EventArgs e)
		{
			CheckBoxView CheckBox = sender as CheckBoxView;
			long Value = (long)CheckBox.ItemValue;


			if (CheckBox.Checked == true)
			{
				//檢查值是否已經被加入
				if ((_CaseValue & Value) != Value)
				{
					_CaseValue += Value;
				}
			}
			else
			{
				//檢查值是否仍然存在
				if ((_CaseValue & Value) == Value)
				{
					_CaseValue -= Value;
				}
			}
		}

		/// <summary>
		/// Closes the cancel window without saving anything.
		/// </summary>
		private void Cancel_Clicked(object sender, EventArgs e)
		{
			CancelWindow.IsVisible = false;
			IsWindowOpen = false;
		}

		/// <summary>
		/// Cancels the enrolment. It requires a reason, sends it with the member's RowId through
		/// SaveJoinData, then pops one page on success or shows the server's message otherwise.
		/// </summary>
		private async void Submit_Clicked(object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty(CancelReason.Text))
				{
					await ParentPage.ShowMessage("請先填寫取消原因");
					return;
				}

				_CareMemberJoinViewModel = new CareMemberJoinViewModel()
				{
					CancelReason = CancelReason.Text,
					RowId = MemberReponseViewModel.RowId
				};

				var DataResponse = await CareMemberServices.SaveJoinData(_CareMemberJoinViewModel);

				if (!await ParentPage.CheckAuthorization(DataResponse))
					return;
				_CareMemberJoinViewModel.CancelReason = null;

				CancelWindow.IsVisible = false;
				IsWindowOpen = false;
				// The cancel window closes whether or not the save succeeded.
				if (DataResponse.Code != DataResponseStatus.Default.Success.Code)
				{
					await ParentPage.ShowMessage(DataResponse.Message);
				}
				else
				{
					//回到最上層
					await Navigation.PopAsync();
				}
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex);
				await ParentPage.ShowErrorMessage(ex);
			}
		}

		private void OuterCancel_Clicked(object sender, EventArgs e)
		{
			CancelWindow.IsVisible = true;
			IsWindowOpen = true;
		}

		/// <summary>
		/// Closing the category window ticks the category-done item when at least one category is
		/// chosen and unticks it otherwise.
		/// </summary>
		private void CaseValueSubmit_Clicked(object sender, EventArgs e)
		{
			if (_CaseValue > 0)
			{
				CaseValueFinishCheck.Checked = true;
			}
			else
			{
				CaseValueFinishCheck.Checked = false;
			}
			CaseValueWindow.IsVisible = false;
			IsWindowOpen = false;
		}
		private async void FinishJoin_Clicked(object sender, EventArgs e)
		{
			// Bits 1, 2 and 4 (signature, first visit, QR) are required before anything is sent;
			// bit 8 is optional. Example: _CheckValue 11 holds bits 1, 2 and 8, and 11 & 7 = 3, so
			// the join is refused.
			if ((_CheckValue & 7) != 7)
			{
				await ParentPage.ShowMessage("請先完成必填檢核項目");
				return;
			}

			// With no category chosen the user must confirm. Confirming sets _CheckValue to 15,
			// all four bits, so the category item counts as done.
			if (_CaseValue == 0)
			{
				var DConfirm = await ParentPage.DisplayAlert("收案資格", "確定不指定收案資格嗎？", "確定", "取消");

				if (!DConfirm)
				{
					return;
				}
				else
				{
					_CheckValue = 15;
				}
			}

			_CareMemberJoinViewModel = new CareMemberJoinViewModel()
			{
				RowId = MemberReponseViewModel.RowId,
				CheckFlag = (int)_CheckValue,
				CaseValue = _CaseValue
			};
			// Station fields are filled only when the picked item is a station view model;
			// otherwise they keep their defaults.
			if (StationPicker.SelectedItem != null)
			{
				var Item = StationPicker.SelectedItem as HealthStationItemResponseViewModel;

				if (Item != null)
				{
					_CareMemberJoinViewModel.HealthStationRowId = Item.RowId;
					_CareMemberJoinViewModel.HealthStationName = Item.Name;
					_CareMemberJoinViewModel.LocationId = Item.LocationId;
				}
			}

			var DataResponse = await CareMemberServices.SaveJoinData(_CareMemberJoinViewModel);

			if (!await ParentPage.CheckAuthorization(DataResponse))
				return;

			if (DataResponse.Code != DataResponseStatus.Default.Success.Code)
			{
				await ParentPage.ShowMessage(DataResponse.Message);
				return;
			}

			// The parent page is removed once the detail page is pushed (its navigation goes with
			// it), so going back does not return to this finished enrolment.
            await Navigation.PushAsync(new MemberDataDetailPage(DataResponse.Data));
			Navigation.RemovePage(ParentPage);
		}

		/// <summary>
		/// Opens the category selection window.
		/// </summary>
		private void CaseValueFrame_Otapped(object sender, EventArgs e)
		{
			CaseValueWindow.IsVisible = true;
			IsWindowOpen = true;
		}

		/// <summary>
		/// Adds or removes a check item's ItemValue bit in _CheckValue, using the same guards as
		/// the category handler. ItemValue is parsed from its text form, so it must be an integer.
		/// </summary>
		private void CaseValueFinishCheck_CheckedChanged(object sender, EventArgs e)
		{
			CheckBoxView CheckBox = sender as CheckBoxView;

			int Value = int.Parse(CheckBox.ItemValue.ToString());

			if (CheckBox.Checked == true)
			{
				//檢查值是否已經被加入
				if ((_CheckValue & Value) != Value)
				{
					_CheckValue += Value;
				}
			}
			else
			{
				//檢查值是否仍然存在
				if ((_CheckValue & Value) == Value)
				{
					_CheckValue -= Value;
				}
			}
		}

		/// <summary>
		/// Fetches any stored signature for the member. If one exists, it is shown in the image
		/// window and the signature item is ticked; otherwise the drawing window opens on a cleared
		/// canvas and Empty is refreshed. The finally block turns the loading indicator off, even
		/// after an authorisation failure or an error.
		/// </summary>
		private async void SignNatureFrame_Tapped(object sender, EventArgs e)
		{
			try
			{
				ParentPage.ShowLoadingUI = true;

				var RequestViewModel = new MemberRequestViewModel();
				RequestViewModel.RowId = MemberReponseViewModel.RowId;
				
				byte[] ImageData = null;
				var Response = await CareMemberServices.GetCareMemberSignOn(RequestViewModel);
				if (!await ParentPage.CheckAuthorization(Response))
					return;
				ImageData = Response.Data;

				if (ImageData != null && ImageData.Length > 0)
				{
					CareMemberSignImageWindow.IsVisible = true;
					IsWindowOpen = true;
					MyImage.Source = null;
					MyImage.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(ImageData));

					CareMemberSignatureCheck.Checked = true;
				}
				else
				{

					CareMemberSignatureWindow.IsVisible = true;
					IsWindowOpen = true;

					MyCareMemberSignature.Clear();
					MyCareMemberSignature.InvalidateSurface();
					Empty = MyCareMemberSignature.Save();
				}
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex);
			}
			finally
			{
				ParentPage.ShowLoadingUI = false;
			}
		}
		private void SignImageSubmit_Clicked(object sender, EventArgs e)
		{
			CareMemberSignImageWindow.IsVisible = false;
			IsWindowOpen = false;			
		}
		/// <summary>
		/// Lets the user replace a stored signature by switching from the image window to the
		/// drawing window; the canvas is not cleared here.
		/// </summary>
		private void ResetImageSignon_Clicked(object sender, EventArgs e)
		{
			CareMemberSignImageWindow.IsVisible = false;
			CareMemberSignatureWindow.IsVisible = true;
			IsWindowOpen = true;
		}
		private void SignOnReset_Clicked(object sender, EventArgs e)
		{
			MyCareMemberSignature.Clear();
		}
		/// <summary>
		/// Uploads the drawn signature. GetImage returns null for an untouched canvas, which stops
		/// the upload with a prompt; on success the drawing window closes and the signature item is
		/// ticked.
		/// </summary>
		private async void SignSubmit_Clicked(object sender, EventArgs e)
		{
			var ViewModel = new MemberRequestViewModel();
			ViewModel.RowId = MemberReponseViewModel.RowId;
			var ImageData = GetImage();

			if(ImageData == null)
			{
				await ParentPage.ShowMessage("請先簽名");
				return;
			}

			ViewModel.SignONData = ImageData;
			var DataResponse = await CareMemberServices.UpdateCareMemberSignature(ViewModel);

			if (!await ParentPage.CheckAuthorization(DataResponse))
				return;

			if (DataResponse.Code != DataResponseStatus.Default.Success.Code)
			{
				await ParentPage.ShowMessage(DataResponse.Message);
			}
			else
			{
				CareMemberSignatureWindow.IsVisible = false;
				CareMemberSignatureCheck.Checked = true;
			}
		}

		/// <summary>
		/// Saves the canvas and treats it as blank only when the bytes match Empty in length and at
		/// every position. Example: a save of a different length is returned without any byte
		/// comparison.
		/// </summary>
		public byte[] GetImage()
		{
			byte[] ByteArray = MyCareMemberSignature.Save();
			if (ByteArray.Length == Empty.Length)
			{
				bool AllZero = true;
				for (int i = 0; i < ByteArray.Length; i++)
				{
					if (ByteArray[i] != Empty[i])
					{
						AllZero = false;
						break;
					}
				}

				if (AllZero == true)
				{
					return null;
				}
			}
			return ByteArray;
		}

		/// <summary>
		/// Opens the QR screen page modally inside its own navigation page; its CheckResult event
		/// delivers the scanned text as the sender.
		/// </summary>
		private void TQRCodeFrame_Tapped(object sender, EventArgs e)
		{
			CareMemberScreenPage ScreenPage = new CareMemberScreenPage();

			ScreenPage.CheckResult += CareMemberScreenPage_CheckResult;

			var NaviPage = new ExtendNavigationPage(ScreenPage);
			Navigation.PushModalAsync(NaviPage);
		}

		/// <summary>
		/// Checks the scanned text with AuthQRData and updates the QR item on the main thread; the
		/// finally block hides the QR window whatever the outcome.
		/// </summary>
		private async void CareMemberScreenPage_CheckResult(object sender, EventArgs e)
		{
			var AuthDataResponse = await AccountServices.AuthQRData(sender as string, MemberReponseViewModel.RowId);

			Device.BeginInvokeOnMainThread(async () =>
			{
				try
				{
					if (AuthDataResponse.Data == true)
					{
						QRAuthCheck.Checked = true;
					}
					else
					{
						await ParentPage.ShowMessage("條碼過期或無效，請重新產生條碼後再試一次。");
					}
				}
				catch (Exception ex)
				{
					Logs.LogOfExceptionAsync(ex);
					await ParentPage.ShowMessage("系統發生錯誤了");
				}
				finally
				{
					QRCodeScreenWindow.IsVisible = false;
					IsWindowOpen = false;
				}
			});
		}

		private async void QRCodeScannerView_Completed(object sender, BarcodeScanCompletedEventArgs e)
		{
			DataResponse<bool> Response;
			try
			{
				// Logs only the length of the scanned code, not its text.
				Logs.LogOfTraceAsync(nameof(CareMemberDetailView), nameof(QRCodeScannerView_Completed), "GetCode", e.Text?.Length);
				var AuthDataResponse = await AccountServices.AuthQRData(e.Text, MemberReponseViewModel.RowId);
				Response = AuthDataResponse;

				Logs.LogOfTraceAsync(nameof(CareMemberDetailView), nameof(QRCodeScannerView_Completed), "EndAuthQRData", Response.Data);
				// The result is applied in a queued main-thread action, while the finally block
				// below hides the scanner window at once, so the window can close before
				// QRAuthCheck changes.
				Device.BeginInvokeOnMainThread(async () =>
				{
					if (Response.Data == true)
					{
						QRAuthCheck.Checked = true;
					}
					else
					{
						await ParentPage.ShowMessage("條碼過期或無效，請重新產生條碼後再試一次。");
					}
				});

				Logs.LogOfTraceAsync(nameof(CareMemberDetailView), nameof(QRCodeScannerView_Completed), "EndScreen", Response.Data);
			}
			catch (Exception ex)
			{
				Logs.LogOfExceptionAsync(ex);
				await ParentPage.ShowMessage("系統發生錯誤了");
			}
			finally
			{
				QRCodeScreenWindow.IsVisible = false;
				IsWindowOpen = false;
			}
		}

		private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
		{
			// Opens the evaluation page for the member. Its back page is ParentPage when that is a
			// CareMemberDetailPage and null otherwise.
			EvaluationDetailPage EvaluationPage = new EvaluationDetailPage(MemberReponseViewModel.RowId);
			EvaluationPage.BackPage = ParentPage as CareMemberDetailPage;
			Navigation.PushAsync(EvaluationPage);
		}

		private void MyCareMemberSignature_OnCanvasViewPaintSurfaced(object sender, EventArgs e)
		{
			// Retakes the blank snapshot on paint when Empty holds no bytes, so GetImage has a
			// saved blank image to compare against.
			if(Empty.Length == 0)
			{
				MyCareMemberSignature.Clear();
				MyCareMemberSignature.InvalidateSurface();
				Empty = MyCareMemberSignature.Save();
			}
		}

		/// <summary>
		/// Hides every overlay window at once and clears IsWindowOpen.
		/// </summary>
		public void CloseWindow()
		{
			CancelWindow.IsVisible = false;
			CaseValueWindow.IsVisible = false;
			CareMemberSignImageWindow.IsVisible = false;
			QRCodeScreenWindow.IsVisible = false;
			CareMemberSignatureWindow.IsVisible = false;
			IsWindowOpen = false;
		}
	}
}
