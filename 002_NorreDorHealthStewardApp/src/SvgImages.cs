/*
 * Hands out the app's icons as FFImageLoading SvgImageSource values for Xamarin.Forms images. Each
 * named property, and GetWeather for a weather description, passes a name to CreateImageSource,
 * which is the one place an icon is built. That method reads nothing from the name and returns a
 * new SvgImageSource with none of its properties set. Nothing is cached, so two reads of the same
 * property give two separate objects, and a reference comparison between them is false. Pages such
 * as StandardPage assign these values straight to SvgCachedImage.Source.
 */
using FFImageLoading.Svg.Forms;

namespace NorreDor.HealthStewardApp
{
    #region SvgImages

    /// <summary>
    /// The app's SVG icons. No SVG art ships in the tree, so each one is a blank placeholder image,
    /// made anew on each read like PngImages.
    /// </summary>
    public static class SvgImages
    {
        #region Property

        /// <summary>
        /// An expression-bodied getter: CreateImageSource runs on every read, not once when the
        /// class loads, so a caller that wants one object must keep the value it got.
        /// </summary>
        public static SvgImageSource Address => CreateImageSource("Address");
        public static SvgImageSource Alert => CreateImageSource("Alert");
        public static SvgImageSource ApplyColored => CreateImageSource("ApplyColored");
        public static SvgImageSource Appointment => CreateImageSource("Appointment");
        public static SvgImageSource AppointmentColored => CreateImageSource("AppointmentColored");
        /// <summary>
        /// Every property passes its own name, spelled exactly as the property is, as the string;
        /// that literal is the only link between a property and a name, since nothing maps one to
        /// the other.
        /// </summary>
        public static SvgImageSource Authoity => CreateImageSource("Authoity");
        /// <summary>
        /// StandardPage gives its ring button this source once, in its constructor; the red dot
        /// beside the button is a separate BoxView, so showing it does not change this image.
        /// </summary>
        public static SvgImageSource Bell => CreateImageSource("Bell");
        public static SvgImageSource BirthdateColored => CreateImageSource("BirthdateColored");
        public static SvgImageSource BloodPressureColored => CreateImageSource("BloodPressureColored");
        public static SvgImageSource BloodSugarColored => CreateImageSource("BloodSugarColored");
        public static SvgImageSource BmiColored => CreateImageSource("BmiColored");
        /// <summary>
        /// Calendar, CalendarFilled and CalendarSmall differ only in the string they pass, so all
        /// three go through the same call and come back built the same way.
        /// </summary>
        public static SvgImageSource Calendar => CreateImageSource("Calendar");
        public static SvgImageSource CalendarFilled => CreateImageSource("CalendarFilled");
        public static SvgImageSource CalendarSmall => CreateImageSource("CalendarSmall");
        public static SvgImageSource Camera => CreateImageSource("Camera");
        public static SvgImageSource Card => CreateImageSource("Card");
        public static SvgImageSource CellphoneColored => CreateImageSource("CellphoneColored");
        public static SvgImageSource CheckBox => CreateImageSource("CheckBox");
        public static SvgImageSource Circle => CreateImageSource("Circle");
        public static SvgImageSource CircleFilled => CreateImageSource("CircleFilled");
        public static SvgImageSource Clock => CreateImageSource("Clock");
        public static SvgImageSource Dashboard => CreateImageSource("Dashboard");
        public static SvgImageSource DashboardFilled => CreateImageSource("DashboardFilled");
        public static SvgImageSource DashboardSmall => CreateImageSource("DashboardSmall");
        public static SvgImageSource Delete => CreateImageSource("Delete");
        public static SvgImageSource DietColored => CreateImageSource("DietColored");
        public static SvgImageSource DirectionDown => CreateImageSource("DirectionDown");
        public static SvgImageSource DirectionLeft => CreateImageSource("DirectionLeft");
        public static SvgImageSource DirectionRight => CreateImageSource("DirectionRight");
        public static SvgImageSource DirectionUp => CreateImageSource("DirectionUp");
        public static SvgImageSource Edit => CreateImageSource("Edit");
        public static SvgImageSource ElectrocardiogramColored => CreateImageSource("ElectrocardiogramColored");
        public static SvgImageSource Error => CreateImageSource("Error");
        public static SvgImageSource ExamineHumanOrange => CreateImageSource("ExamineHumanOrange");
        /// <summary>
        /// Names with an underscore are passed as they are; no character in the string changes what
        /// CreateImageSource returns.
        /// </summary>
        public static SvgImageSource Examine_Board => CreateImageSource("Examine_Board");
        public static SvgImageSource Examine_Human => CreateImageSource("Examine_Human");
        public static SvgImageSource ExclamationMark => CreateImageSource("ExclamationMark");
        public static SvgImageSource Exit => CreateImageSource("Exit");
        public static SvgImageSource Eye => CreateImageSource("Eye");
        public static SvgImageSource FacebookLogin => CreateImageSource("FacebookLogin");
        /// <summary>
        /// StandardPage.ApplyFilter sets the filter button to this when a filter is on and to
        /// CreateImageSource("Filter") when it is off; both calls build their source the same way,
        /// so each set swaps in a new object.
        /// </summary>
        public static SvgImageSource FilterRemove => CreateImageSource("FilterRemove");
        public static SvgImageSource Frequency => CreateImageSource("Frequency");
        public static SvgImageSource FriendFollowedFilled => CreateImageSource("FriendFollowedFilled");
        public static SvgImageSource FriendFollowedPink => CreateImageSource("FriendFollowedPink");
        public static SvgImageSource FriendFollowedSmall => CreateImageSource("FriendFollowedSmall");
        public static SvgImageSource FriendFollowingFilled => CreateImageSource("FriendFollowingFilled");
        public static SvgImageSource FriendFollowingPurple => CreateImageSource("FriendFollowingPurple");
        public static SvgImageSource FriendFollowingSmall => CreateImageSource("FriendFollowingSmall");
        /// <summary>
        /// Friends, FriendsColored, FriendsFilled and FriendsSmall each make their own object on
        /// each read; binding the same image to two of them gives two sources, not a shared one.
        /// </summary>
        public static SvgImageSource Friends => CreateImageSource("Friends");
        public static SvgImageSource FriendsColored => CreateImageSource("FriendsColored");
        public static SvgImageSource FriendsFilled => CreateImageSource("FriendsFilled");
        public static SvgImageSource FriendsSmall => CreateImageSource("FriendsSmall");
        public static SvgImageSource GenderColored => CreateImageSource("GenderColored");
        public static SvgImageSource GoogleLogin => CreateImageSource("GoogleLogin");
        public static SvgImageSource HealthStation => CreateImageSource("HealthStation");
        public static SvgImageSource HealthStationColored => CreateImageSource("HealthStationColored");
        public static SvgImageSource HealthStationRed => CreateImageSource("HealthStationRed");
        public static SvgImageSource Heart => CreateImageSource("Heart");
        public static SvgImageSource HeartFilled => CreateImageSource("HeartFilled");
        public static SvgImageSource HeartSmall => CreateImageSource("HeartSmall");
        public static SvgImageSource HeightColored => CreateImageSource("HeightColored");
        public static SvgImageSource Kidney => CreateImageSource("Kidney");
        public static SvgImageSource LightBulbBlue => CreateImageSource("LightBulbBlue");
        public static SvgImageSource LightBulbRed => CreateImageSource("LightBulbRed");
        public static SvgImageSource LightBulbYellow => CreateImageSource("LightBulbYellow");
        public static SvgImageSource LineLogin => CreateImageSource("LineLogin");
        public static SvgImageSource LineVariant => CreateImageSource("LineVariant");
        public static SvgImageSource Liver => CreateImageSource("Liver");
        public static SvgImageSource MatchColoredFilled => CreateImageSource("MatchColoredFilled");
        public static SvgImageSource Medicine => CreateImageSource("Medicine");
        public static SvgImageSource MedicineColored => CreateImageSource("MedicineColored");
        public static SvgImageSource Member => CreateImageSource("Member");
        public static SvgImageSource MemberFilled => CreateImageSource("MemberFilled");
        public static SvgImageSource MemberSmall => CreateImageSource("MemberSmall");
        /// <summary>
        /// Menu is listed like the others, but the title bar's left-menu button belongs to
        /// BarTitleView, whose code decides which icon it uses.
        /// </summary>
        public static SvgImageSource Menu => CreateImageSource("Menu");
        public static SvgImageSource Message => CreateImageSource("Message");
        public static SvgImageSource MissingPiecesColored => CreateImageSource("MissingPiecesColored");
        public static SvgImageSource Needle => CreateImageSource("Needle");
        public static SvgImageSource NewQuestionColored => CreateImageSource("NewQuestionColored");
        public static SvgImageSource News => CreateImageSource("News");
        public static SvgImageSource NewsFilled => CreateImageSource("NewsFilled");
        public static SvgImageSource NewsSmall => CreateImageSource("NewsSmall");
        public static SvgImageSource Phone => CreateImageSource("Phone");
        public static SvgImageSource PhoneColored => CreateImageSource("PhoneColored");
        public static SvgImageSource Protein => CreateImageSource("Protein");
        public static SvgImageSource QrCode => CreateImageSource("QrCode");
        public static SvgImageSource QuestionReport => CreateImageSource("QuestionReport");
        public static SvgImageSource Radio => CreateImageSource("Radio");
        public static SvgImageSource Refresh => CreateImageSource("Refresh");
        public static SvgImageSource ResponsedColored => CreateImageSource("ResponsedColored");
        public static SvgImageSource RoleSwitch => CreateImageSource("RoleSwitch");
        public static SvgImageSource RoutePlanning => CreateImageSource("RoutePlanning");
        public static SvgImageSource SatisficationYellow => CreateImageSource("SatisficationYellow");
        public static SvgImageSource SearchResource => CreateImageSource("SearchResource");
        public static SvgImageSource SearchResourceColored => CreateImageSource("SearchResourceColored");
        public static SvgImageSource Setting => CreateImageSource("Setting");
        public static SvgImageSource SettingSmall => CreateImageSource("SettingSmall");
        public static SvgImageSource Share_Line => CreateImageSource("Share_Line");
        public static SvgImageSource SmsColored => CreateImageSource("SmsColored");
        public static SvgImageSource Square => CreateImageSource("Square");
        public static SvgImageSource StarYellowFilled => CreateImageSource("StarYellowFilled");
        public static SvgImageSource StewardLogo => CreateImageSource("StewardLogo");
        public static SvgImageSource Tag => CreateImageSource("Tag");
        public static SvgImageSource Thermometer => CreateImageSource("Thermometer");
        public static SvgImageSource VisitFinishOrange => CreateImageSource("VisitFinishOrange");
        public static SvgImageSource VisitNotFinishGrey => CreateImageSource("VisitNotFinishGrey");
        public static SvgImageSource WalkColored => CreateImageSource("WalkColored");
        public static SvgImageSource WarnningOrange => CreateImageSource("WarnningOrange");
        public static SvgImageSource WarnningRed => CreateImageSource("WarnningRed");
        public static SvgImageSource WaterDrop => CreateImageSource("WaterDrop");
        public static SvgImageSource WaterDrop75Filled => CreateImageSource("WaterDrop75Filled");
        /// <summary>
        /// The last of the named icons; a new property added to this list gets the same behaviour
        /// by calling CreateImageSource with its name.
        /// </summary>
        public static SvgImageSource WeightColored => CreateImageSource("WeightColored");

        #endregion

        #region Method

        /// <summary>
        /// The icon for a weather description (Wx) from the weather service.
        /// </summary>
        public static SvgImageSource GetWeather(string ByWx)
        {
            // The description goes straight to CreateImageSource, with no lookup table and no
            // default, so a known, unknown or null description all give the same kind of result
            // and nothing here throws.
            return CreateImageSource(ByWx);
        }

        /// <summary>
        /// The named icon: a blank placeholder, since no art ships with the app.
        /// </summary>
        public static SvgImageSource CreateImageSource(string ByFileName)
        {
            // ByFileName is never read: every property and GetWeather end at this line, and each
            // call allocates one new SvgImageSource that only its caller holds.
            return new SvgImageSource();
        }

        #endregion
    }

    #endregion
}
