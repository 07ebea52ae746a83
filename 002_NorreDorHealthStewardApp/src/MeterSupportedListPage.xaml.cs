/*
 * Shows which meter models are supported for one vendor. The constructor takes a tab type, and
 * Initialize uses it to pick one of two fixed in-memory lists. That list becomes the items of the
 * page's device ListView. Nothing is fetched or changed after the page is built.
 */
using NorreDor.HealthStewardApp.Control;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaTix.XamarinApp.Xaml;

using System.Net.Http;
using NorreDor.HealthSteward;
using DralaTix.MaterialDesign;
using NorreDor.HealthStewardApp.ViewModels;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MeterSupportedListPage : StandardPage
    {
        /// <summary>
        /// Fixed catalogue for the Fora tab, created with each page instance. The list object
        /// itself becomes the ListView source, so editing it changes what that page shows.
        /// </summary>
        List<MeterDeviceViewModel> Fora = new List<MeterDeviceViewModel>()
        {
            new MeterDeviceViewModel() { Name = "FORA D40", IdentityName = "血糖血壓二合一", Image = "meter_D40B.png" },
            new MeterDeviceViewModel() { Name = "FORA GD40", IdentityName = "血糖機", Image = "meter_GD40B.png" },
            new MeterDeviceViewModel() { Name = "FORA P30 PLUS", IdentityName = "血壓機", Image = "meter_P30.png" },
            new MeterDeviceViewModel() { Name = "FORA IR40", IdentityName = "額溫槍", Image = "meter_TD1241.png" },
            new MeterDeviceViewModel() { Name = "FORA W310", IdentityName = "體重計", Image = "meter_W310.png" },
        };
        /// <summary>
        /// Microlife entries all reuse one image file.
        /// </summary>
        List<MeterDeviceViewModel> Microlife = new List<MeterDeviceViewModel>()
        {
           new MeterDeviceViewModel() { Name = "A6 BT", IdentityName = "血壓計", Image = "meter_A6BT.png" },
           new MeterDeviceViewModel() { Name = "A6 BASIS PLUS BT", IdentityName = "血壓計", Image = "meter_A6BT.png" },
           new MeterDeviceViewModel() { Name = "A7 TOUCH BT", IdentityName = "血壓計", Image = "meter_A6BT.png" },
        };

        public MeterSupportedListPage(MeterPairTabType ByType)
        {
            // Must run first, because it creates ListView_Devices, which Initialize assigns to.
            InitializeComponent();

            Initialize(ByType);
        }

        void Initialize(MeterPairTabType ByType)
        {
            List<MeterDeviceViewModel> deviceVM = null;
            // A tab value other than Fora or Microlife leaves deviceVM null, so the ListView shows
            // no rows.
            switch (ByType)
            {
                case MeterPairTabType.Fora:     deviceVM = this.Fora;       break;
                case MeterPairTabType.Microlife:deviceVM = this.Microlife;  break;
            }

            this.ListView_Devices.ItemsSource = deviceVM;
        }
    }

}
