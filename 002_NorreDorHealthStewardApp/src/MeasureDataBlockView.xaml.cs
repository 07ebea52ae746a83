/*
 * A dashboard block that shows a reading and can show a button for measuring with a Bluetooth
 * meter. When its binding context becomes the dashboard tuple, it awaits GetValueAsync and either
 * displays the returned text or switches to the no-data state. The measure handler checks
 * Bluetooth support and state, then reads the user's paired meters and opens the pairing page if
 * there are none, or the download page otherwise.
 */
using System;
using System.Threading.Tasks;
using NorreDor.HealthSteward.ViewModels;
using DralaTix;
using DralaTix.Bluetooth;
using DralaTix.Bluetooth.Le;
using DralaTix.Json;
using DralaTix.Meter;
using DralaTix.Meter.DataProvider;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.BLE.Abstractions.Contracts;
using NorreDor.HealthStewardApp.Sqlite;
using NorreDor.HealthStewardApp.Sqlite.Models;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MeasureDataBlockView : DataBlockView
    {
        /// <summary>
        /// The value lives on the XAML button itself, so reading and setting it go straight to the
        /// control's visibility.
        /// </summary>
        public bool ShowDeviceMeasureButton { get => Button_DeviceMeasure.IsVisible; set => Button_DeviceMeasure.IsVisible = value; }

        /// <summary>
        /// With no setter or initializer this is false here; only an overriding subclass can make
        /// it true.
        /// </summary>
        public virtual bool OnlyFromLocalDb { get; }

        public MeasureDataBlockView() : base()
        {
            InitializeComponent();

            // Splits the row 7:3, so a 300-unit-wide block gets a 210-unit left column and a
            // 90-unit right column.
            ColumnLeft.Width = new GridLength(7, GridUnitType.Star);
            ColumnRight.Width = new GridLength(3, GridUnitType.Star);
            Button_DeviceMeasure.FontSize = ButtonFontSize;
        }

        /// <summary>
        /// The block's reading as text, from the dashboard's data (or from the phone when
        /// OnlyFromLocalDb); null when there is none, which shows NoDataText.
        /// </summary>
        protected virtual Task<string> GetValueAsync(MainBoardResponseViewModel ByBoard)
        {
            // A block that does not override this always ends up showing NoDataText.
            return Task.FromResult<string>(null);
        }

        /// <summary>
        /// The cell hands its blocks the dashboard's data as their binding context.
        /// </summary>
        protected override async void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Any other context, including null, leaves the block's display as it was.
            if (!(this.BindingContext is Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage> Source))
                return;
            string Text = await this.GetValueAsync(Source.Item1);
            this.ShowNoData = Text == null;
            // On null the previous Value is kept, only hidden behind the no-data state.
            if (Text != null)
                this.Value = Text;
        }

        protected virtual async void OnBluetoothDevice(object sender, EventArgs e)
        {
            // The connector is disposed at the end of this block, so it serves only the checks and
            // not the later navigation.
            using (var connector = ImplementorHelper.Get<IBluetoothLeConnector>(true))
            {
                if (!connector.Support)
                {
                    await HomePage.ShowMessage("您的裝置不支援藍芽功能");
                    return;
                }
                // On iOS the permission state decides, and connector.Enabled is not consulted;
                // only BluetoothState.On lets the flow continue.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    var state = await DependencyService.Get<IDeviceInfoManager>().CheckBluetoothPermissionAsync();
                    if (state == BluetoothState.On)
                    {
                    }
                    else if (state == BluetoothState.Unauthorized)
                    {
                        await HomePage.ShowMessage("您尚未授權藍芽功能");
                        return;
                    }
                    else
                    {
                        await HomePage.ShowMessage("您尚未開啟藍芽功能");
                        return;
                    }
                }
                else if (!connector.Enabled)
                {
                    await HomePage.ShowMessage("您尚未開啟藍芽功能");
                    return;
                }
            }

            var datas = await SQLiteConnector.CreateByUser().Query<ComPeripheralPairedRecord>();
            if (datas == null || datas.Count == 0)
            {
                // Whether or not the user agrees, the handler returns here, so the download page
                // never opens without a paired record.
                if (await HomePage.ShowConfirm("尚未配對儀器，要開始配對嗎？", "好的", "我不要"))
                {
                    await HomePage.Navigation.PushAsync(new MeterPairPage());
                }
                return;
            }

            var page = new MeterDownloadPage();
            await HomePage.Navigation.PushAsync(page);
        }
    }
}
