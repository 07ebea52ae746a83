/*
 * Shows Bluetooth LE meters for the selected tab and lets the user pair or unpair them by storing
 * or deleting ComPeripheralPairedRecord rows in SQLite. When the page appears it gets a connector,
 * subscribes to discovery and starts scanning. Discovered peripherals are cached by Id in
 * _DiscoverPeripherals. OnTabSelected rebuilds _ListItemsSource from stored records plus cached
 * unpaired peripherals, and the discovery handler appends new unpaired ones. _CurrentTab decides
 * which meters pass the filter. OnPairClicked flips a row between paired and unpaired and keeps
 * the database in step.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Sqlite;
using NorreDor.HealthStewardApp.Sqlite.Models;
using DralaTix;
using DralaTix.Bluetooth.Le;
using DralaTix.Meter.Fora;
using DralaTix.Meter.Microlife;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 量測儀器配對頁
    /// </summary>
    /// <seealso cref="NorreDor.HealthStewardApp.StandardButtonPage" />
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class MeterPairPage : StandardButtonPage
    {
        /// <summary>
        /// 目前的 Tab
        /// </summary>
        private MeterPairTabType _CurrentTab = MeterPairTabType.Fora;

        /// <summary>
        /// 藍芽連接物件
        /// </summary>
        private IBluetoothLeConnector _BluetoothConnector = null;

        /// <summary>
        /// SQLite 連接物件
        /// </summary>
        private SQLiteConnector _SQLiteConnector = null;

        /// <summary>
        /// 已發現的裝置清單
        /// </summary>
        private ConcurrentDictionary< Guid, BluetoothLePeripheral > _DiscoverPeripherals = null;

        /// <summary>
        /// ListItem 的來源
        /// </summary>
        private ObservableCollection< ListItemViewModel > _ListItemsSource = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="MeterPairPage"/> class.
        /// </summary>
        public MeterPairPage()
        {
            // InitializeComponent must run first, because ContentView_Fora and ListView_Meters,
            // used below, exist only after it.
            this.InitializeComponent();

            // One SQLite connector is created per page and shared by tab rebuilds, the discovery
            // handler and pair clicks.
            this._SQLiteConnector = SQLiteConnector.CreateByUser();
            this._CurrentTab = MeterPairTabType.Fora;
            this.ContentView_Fora.Active = true;

            // The ConcurrentDictionary lets the discovery handler add entries while list rebuilds
            // read them, with no extra locking.
            this._DiscoverPeripherals = new ConcurrentDictionary< Guid, BluetoothLePeripheral >();
            this._ListItemsSource = new ObservableCollection< ListItemViewModel >();
            // The same collection instance stays bound, so the later Clear, Add and Remove calls
            // update the ListView directly; the field must not be replaced.
            this.ListView_Meters.ItemsSource = this._ListItemsSource;

            this.ButtonText = "可支援儀器";
        }

        /// <summary>
        /// 當頁面出現時執行
        /// </summary>
        protected override async void OnAppearing()
        {
            // OnDisappearing disposes the connector, so a new one is fetched on every appearance.
            // The handler is subscribed before scanning starts, and the list is rebuilt last. The
            // cache is never cleared, so peripherals found during earlier appearances still show
            // up.
            base.OnAppearing();

            // 建立藍芽連接物件
            this._BluetoothConnector = ImplementorHelper.Get< IBluetoothLeConnector >( true );

            // 此設備不支援藍芽
            if ( this._BluetoothConnector.Support == false )
            {
                // Returning here skips subscribing, scanning and the initial rebuild, so the list
                // stays as it was.
                await ShowMessage( "您的裝置不支援藍芽功能" );
                return;
            }

            // 開啟藍芽
            if ( this._BluetoothConnector.Enabled == false )
            {
                // OpenAsync is awaited so that scanning does not begin before the adapter is
                // opened.
                await this._BluetoothConnector.OpenAsync();
            }

            // 註冊找到裝置事件
            this._BluetoothConnector.PeripheralDiscovered += this.BluetoothConnector_PeripheralDiscovered;

            // 開始掃瞄藍芽裝置
            this._BluetoothConnector.BeginScanDevicesAsync();

            // 進行選取預設的 Tab
            this.OnTabSelected( this.ContentView_Fora, EventArgs.Empty );
        }

        /// <summary>
        /// 當頁面消失時執行
        /// </summary>
        protected override async void OnDisappearing()
        {
            base.OnDisappearing();

            // 停止掃瞄藍芽裝置
            await this._BluetoothConnector.StopScanDevicesAsync();

            // 釋放藍芽連接物件
            this._BluetoothConnector.Dispose();
            // Scanning is awaited to stop before Dispose. The field is cleared so the next
            // OnAppearing takes a new instance.
            this._BluetoothConnector = null;
        }

        /// <summary>
        /// 取得藍芽連接裝置
        /// </summary>
        /// <param name="ById">裝置識別</param>
        /// <returns>藍芽連接裝置</returns>
        private BluetoothLePeripheral GetPeripheral( Guid ById )
        {
            // For an Id that was never discovered, TryGetValue leaves Peripheral null and null is
            // returned. The record-based ListItemViewModel constructor relies on this to fall back
            // to stored values.
            this._DiscoverPeripherals.TryGetValue( ById, out BluetoothLePeripheral Peripheral );

            return Peripheral;
        }

        /// <summary>
        /// 當 Tab 被選擇時執行
        /// </summary>
        /// <param name="sender">事件靶</param>
        /// <param name="e">參數</param>
        private async void OnTabSelected( object sender, EventArgs e )
        {
            // Both views are deactivated first so at most one ends active. An unknown sender
            // leaves both inactive and returns without rebuilding.
            this.ContentView_Fora.Active = false;
            this.ContentView_Microlife.Active = false;
            if ( sender.Equals( this.ContentView_Fora ) )
            {
                this._CurrentTab = MeterPairTabType.Fora;
                this.ContentView_Fora.Active = true;
            }
            else if ( sender.Equals( this.ContentView_Microlife ) )
            {
                this._CurrentTab = MeterPairTabType.Microlife;
                this.ContentView_Microlife.Active = true;
            }
            else
            {
                return;
            }

            // The rebuild runs in two passes: first stored records, marked Paired, then cached
            // peripherals with no record, marked unpaired. Each pass keeps only items for the
            // current tab.
            var ComPeripheralPairedRecords = await this._SQLiteConnector.Query< ComPeripheralPairedRecord >();
            // Clearing happens after the awaited query. Rows the discovery handler added meanwhile
            // are dropped here, but they come back in the second pass because their peripherals
            // are cached.
            this._ListItemsSource.Clear();
            foreach ( var Record in ComPeripheralPairedRecords )
            {
                // Tab rule: a name ForaMeter recognises shows only on the Fora tab. Any other name
                // must be recognised by MicrolifeMeter and the tab must be Microlife. A name
                // neither recognises is skipped on both tabs.
                if ( ForaMeter.IsForaMeter( Record.Name ) )
                {
                    // 福爾的儀器卻不是福爾的 Tab
                    if ( this._CurrentTab != MeterPairTabType.Fora ) continue;
                }
                // 不是百略的儀器或 Tab 名稱不是百略
                else if ( MicrolifeMeter.IsMicrolifeMeter( Record.Name ) == false || this._CurrentTab != MeterPairTabType.Microlife )
                {
                    continue;
                }

                // Guid.Parse throws FormatException if a stored Id is not a GUID string. Stored
                // Ids come from ListItemViewModel.Id, which is a Guid.ToString() value.
                var PeripheralId = Guid.Parse( Record.Id );
                ListItemViewModel ListItem = null;
                // If the recorded device is cached, the row is built from the live peripheral.
                // Otherwise it is built from the record's stored name and address, with a null
                // Peripheral.
                if ( this._DiscoverPeripherals.TryGetValue( PeripheralId, out BluetoothLePeripheral Peripheral ) )
                {
                    ListItem = new ListItemViewModel( this, PeripheralId );
                }
                else
                {
                    ListItem = new ListItemViewModel( this, Record );
                }
                ListItem.Paired = true;
                this._ListItemsSource.Add( ListItem );
            }

            // ConcurrentDictionary.Keys returns a snapshot, so peripherals discovered during this
            // loop are not visited here. They reach the list through the discovery handler
            // instead.
            foreach ( var PeripheralId in this._DiscoverPeripherals.Keys )
            {
                // The string match works because stored Ids are written in the same
                // Guid.ToString() form as PeripheralId.ToString().
                if ( ComPeripheralPairedRecords.Any( x => x.Id == PeripheralId.ToString() ) == false )
                {
                    if ( this._DiscoverPeripherals.TryGetValue( PeripheralId, out BluetoothLePeripheral Peripheral ) )
                    {
                        // 裝置名稱傳回 null，不顯示
                        if ( string.IsNullOrEmpty( Peripheral.Name ) == true ) continue;

                        // This is the same tab rule as the first pass, but it is tested against
                        // the peripheral object rather than a stored name.
                        if ( ForaMeter.IsForaMeter( Peripheral ) )
                        {
                            // 福爾的儀器卻不是福爾的 Tab
                            if ( this._CurrentTab != MeterPairTabType.Fora ) continue;
                        }
                        // 不是百略的儀器或 Tab 名稱不是百略
                        else if ( MicrolifeMeter.IsMicrolifeMeter( Peripheral ) == false || this._CurrentTab != MeterPairTabType.Microlife ) continue;

                        // Only Ids present in the cache reach this constructor, and it reads the
                        // name and address from that cached peripheral.
                        var ListItem = new ListItemViewModel( this, PeripheralId );
                        ListItem.Paired = false;
                        this._ListItemsSource.Add( ListItem );
                    }
                }
            }
        }

        /// <summary>
        /// 當搜尋到藍芽裝置時執行
        /// </summary>
        /// <param name="sender">事件靶</param>
        /// <param name="e">參數</param>
        private async void BluetoothConnector_PeripheralDiscovered( object sender, PeripheralEventArgs e )
        {
            // 傳回 null 的藍芽裝置不記錄
            if ( string.IsNullOrEmpty( e.Peripheral.Name ) == true ) return;

            // 重複搜尋到的裝置不再記錄
            if ( this._DiscoverPeripherals.ContainsKey( e.Peripheral.Id ) == true ) return;

            // 記錄搜尋到的裝置
            this._DiscoverPeripherals.TryAdd( e.Peripheral.Id, e.Peripheral );

            // 已配對的裝置不在新增的清單中出現
            var Id = e.Peripheral.Id.ToString();

            // The peripheral is cached before this filter runs. A meter hidden on the current tab
            // can therefore still appear later, when OnTabSelected rebuilds for its tab.
            if ( ForaMeter.IsForaMeter( e.Peripheral ) )
            {
                // 福爾的儀器卻不是福爾的 Tab
                if ( this._CurrentTab != MeterPairTabType.Fora ) return;
            }
            // 不是百略的儀器或 Tab 名稱不是百略
            else if ( MicrolifeMeter.IsMicrolifeMeter( e.Peripheral ) == false || this._CurrentTab != MeterPairTabType.Microlife ) return;

            // Devices that already have a record are left out here, since the first pass of
            // OnTabSelected shows them as paired.
            var Record = await this._SQLiteConnector.FirstOrDefault< ComPeripheralPairedRecord >( x => x.Id == Id );
            if ( Record != null ) return;

            // 清單在等待期間可能已重建並包含此裝置
            if ( this._ListItemsSource.Any( x => x.Id == Id ) ) return;

            // Paired keeps its default of false, so the row's button shows the pairing caption.
            var ListItem = new ListItemViewModel( this, e.Peripheral.Id );
            this._ListItemsSource.Add( ListItem );
        }

        /// <summary>
        /// 當配對按鈕被點選時執行
        /// </summary>
        /// <param name="sender">事件靶</param>
        /// <param name="e">參數</param>
        private async void OnPairClicked( object sender, EventArgs e )
        {
            // The button's BindingContext is the row's ListItemViewModel, because ListView_Meters
            // is bound to _ListItemsSource.
            if ( !( sender is StandardRaisedButton Button ) || Button.BindingContext == null ) return;
            var ViewModel = Button.BindingContext as ListItemViewModel;
            // A paired row is unpaired: its record is deleted by Id, and setting Paired raises the
            // ButtonText change.
            if ( ViewModel.Paired == true )
            {
                var Record = await this._SQLiteConnector.FirstOrDefault< ComPeripheralPairedRecord >( x => x.Id == ViewModel.Id );
                await this._SQLiteConnector.DeleteFromModel( Record );
                ViewModel.Paired = false;

                // 配對移除後如果不在掃描的清單中就刪除項目
                if ( ViewModel.Peripheral == null )
                {
                    // A row built only from a record has a null Peripheral. If the device is now
                    // cached, it is attached and the row stays as unpaired. Otherwise the row is
                    // removed, since an unpaired, undiscovered device has nothing left to show.
                    var PeripheralId = Guid.Parse( ViewModel.Id );
                    if ( this._DiscoverPeripherals.TryGetValue( PeripheralId, out BluetoothLePeripheral Peripheral ) )
                    {
                        ViewModel.Peripheral = Peripheral;
                    }
                    else
                    {
                        this._ListItemsSource.Remove( ViewModel );
                    }
                }
            }
            else
            {
                // Id, name and address are all stored, so that while the device is not discovered
                // the row can still be built from the record alone.
                var Record = new ComPeripheralPairedRecord();
                Record.Id = ViewModel.Id;
                Record.Name = ViewModel.PeripheralName;
                Record.Address = ViewModel.Address;

                await this._SQLiteConnector.Insert( Record );
                // Paired is set only after the insert completes, so the caption flips once the
                // record exists.
                ViewModel.Paired = true;
            }
        }

        /// <summary>
        /// 當點選按鈕時執行
        /// </summary>
        protected override async Task DoWork()
        {
            // 開啟可支援裝置頁面
            await this.Navigation.PushAsync( new MeterSupportedListPage( this._CurrentTab ) );
        }

        /// <summary>
        /// 清單項目 View Model
        /// </summary>
        private class ListItemViewModel : ViewModelBase
        {
            /// <summary>
            /// 是否已配對
            /// </summary>
            private bool _Paired = false;

            /// <summary>
            /// 儀器圖片
            /// </summary>
            private byte[] _Image = null;

            /// <summary>
            /// 藍芽裝置
            /// </summary>
            public BluetoothLePeripheral Peripheral
            {
                // This stays settable because OnPairClicked can attach a cached peripheral to a
                // row first built from a record. Null means the row shows stored data.
                get;
                set;
            }

            /// <summary>
            /// 顯示名稱
            /// </summary>
            public string DisplayName => Globals.GetPeripheralDisplayName( this.PeripheralName );

            /// <summary>
            /// 裝置名稱
            /// </summary>
            public string PeripheralName
            {
                // PeripheralName, Id and Address are get-only and set once in a constructor. Id is
                // a GUID string that is compared with stored record Ids.
                get;
            }

            /// <summary>
            /// 藍芽識別碼
            /// </summary>
            public string Id
            {
                get;
            }

            /// <summary>
            /// 位置
            /// </summary>
            public string Address
            {
                get;
            }

            /// <summary>
            /// 是否已配對
            /// </summary>
            public bool Paired
            {
                get
                {
                    return this._Paired;
                }
                set
                {
                    this._Paired = value;
                    // Only ButtonText is notified, so the bound caption switches between its two
                    // texts whenever Paired is assigned.
                    this.OnPropertyChanged( nameof( this.ButtonText ) );
                }
            }

            /// <summary>
            /// 按鈕文字
            /// </summary>
            public string ButtonText => this.Paired ? "刪除" : "配對";

            /// <summary>
            /// 圖片
            /// </summary>
            public Xamarin.Forms.ImageSource Image => ImageSource.FromStream( () => new System.IO.MemoryStream( this._Image ) );

            /// <summary>
            /// Initializes a new instance of the <see cref="ListItemViewModel"/> class.
            /// </summary>
            /// <param name="ByPage">頁面物件</param>
            /// <param name="ById">藍芽識別</param>
            public ListItemViewModel( MeterPairPage ByPage, Guid ById )
            {
                // 搜尋到的裝置
                var Peripheral = ByPage.GetPeripheral( ById );
                // Callers in this page pass only Ids already in the cache, so GetPeripheral
                // returns a peripheral here.
                this.Peripheral = Peripheral;
                this.PeripheralName = Peripheral.Name;
                this.Id = ById.ToString();
                this.Address = Peripheral.Address;

                // The image is picked by name. A name neither meter type recognises leaves _Image
                // null.
                if ( ForaMeter.IsForaMeter( this.PeripheralName ) )
                {
                    this._Image = ForaMeter.GetImage( this.PeripheralName );
                }
                else if ( MicrolifeMeter.IsMicrolifeMeter( this.PeripheralName ) )
                {
                    this._Image = MicrolifeMeter.GetImage( this.PeripheralName );
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ListItemViewModel"/> class.
            /// </summary>
            /// <param name="ByPage">頁面物件</param>
            /// <param name="ByRecord">配對記錄</param>
            public ListItemViewModel( MeterPairPage ByPage, ComPeripheralPairedRecord ByRecord )
            {
                var PeripheralId = Guid.Parse( ByRecord.Id );

                // 藍芽掃描到的裝置
                var Peripheral = ByPage.GetPeripheral( PeripheralId );
                // Live values from a cached peripheral take precedence over the record's stored
                // name and address.
                if ( Peripheral != null )
                {
                    this.Peripheral = Peripheral;
                    this.PeripheralName = Peripheral.Name;
                    this.Id = PeripheralId.ToString();
                    this.Address = Peripheral.Address;
                }
                else
                {
                    // 配對記錄裝置
                    this.PeripheralName = ByRecord.Name;
                    this.Id = ByRecord.Id;
                    this.Address = ByRecord.Address;
                }

                // The image follows whichever name was chosen above, so a live name can select a
                // different image than the stored name.
                if ( ForaMeter.IsForaMeter( this.PeripheralName ) )
                {
                    this._Image = ForaMeter.GetImage( this.PeripheralName );
                }
                else if ( MicrolifeMeter.IsMicrolifeMeter( this.PeripheralName ) )
                {
                    this._Image = MicrolifeMeter.GetImage( this.PeripheralName );
                }
            }
        }
    }
}
