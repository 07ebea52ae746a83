using System.ComponentModel;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// Font images for MaterialDesignIcons.com-webfont
    /// </summary>
    public static partial class FontImages
    {
        /// <summary>
        /// Returns Material Font Icon of fb0d.
        /// </summary>
        [Description("fb0d")]
        public static FontImageSource ChevronLeftCircle => CreateImageSource("\U0000fb0d");

        /// <summary>
        /// Returns Material Font Icon of fb0e.
        /// </summary>
        [Description("fb0e")]
        public static FontImageSource ChevronLeftCircleOutline => CreateImageSource("\U0000fb0e");

        /// <summary>
        /// Returns Material Font Icon of fb0f.
        /// </summary>
        [Description("fb0f")]
        public static FontImageSource ChevronRightCircle => CreateImageSource("\U0000fb0f");

        /// <summary>
        /// Returns Material Font Icon of fb10.
        /// </summary>
        [Description("fb10")]
        public static FontImageSource ChevronRightCircleOutline => CreateImageSource("\U0000fb10");

        /// <summary>
        /// Returns Material Font Icon of fb11.
        /// </summary>
        [Description("fb11")]
        public static FontImageSource ChevronUpCircle => CreateImageSource("\U0000fb11");

        /// <summary>
        /// Returns Material Font Icon of fb12.
        /// </summary>
        [Description("fb12")]
        public static FontImageSource ChevronUpCircleOutline => CreateImageSource("\U0000fb12");

        /// <summary>
        /// Returns Material Font Icon of fb13.
        /// </summary>
        [Description("fb13")]
        public static FontImageSource ContentSaveSettingsOutline => CreateImageSource("\U0000fb13");

        /// <summary>
        /// Returns Material Font Icon of fb14.
        /// </summary>
        [Description("fb14")]
        public static FontImageSource CrystalBall => CreateImageSource("\U0000fb14");

        /// <summary>
        /// Returns Material Font Icon of fb15.
        /// </summary>
        [Description("fb15")]
        public static FontImageSource Ember => CreateImageSource("\U0000fb15");

        /// <summary>
        /// Returns Material Font Icon of fb16.
        /// </summary>
        [Description("fb16")]
        public static FontImageSource FacebookWorkplace => CreateImageSource("\U0000fb16");

        /// <summary>
        /// Returns Material Font Icon of fb17.
        /// </summary>
        [Description("fb17")]
        public static FontImageSource FileReplace => CreateImageSource("\U0000fb17");

        /// <summary>
        /// Returns Material Font Icon of fb18.
        /// </summary>
        [Description("fb18")]
        public static FontImageSource FileReplaceOutline => CreateImageSource("\U0000fb18");

        /// <summary>
        /// Returns Material Font Icon of fb19.
        /// </summary>
        [Description("fb19")]
        public static FontImageSource FormatLetterCase => CreateImageSource("\U0000fb19");

        /// <summary>
        /// Returns Material Font Icon of fb1a.
        /// </summary>
        [Description("fb1a")]
        public static FontImageSource FormatLetterCaseLower => CreateImageSource("\U0000fb1a");

        /// <summary>
        /// Returns Material Font Icon of fb1b.
        /// </summary>
        [Description("fb1b")]
        public static FontImageSource FormatLetterCaseUpper => CreateImageSource("\U0000fb1b");

        /// <summary>
        /// Returns Material Font Icon of fb1c.
        /// </summary>
        [Description("fb1c")]
        public static FontImageSource LanguageJava => CreateImageSource("\U0000fb1c");

        /// <summary>
        /// Returns Material Font Icon of fb1d.
        /// </summary>
        [Description("fb1d")]
        public static FontImageSource Lyft => CreateImageSource("\U0000fb1d");

        /// <summary>
        /// Returns Material Font Icon of fb1f.
        /// </summary>
        [Description("fb1f")]
        public static FontImageSource Resistor => CreateImageSource("\U0000fb1f");

        /// <summary>
        /// Returns Material Font Icon of fb20.
        /// </summary>
        [Description("fb20")]
        public static FontImageSource ResistorNodes => CreateImageSource("\U0000fb20");

        /// <summary>
        /// Returns Material Font Icon of fb21.
        /// </summary>
        [Description("fb21")]
        public static FontImageSource RobotIndustrial => CreateImageSource("\U0000fb21");

        /// <summary>
        /// Returns Material Font Icon of fb22.
        /// </summary>
        [Description("fb22")]
        public static FontImageSource ShoeFormal => CreateImageSource("\U0000fb22");

        /// <summary>
        /// Returns Material Font Icon of fb23.
        /// </summary>
        [Description("fb23")]
        public static FontImageSource ShoeHeel => CreateImageSource("\U0000fb23");

        /// <summary>
        /// Returns Material Font Icon of fb24.
        /// </summary>
        [Description("fb24")]
        public static FontImageSource Silo => CreateImageSource("\U0000fb24");

        /// <summary>
        /// Returns Material Font Icon of fb25.
        /// </summary>
        [Description("fb25")]
        public static FontImageSource Strava => CreateImageSource("\U0000fb25");

        /// <summary>
        /// Returns Material Font Icon of fb26.
        /// </summary>
        [Description("fb26")]
        public static FontImageSource TabMinus => CreateImageSource("\U0000fb26");

        /// <summary>
        /// Returns Material Font Icon of fb27.
        /// </summary>
        [Description("fb27")]
        public static FontImageSource TabRemove => CreateImageSource("\U0000fb27");

        /// <summary>
        /// Returns Material Font Icon of fb28.
        /// </summary>
        [Description("fb28")]
        public static FontImageSource TapeMeasure => CreateImageSource("\U0000fb28");

        /// <summary>
        /// Returns Material Font Icon of fb29.
        /// </summary>
        [Description("fb29")]
        public static FontImageSource Telescope => CreateImageSource("\U0000fb29");

        /// <summary>
        /// Returns Material Font Icon of fb2a.
        /// </summary>
        [Description("fb2a")]
        public static FontImageSource Yahoo => CreateImageSource("\U0000fb2a");

        /// <summary>
        /// Returns Material Font Icon of fb2b.
        /// </summary>
        [Description("fb2b")]
        public static FontImageSource Origin => CreateImageSource("\U0000fb2b");

        /// <summary>
        /// Returns Material Font Icon of fb2c.
        /// </summary>
        [Description("fb2c")]
        public static FontImageSource AccountAlertOutline => CreateImageSource("\U0000fb2c");

        /// <summary>
        /// Returns Material Font Icon of fb2d.
        /// </summary>
        [Description("fb2d")]
        public static FontImageSource AccountArrowLeft => CreateImageSource("\U0000fb2d");

        /// <summary>
        /// Returns Material Font Icon of fb2e.
        /// </summary>
        [Description("fb2e")]
        public static FontImageSource AccountArrowLeftOutline => CreateImageSource("\U0000fb2e");

        /// <summary>
        /// Returns Material Font Icon of fb2f.
        /// </summary>
        [Description("fb2f")]
        public static FontImageSource AccountArrowRight => CreateImageSource("\U0000fb2f");

        /// <summary>
        /// Returns Material Font Icon of fb30.
        /// </summary>
        [Description("fb30")]
        public static FontImageSource AccountArrowRightOutline => CreateImageSource("\U0000fb30");

        /// <summary>
        /// Returns Material Font Icon of fb31.
        /// </summary>
        [Description("fb31")]
        public static FontImageSource AccountCircleOutline => CreateImageSource("\U0000fb31");

        /// <summary>
        /// Returns Material Font Icon of fb32.
        /// </summary>
        [Description("fb32")]
        public static FontImageSource AccountClock => CreateImageSource("\U0000fb32");

        /// <summary>
        /// Returns Material Font Icon of fb33.
        /// </summary>
        [Description("fb33")]
        public static FontImageSource AccountClockOutline => CreateImageSource("\U0000fb33");

        /// <summary>
        /// Returns Material Font Icon of fb34.
        /// </summary>
        [Description("fb34")]
        public static FontImageSource AccountGroupOutline => CreateImageSource("\U0000fb34");

        /// <summary>
        /// Returns Material Font Icon of fb35.
        /// </summary>
        [Description("fb35")]
        public static FontImageSource AccountQuestion => CreateImageSource("\U0000fb35");

        /// <summary>
        /// Returns Material Font Icon of fb36.
        /// </summary>
        [Description("fb36")]
        public static FontImageSource AccountQuestionOutline => CreateImageSource("\U0000fb36");

        /// <summary>
        /// Returns Material Font Icon of fb37.
        /// </summary>
        [Description("fb37")]
        public static FontImageSource Artstation => CreateImageSource("\U0000fb37");

        /// <summary>
        /// Returns Material Font Icon of fb38.
        /// </summary>
        [Description("fb38")]
        public static FontImageSource BackspaceOutline => CreateImageSource("\U0000fb38");

        /// <summary>
        /// Returns Material Font Icon of fb39.
        /// </summary>
        [Description("fb39")]
        public static FontImageSource BarleyOff => CreateImageSource("\U0000fb39");

        /// <summary>
        /// Returns Material Font Icon of fb3a.
        /// </summary>
        [Description("fb3a")]
        public static FontImageSource Barn => CreateImageSource("\U0000fb3a");

        /// <summary>
        /// Returns Material Font Icon of fb3b.
        /// </summary>
        [Description("fb3b")]
        public static FontImageSource Bat => CreateImageSource("\U0000fb3b");

        /// <summary>
        /// Returns Material Font Icon of fb3c.
        /// </summary>
        [Description("fb3c")]
        public static FontImageSource Battlenet => CreateImageSource("\U0000fb3c");

        /// <summary>
        /// Returns Material Font Icon of fb3d.
        /// </summary>
        [Description("fb3d")]
        public static FontImageSource Billiards => CreateImageSource("\U0000fb3d");

        /// <summary>
        /// Returns Material Font Icon of fb3e.
        /// </summary>
        [Description("fb3e")]
        public static FontImageSource BilliardsRack => CreateImageSource("\U0000fb3e");

        /// <summary>
        /// Returns Material Font Icon of fb3f.
        /// </summary>
        [Description("fb3f")]
        public static FontImageSource BookOpenOutline => CreateImageSource("\U0000fb3f");

        /// <summary>
        /// Returns Material Font Icon of fb40.
        /// </summary>
        [Description("fb40")]
        public static FontImageSource BookOutline => CreateImageSource("\U0000fb40");

        /// <summary>
        /// Returns Material Font Icon of fb41.
        /// </summary>
        [Description("fb41")]
        public static FontImageSource BoxingGlove => CreateImageSource("\U0000fb41");

        /// <summary>
        /// Returns Material Font Icon of fb42.
        /// </summary>
        [Description("fb42")]
        public static FontImageSource CalendarBlankOutline => CreateImageSource("\U0000fb42");

        /// <summary>
        /// Returns Material Font Icon of fb43.
        /// </summary>
        [Description("fb43")]
        public static FontImageSource CalendarOutline => CreateImageSource("\U0000fb43");

        /// <summary>
        /// Returns Material Font Icon of fb44.
        /// </summary>
        [Description("fb44")]
        public static FontImageSource CalendarRangeOutline => CreateImageSource("\U0000fb44");

        /// <summary>
        /// Returns Material Font Icon of fb45.
        /// </summary>
        [Description("fb45")]
        public static FontImageSource CameraControl => CreateImageSource("\U0000fb45");

        /// <summary>
        /// Returns Material Font Icon of fb46.
        /// </summary>
        [Description("fb46")]
        public static FontImageSource CameraEnhanceOutline => CreateImageSource("\U0000fb46");

        /// <summary>
        /// Returns Material Font Icon of fb47.
        /// </summary>
        [Description("fb47")]
        public static FontImageSource CarDoor => CreateImageSource("\U0000fb47");

        /// <summary>
        /// Returns Material Font Icon of fb48.
        /// </summary>
        [Description("fb48")]
        public static FontImageSource CarElectric => CreateImageSource("\U0000fb48");

        /// <summary>
        /// Returns Material Font Icon of fb49.
        /// </summary>
        [Description("fb49")]
        public static FontImageSource CarKey => CreateImageSource("\U0000fb49");

        /// <summary>
        /// Returns Material Font Icon of fb4a.
        /// </summary>
        [Description("fb4a")]
        public static FontImageSource CarMultiple => CreateImageSource("\U0000fb4a");

        /// <summary>
        /// Returns Material Font Icon of fb4b.
        /// </summary>
        [Description("fb4b")]
        public static FontImageSource Card => CreateImageSource("\U0000fb4b");

        /// <summary>
        /// Returns Material Font Icon of fb4c.
        /// </summary>
        [Description("fb4c")]
        public static FontImageSource CardBulleted => CreateImageSource("\U0000fb4c");

        /// <summary>
        /// Returns Material Font Icon of fb4d.
        /// </summary>
        [Description("fb4d")]
        public static FontImageSource CardBulletedOff => CreateImageSource("\U0000fb4d");

        /// <summary>
        /// Returns Material Font Icon of fb4e.
        /// </summary>
        [Description("fb4e")]
        public static FontImageSource CardBulletedOffOutline => CreateImageSource("\U0000fb4e");

        /// <summary>
        /// Returns Material Font Icon of fb4f.
        /// </summary>
        [Description("fb4f")]
        public static FontImageSource CardBulletedOutline => CreateImageSource("\U0000fb4f");

        /// <summary>
        /// Returns Material Font Icon of fb50.
        /// </summary>
        [Description("fb50")]
        public static FontImageSource CardBulletedSettings => CreateImageSource("\U0000fb50");

        /// <summary>
        /// Returns Material Font Icon of fb51.
        /// </summary>
        [Description("fb51")]
        public static FontImageSource CardBulletedSettingsOutline => CreateImageSource("\U0000fb51");

        /// <summary>
        /// Returns Material Font Icon of fb52.
        /// </summary>
        [Description("fb52")]
        public static FontImageSource CardOutline => CreateImageSource("\U0000fb52");

        /// <summary>
        /// Returns Material Font Icon of fb53.
        /// </summary>
        [Description("fb53")]
        public static FontImageSource CardText => CreateImageSource("\U0000fb53");

        /// <summary>
        /// Returns Material Font Icon of fb54.
        /// </summary>
        [Description("fb54")]
        public static FontImageSource CardTextOutline => CreateImageSource("\U0000fb54");

        /// <summary>
        /// Returns Material Font Icon of fb55.
        /// </summary>
        [Description("fb55")]
        public static FontImageSource Chat => CreateImageSource("\U0000fb55");

        /// <summary>
        /// Returns Material Font Icon of fb56.
        /// </summary>
        [Description("fb56")]
        public static FontImageSource ChatAlert => CreateImageSource("\U0000fb56");

        /// <summary>
        /// Returns Material Font Icon of fb57.
        /// </summary>
        [Description("fb57")]
        public static FontImageSource ChatProcessing => CreateImageSource("\U0000fb57");

        /// <summary>
        /// Returns Material Font Icon of fb58.
        /// </summary>
        [Description("fb58")]
        public static FontImageSource ChefHat => CreateImageSource("\U0000fb58");

        /// <summary>
        /// Returns Material Font Icon of fb59.
        /// </summary>
        [Description("fb59")]
        public static FontImageSource CloudDownloadOutline => CreateImageSource("\U0000fb59");

        /// <summary>
        /// Returns Material Font Icon of fb5a.
        /// </summary>
        [Description("fb5a")]
        public static FontImageSource CloudUploadOutline => CreateImageSource("\U0000fb5a");

        /// <summary>
        /// Returns Material Font Icon of fb5b.
        /// </summary>
        [Description("fb5b")]
        public static FontImageSource Coffin => CreateImageSource("\U0000fb5b");

        /// <summary>
        /// Returns Material Font Icon of fb5c.
        /// </summary>
        [Description("fb5c")]
        public static FontImageSource CompassOff => CreateImageSource("\U0000fb5c");

        /// <summary>
        /// Returns Material Font Icon of fb5d.
        /// </summary>
        [Description("fb5d")]
        public static FontImageSource CompassOffOutline => CreateImageSource("\U0000fb5d");

        /// <summary>
        /// Returns Material Font Icon of fb5e.
        /// </summary>
        [Description("fb5e")]
        public static FontImageSource ControllerClassic => CreateImageSource("\U0000fb5e");

        /// <summary>
        /// Returns Material Font Icon of fb5f.
        /// </summary>
        [Description("fb5f")]
        public static FontImageSource ControllerClassicOutline => CreateImageSource("\U0000fb5f");

        /// <summary>
        /// Returns Material Font Icon of fb60.
        /// </summary>
        [Description("fb60")]
        public static FontImageSource CubeScan => CreateImageSource("\U0000fb60");

        /// <summary>
        /// Returns Material Font Icon of fb61.
        /// </summary>
        [Description("fb61")]
        public static FontImageSource CurrencyBrl => CreateImageSource("\U0000fb61");

        /// <summary>
        /// Returns Material Font Icon of fb62.
        /// </summary>
        [Description("fb62")]
        public static FontImageSource DatabaseEdit => CreateImageSource("\U0000fb62");

        /// <summary>
        /// Returns Material Font Icon of fb63.
        /// </summary>
        [Description("fb63")]
        public static FontImageSource DeathlyHallows => CreateImageSource("\U0000fb63");

        /// <summary>
        /// Returns Material Font Icon of fb64.
        /// </summary>
        [Description("fb64")]
        public static FontImageSource DeleteCircleOutline => CreateImageSource("\U0000fb64");

        /// <summary>
        /// Returns Material Font Icon of fb65.
        /// </summary>
        [Description("fb65")]
        public static FontImageSource DeleteForeverOutline => CreateImageSource("\U0000fb65");

        /// <summary>
        /// Returns Material Font Icon of fb66.
        /// </summary>
        [Description("fb66")]
        public static FontImageSource Diamond => CreateImageSource("\U0000fb66");

        /// <summary>
        /// Returns Material Font Icon of fb67.
        /// </summary>
        [Description("fb67")]
        public static FontImageSource DiamondOutline => CreateImageSource("\U0000fb67");

        /// <summary>
        /// Returns Material Font Icon of fb68.
        /// </summary>
        [Description("fb68")]
        public static FontImageSource DnsOutline => CreateImageSource("\U0000fb68");

        /// <summary>
        /// Returns Material Font Icon of fb69.
        /// </summary>
        [Description("fb69")]
        public static FontImageSource DotsHorizontalCircleOutline => CreateImageSource("\U0000fb69");

        /// <summary>
        /// Returns Material Font Icon of fb6a.
        /// </summary>
        [Description("fb6a")]
        public static FontImageSource DotsVerticalCircleOutline => CreateImageSource("\U0000fb6a");

        /// <summary>
        /// Returns Material Font Icon of fb6b.
        /// </summary>
        [Description("fb6b")]
        public static FontImageSource DownloadOutline => CreateImageSource("\U0000fb6b");

        /// <summary>
        /// Returns Material Font Icon of fb6c.
        /// </summary>
        [Description("fb6c")]
        public static FontImageSource DragVariant => CreateImageSource("\U0000fb6c");

        /// <summary>
        /// Returns Material Font Icon of fb6d.
        /// </summary>
        [Description("fb6d")]
        public static FontImageSource EjectOutline => CreateImageSource("\U0000fb6d");

        /// <summary>
        /// Returns Material Font Icon of fb6e.
        /// </summary>
        [Description("fb6e")]
        public static FontImageSource EmailMarkAsUnread => CreateImageSource("\U0000fb6e");

        /// <summary>
        /// Returns Material Font Icon of fb6f.
        /// </summary>
        [Description("fb6f")]
        public static FontImageSource ExportVariant => CreateImageSource("\U0000fb6f");

        /// <summary>
        /// Returns Material Font Icon of fb70.
        /// </summary>
        [Description("fb70")]
        public static FontImageSource EyeCircle => CreateImageSource("\U0000fb70");

        /// <summary>
        /// Returns Material Font Icon of fb71.
        /// </summary>
        [Description("fb71")]
        public static FontImageSource EyeCircleOutline => CreateImageSource("\U0000fb71");

        /// <summary>
        /// Returns Material Font Icon of fb72.
        /// </summary>
        [Description("fb72")]
        public static FontImageSource FaceOutline => CreateImageSource("\U0000fb72");

        /// <summary>
        /// Returns Material Font Icon of fb73.
        /// </summary>
        [Description("fb73")]
        public static FontImageSource FileFindOutline => CreateImageSource("\U0000fb73");

        /// <summary>
        /// Returns Material Font Icon of fb74.
        /// </summary>
        [Description("fb74")]
        public static FontImageSource FileRemove => CreateImageSource("\U0000fb74");

        /// <summary>
        /// Returns Material Font Icon of fb75.
        /// </summary>
        [Description("fb75")]
        public static FontImageSource FlagMinus => CreateImageSource("\U0000fb75");

        /// <summary>
        /// Returns Material Font Icon of fb76.
        /// </summary>
        [Description("fb76")]
        public static FontImageSource FlagPlus => CreateImageSource("\U0000fb76");

        /// <summary>
        /// Returns Material Font Icon of fb77.
        /// </summary>
        [Description("fb77")]
        public static FontImageSource FlagRemove => CreateImageSource("\U0000fb77");

        /// <summary>
        /// Returns Material Font Icon of fb78.
        /// </summary>
        [Description("fb78")]
        public static FontImageSource FolderAccountOutline => CreateImageSource("\U0000fb78");

        /// <summary>
        /// Returns Material Font Icon of fb79.
        /// </summary>
        [Description("fb79")]
        public static FontImageSource FolderPlusOutline => CreateImageSource("\U0000fb79");

        /// <summary>
        /// Returns Material Font Icon of fb7a.
        /// </summary>
        [Description("fb7a")]
        public static FontImageSource FolderRemoveOutline => CreateImageSource("\U0000fb7a");

        /// <summary>
        /// Returns Material Font Icon of fb7b.
        /// </summary>
        [Description("fb7b")]
        public static FontImageSource FolderStarOutline => CreateImageSource("\U0000fb7b");

        /// <summary>
        /// Returns Material Font Icon of fb7c.
        /// </summary>
        [Description("fb7c")]
        public static FontImageSource Gitlab => CreateImageSource("\U0000fb7c");

        /// <summary>
        /// Returns Material Font Icon of fb7d.
        /// </summary>
        [Description("fb7d")]
        public static FontImageSource Gog => CreateImageSource("\U0000fb7d");

        /// <summary>
        /// Returns Material Font Icon of fb7e.
        /// </summary>
        [Description("fb7e")]
        public static FontImageSource GraveStone => CreateImageSource("\U0000fb7e");

        /// <summary>
        /// Returns Material Font Icon of fb7f.
        /// </summary>
        [Description("fb7f")]
        public static FontImageSource Halloween => CreateImageSource("\U0000fb7f");

        /// <summary>
        /// Returns Material Font Icon of fb80.
        /// </summary>
        [Description("fb80")]
        public static FontImageSource HatFedora => CreateImageSource("\U0000fb80");

        /// <summary>
        /// Returns Material Font Icon of fb81.
        /// </summary>
        [Description("fb81")]
        public static FontImageSource HelpRhombus => CreateImageSource("\U0000fb81");

        /// <summary>
        /// Returns Material Font Icon of fb82.
        /// </summary>
        [Description("fb82")]
        public static FontImageSource HelpRhombusOutline => CreateImageSource("\U0000fb82");

        /// <summary>
        /// Returns Material Font Icon of fb83.
        /// </summary>
        [Description("fb83")]
        public static FontImageSource HomeVariantOutline => CreateImageSource("\U0000fb83");

        /// <summary>
        /// Returns Material Font Icon of fb84.
        /// </summary>
        [Description("fb84")]
        public static FontImageSource InboxMultipleOutline => CreateImageSource("\U0000fb84");

        /// <summary>
        /// Returns Material Font Icon of fb85.
        /// </summary>
        [Description("fb85")]
        public static FontImageSource LibraryShelves => CreateImageSource("\U0000fb85");

        /// <summary>
        /// Returns Material Font Icon of fb86.
        /// </summary>
        [Description("fb86")]
        public static FontImageSource Mapbox => CreateImageSource("\U0000fb86");

        /// <summary>
        /// Returns Material Font Icon of fb87.
        /// </summary>
        [Description("fb87")]
        public static FontImageSource MenuOpen => CreateImageSource("\U0000fb87");

        /// <summary>
        /// Returns Material Font Icon of fb88.
        /// </summary>
        [Description("fb88")]
        public static FontImageSource Molecule => CreateImageSource("\U0000fb88");

        /// <summary>
        /// Returns Material Font Icon of fb89.
        /// </summary>
        [Description("fb89")]
        public static FontImageSource OneUp => CreateImageSource("\U0000fb89");

        /// <summary>
        /// Returns Material Font Icon of fb8a.
        /// </summary>
        [Description("fb8a")]
        public static FontImageSource OpenSourceInitiative => CreateImageSource("\U0000fb8a");

        /// <summary>
        /// Returns Material Font Icon of fb8b.
        /// </summary>
        [Description("fb8b")]
        public static FontImageSource PacMan => CreateImageSource("\U0000fb8b");

        /// <summary>
        /// Returns Material Font Icon of fb8c.
        /// </summary>
        [Description("fb8c")]
        public static FontImageSource PageNext => CreateImageSource("\U0000fb8c");

        /// <summary>
        /// Returns Material Font Icon of fb8d.
        /// </summary>
        [Description("fb8d")]
        public static FontImageSource PageNextOutline => CreateImageSource("\U0000fb8d");

        /// <summary>
        /// Returns Material Font Icon of fb8e.
        /// </summary>
        [Description("fb8e")]
        public static FontImageSource PagePrevious => CreateImageSource("\U0000fb8e");

        /// <summary>
        /// Returns Material Font Icon of fb8f.
        /// </summary>
        [Description("fb8f")]
        public static FontImageSource PagePreviousOutline => CreateImageSource("\U0000fb8f");

        /// <summary>
        /// Returns Material Font Icon of fb90.
        /// </summary>
        [Description("fb90")]
        public static FontImageSource Pan => CreateImageSource("\U0000fb90");

        /// <summary>
        /// Returns Material Font Icon of fb91.
        /// </summary>
        [Description("fb91")]
        public static FontImageSource PanBottomLeft => CreateImageSource("\U0000fb91");

        /// <summary>
        /// Returns Material Font Icon of fb92.
        /// </summary>
        [Description("fb92")]
        public static FontImageSource PanBottomRight => CreateImageSource("\U0000fb92");

        /// <summary>
        /// Returns Material Font Icon of fb93.
        /// </summary>
        [Description("fb93")]
        public static FontImageSource PanDown => CreateImageSource("\U0000fb93");

        /// <summary>
        /// Returns Material Font Icon of fb94.
        /// </summary>
        [Description("fb94")]
        public static FontImageSource PanHorizontal => CreateImageSource("\U0000fb94");

        /// <summary>
        /// Returns Material Font Icon of fb95.
        /// </summary>
        [Description("fb95")]
        public static FontImageSource PanLeft => CreateImageSource("\U0000fb95");

        /// <summary>
        /// Returns Material Font Icon of fb96.
        /// </summary>
        [Description("fb96")]
        public static FontImageSource PanRight => CreateImageSource("\U0000fb96");

        /// <summary>
        /// Returns Material Font Icon of fb97.
        /// </summary>
        [Description("fb97")]
        public static FontImageSource PanTopLeft => CreateImageSource("\U0000fb97");

        /// <summary>
        /// Returns Material Font Icon of fb98.
        /// </summary>
        [Description("fb98")]
        public static FontImageSource PanTopRight => CreateImageSource("\U0000fb98");

        /// <summary>
        /// Returns Material Font Icon of fb99.
        /// </summary>
        [Description("fb99")]
        public static FontImageSource PanUp => CreateImageSource("\U0000fb99");

        /// <summary>
        /// Returns Material Font Icon of fb9a.
        /// </summary>
        [Description("fb9a")]
        public static FontImageSource PanVertical => CreateImageSource("\U0000fb9a");

        /// <summary>
        /// Returns Material Font Icon of fb9b.
        /// </summary>
        [Description("fb9b")]
        public static FontImageSource Pumpkin => CreateImageSource("\U0000fb9b");

        /// <summary>
        /// Returns Material Font Icon of fb9c.
        /// </summary>
        [Description("fb9c")]
        public static FontImageSource Rollupjs => CreateImageSource("\U0000fb9c");

        /// <summary>
        /// Returns Material Font Icon of fb9d.
        /// </summary>
        [Description("fb9d")]
        public static FontImageSource Script => CreateImageSource("\U0000fb9d");

        /// <summary>
        /// Returns Material Font Icon of fb9e.
        /// </summary>
        [Description("fb9e")]
        public static FontImageSource ScriptText => CreateImageSource("\U0000fb9e");

        /// <summary>
        /// Returns Material Font Icon of fb9f.
        /// </summary>
        [Description("fb9f")]
        public static FontImageSource ScriptTextOutline => CreateImageSource("\U0000fb9f");

        /// <summary>
        /// Returns Material Font Icon of fba0.
        /// </summary>
        [Description("fba0")]
        public static FontImageSource ShieldKey => CreateImageSource("\U0000fba0");

        /// <summary>
        /// Returns Material Font Icon of fba1.
        /// </summary>
        [Description("fba1")]
        public static FontImageSource ShieldKeyOutline => CreateImageSource("\U0000fba1");

        /// <summary>
        /// Returns Material Font Icon of fba2.
        /// </summary>
        [Description("fba2")]
        public static FontImageSource SkullCrossbones => CreateImageSource("\U0000fba2");

        /// <summary>
        /// Returns Material Font Icon of fba3.
        /// </summary>
        [Description("fba3")]
        public static FontImageSource SkullCrossbonesOutline => CreateImageSource("\U0000fba3");

        /// <summary>
        /// Returns Material Font Icon of fba4.
        /// </summary>
        [Description("fba4")]
        public static FontImageSource SkullOutline => CreateImageSource("\U0000fba4");

        /// <summary>
        /// Returns Material Font Icon of fba5.
        /// </summary>
        [Description("fba5")]
        public static FontImageSource SpaceInvaders => CreateImageSource("\U0000fba5");

        /// <summary>
        /// Returns Material Font Icon of fba6.
        /// </summary>
        [Description("fba6")]
        public static FontImageSource SpiderWeb => CreateImageSource("\U0000fba6");

        /// <summary>
        /// Returns Material Font Icon of fba7.
        /// </summary>
        [Description("fba7")]
        public static FontImageSource ViewSplitHorizontal => CreateImageSource("\U0000fba7");

        /// <summary>
        /// Returns Material Font Icon of fba8.
        /// </summary>
        [Description("fba8")]
        public static FontImageSource ViewSplitVertical => CreateImageSource("\U0000fba8");

        /// <summary>
        /// Returns Material Font Icon of fba9.
        /// </summary>
        [Description("fba9")]
        public static FontImageSource SwapHorizontalBold => CreateImageSource("\U0000fba9");

        /// <summary>
        /// Returns Material Font Icon of fbaa.
        /// </summary>
        [Description("fbaa")]
        public static FontImageSource SwapVerticalBold => CreateImageSource("\U0000fbaa");

        /// <summary>
        /// Returns Material Font Icon of fbab.
        /// </summary>
        [Description("fbab")]
        public static FontImageSource TagHeartOutline => CreateImageSource("\U0000fbab");

        /// <summary>
        /// Returns Material Font Icon of fbac.
        /// </summary>
        [Description("fbac")]
        public static FontImageSource TargetAccount => CreateImageSource("\U0000fbac");

        /// <summary>
        /// Returns Material Font Icon of fbad.
        /// </summary>
        [Description("fbad")]
        public static FontImageSource Timeline => CreateImageSource("\U0000fbad");

        /// <summary>
        /// Returns Material Font Icon of fbae.
        /// </summary>
        [Description("fbae")]
        public static FontImageSource TimelineOutline => CreateImageSource("\U0000fbae");

        /// <summary>
        /// Returns Material Font Icon of fbaf.
        /// </summary>
        [Description("fbaf")]
        public static FontImageSource TimelineText => CreateImageSource("\U0000fbaf");

        /// <summary>
        /// Returns Material Font Icon of fbb0.
        /// </summary>
        [Description("fbb0")]
        public static FontImageSource TimelineTextOutline => CreateImageSource("\U0000fbb0");

        /// <summary>
        /// Returns Material Font Icon of fbb1.
        /// </summary>
        [Description("fbb1")]
        public static FontImageSource TooltipImageOutline => CreateImageSource("\U0000fbb1");

        /// <summary>
        /// Returns Material Font Icon of fbb2.
        /// </summary>
        [Description("fbb2")]
        public static FontImageSource TooltipPlus => CreateImageSource("\U0000fbb2");

        /// <summary>
        /// Returns Material Font Icon of fbb3.
        /// </summary>
        [Description("fbb3")]
        public static FontImageSource TooltipTextOutline => CreateImageSource("\U0000fbb3");

        /// <summary>
        /// Returns Material Font Icon of fbb4.
        /// </summary>
        [Description("fbb4")]
        public static FontImageSource TrainCar => CreateImageSource("\U0000fbb4");

        /// <summary>
        /// Returns Material Font Icon of fbb5.
        /// </summary>
        [Description("fbb5")]
        public static FontImageSource Triforce => CreateImageSource("\U0000fbb5");

        /// <summary>
        /// Returns Material Font Icon of fbb6.
        /// </summary>
        [Description("fbb6")]
        public static FontImageSource Ubisoft => CreateImageSource("\U0000fbb6");

        /// <summary>
        /// Returns Material Font Icon of fbb7.
        /// </summary>
        [Description("fbb7")]
        public static FontImageSource VideoOffOutline => CreateImageSource("\U0000fbb7");

        /// <summary>
        /// Returns Material Font Icon of fbb8.
        /// </summary>
        [Description("fbb8")]
        public static FontImageSource VideoOutline => CreateImageSource("\U0000fbb8");

        /// <summary>
        /// Returns Material Font Icon of fbb9.
        /// </summary>
        [Description("fbb9")]
        public static FontImageSource WalletOutline => CreateImageSource("\U0000fbb9");

        /// <summary>
        /// Returns Material Font Icon of fbba.
        /// </summary>
        [Description("fbba")]
        public static FontImageSource Waze => CreateImageSource("\U0000fbba");

        /// <summary>
        /// Returns Material Font Icon of fbbb.
        /// </summary>
        [Description("fbbb")]
        public static FontImageSource WrapDisabled => CreateImageSource("\U0000fbbb");

        /// <summary>
        /// Returns Material Font Icon of fbbc.
        /// </summary>
        [Description("fbbc")]
        public static FontImageSource WrenchOutline => CreateImageSource("\U0000fbbc");

        /// <summary>
        /// Returns Material Font Icon of fbbd.
        /// </summary>
        [Description("fbbd")]
        public static FontImageSource AccessPointNetworkOff => CreateImageSource("\U0000fbbd");

    }
}
