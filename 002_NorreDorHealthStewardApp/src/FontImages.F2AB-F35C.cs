/*
 * Exposes a fixed set of icon glyphs as static, read-only FontImageSource properties for
 * Xamarin.Forms views. Each property is expression-bodied, so every read calls CreateImageSource
 * with a one-character string holding a Private Use Area code point and returns what that helper
 * builds. No state is kept in this code. The DescriptionAttribute on each property repeats the
 * same code point as lowercase hex text, so reflection can recover it without running the getter.
 * The 178 properties run from U+F2AB to U+F35C in ascending order with no gaps, one code point
 * each.
 */
using System;
using System.ComponentModel;

using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    public static partial class FontImages
    {
        #region Material Dessign Icons
        // https://github.com/templarian/MaterialDesign-Webfont/blob/master/scss/_variables.scss

        [Description("f2ab")]
        public static Xamarin.Forms.FontImageSource Gmail => CreateImageSource("\uF2AB");

        [Description("f2ac")]
        public static Xamarin.Forms.FontImageSource Gnome => CreateImageSource("\uF2AC");

        [Description("f2ad")]
        public static Xamarin.Forms.FontImageSource Google => CreateImageSource("\uF2AD");

        [Description("f2ae")]
        public static Xamarin.Forms.FontImageSource GoogleCardboard => CreateImageSource("\uF2AE");
            
        /// <summary>
        /// The code point can be read back without calling the getter:
        /// typeof(FontImages).GetProperty("GoogleChrome").GetCustomAttribute&lt;DescriptionAttribute&gt;().Description
        /// yields "f2af". The default overload of GetProperty searches public static members as
        /// well as instance ones, so no BindingFlags are needed for these properties.
        /// </summary>
        [Description("f2af")]
        public static Xamarin.Forms.FontImageSource GoogleChrome => CreateImageSource("\uF2AF");

        [Description("f2b0")]
        public static Xamarin.Forms.FontImageSource GoogleCircles => CreateImageSource("\uF2B0");
            
        [Description("f2b1")]
        public static Xamarin.Forms.FontImageSource GoogleCirclesCommunities => CreateImageSource("\uF2B1");
            
        /// <summary>
        /// From XAML a property is reached with {x:Static local:FontImages.GoogleCirclesExtended},
        /// where local maps to this namespace. Each such markup use reads the property once and so
        /// triggers one CreateImageSource call.
        /// </summary>
        [Description("f2b2")]
        public static Xamarin.Forms.FontImageSource GoogleCirclesExtended => CreateImageSource("\uF2B2");
            
        [Description("f2b3")]
        public static Xamarin.Forms.FontImageSource GoogleCirclesGroup => CreateImageSource("\uF2B3");
            
        /// <summary>
        /// Because =&gt; defines a getter and not a stored field, two reads of GoogleController
        /// make two CreateImageSource calls. Whether they return the same object is decided by that
        /// helper. Keep the result in a local when one instance has to be shared or compared by
        /// reference.
        /// </summary>
        [Description("f2b4")]
        public static Xamarin.Forms.FontImageSource GoogleController => CreateImageSource("\uF2B4");
            
        [Description("f2b5")]
        public static Xamarin.Forms.FontImageSource GoogleControllerOff => CreateImageSource("\uF2B5");
            
        /// <summary>
        /// Entries are ordered by code point, each exactly one above the previous, so an entry's
        /// position gives its value. GoogleDrive is the twelfth entry, and 0xF2AB + 11 = 0xF2B6,
        /// which matches its escape and Description.
        /// </summary>
        [Description("f2b6")]
        public static Xamarin.Forms.FontImageSource GoogleDrive => CreateImageSource("\uF2B6");
            
        [Description("f2b7")]
        public static Xamarin.Forms.FontImageSource GoogleEarth => CreateImageSource("\uF2B7");
            
        [Description("f2b8")]
        public static Xamarin.Forms.FontImageSource GoogleGlass => CreateImageSource("\uF2B8");
            
        [Description("f2b9")]
        public static Xamarin.Forms.FontImageSource GoogleNearby => CreateImageSource("\uF2B9");
            
        /// <summary>
        /// The return type is written as Xamarin.Forms.FontImageSource even though the using
        /// directive imports that namespace. Both forms name the same type. The qualified form
        /// keeps resolving even if a member with the simple name FontImageSource is added to this
        /// class.
        /// </summary>
        [Description("f2ba")]
        public static Xamarin.Forms.FontImageSource GooglePages => CreateImageSource("\uF2BA");
            
        [Description("f2bb")]
        public static Xamarin.Forms.FontImageSource GooglePhysicalWeb => CreateImageSource("\uF2BB");
            
        [Description("f2bc")]
        public static Xamarin.Forms.FontImageSource GooglePlay => CreateImageSource("\uF2BC");
            
        [Description("f2bd")]
        public static Xamarin.Forms.FontImageSource GooglePlus => CreateImageSource("\uF2BD");
            
        [Description("f2be")]
        public static Xamarin.Forms.FontImageSource GooglePlusBox => CreateImageSource("\uF2BE");
            
        [Description("f2bf")]
        public static Xamarin.Forms.FontImageSource GoogleTranslate => CreateImageSource("\uF2BF");
            
        [Description("f2c0")]
        public static Xamarin.Forms.FontImageSource GoogleClassroom => CreateImageSource("\uF2C0");
            
        /// <summary>
        /// Inside FontImages, the simple name Grid binds to this property before it binds to the
        /// Xamarin.Forms.Grid type imported by the using directive, because members of the
        /// enclosing type are searched first. Code in this class that needs the layout type must
        /// write Xamarin.Forms.Grid.
        /// </summary>
        [Description("f2c1")]
        public static Xamarin.Forms.FontImageSource Grid => CreateImageSource("\uF2C1");
            
        [Description("f2c2")]
        public static Xamarin.Forms.FontImageSource GridOff => CreateImageSource("\uF2C2");
            
        [Description("f2c3")]
        public static Xamarin.Forms.FontImageSource Group => CreateImageSource("\uF2C3");
            
        [Description("f2c4")]
        public static Xamarin.Forms.FontImageSource GuitarElectric => CreateImageSource("\uF2C4");
            
        [Description("f2c5")]
        public static Xamarin.Forms.FontImageSource GuitarPick => CreateImageSource("\uF2C5");
            
        [Description("f2c6")]
        public static Xamarin.Forms.FontImageSource GuitarPickOutline => CreateImageSource("\uF2C6");
            
        [Description("f2c7")]
        public static Xamarin.Forms.FontImageSource HandPointingRight => CreateImageSource("\uF2C7");
            
        [Description("f2c8")]
        public static Xamarin.Forms.FontImageSource Hanger => CreateImageSource("\uF2C8");
            
        /// <summary>
        /// GoogleHangouts sits after Hanger, away from the other Google-named entries, because the
        /// list follows code points and not names. Scanning by name prefix will not find every
        /// Google-named icon in one block.
        /// </summary>
        [Description("f2c9")]
        public static Xamarin.Forms.FontImageSource GoogleHangouts => CreateImageSource("\uF2C9");
            
        [Description("f2ca")]
        public static Xamarin.Forms.FontImageSource Harddisk => CreateImageSource("\uF2CA");
            
        [Description("f2cb")]
        public static Xamarin.Forms.FontImageSource Headphones => CreateImageSource("\uF2CB");
            
        [Description("f2cc")]
        public static Xamarin.Forms.FontImageSource HeadphonesBox => CreateImageSource("\uF2CC");
            
        [Description("f2cd")]
        public static Xamarin.Forms.FontImageSource HeadphonesSettings => CreateImageSource("\uF2CD");
            
        [Description("f2ce")]
        public static Xamarin.Forms.FontImageSource Headset => CreateImageSource("\uF2CE");
            
        [Description("f2cf")]
        public static Xamarin.Forms.FontImageSource HeadsetDock => CreateImageSource("\uF2CF");
            
        [Description("f2d0")]
        public static Xamarin.Forms.FontImageSource HeadsetOff => CreateImageSource("\uF2D0");
            
        /// <summary>
        /// FontImageSource derives from ImageSource, so a value like this can be assigned wherever
        /// Xamarin.Forms takes an ImageSource, such as Image.Source, Button.ImageSource or
        /// ToolbarItem.IconImageSource.
        /// </summary>
        [Description("f2d1")]
        public static Xamarin.Forms.FontImageSource Heart => CreateImageSource("\uF2D1");
            
        [Description("f2d2")]
        public static Xamarin.Forms.FontImageSource HeartBox => CreateImageSource("\uF2D2");
            
        [Description("f2d3")]
        public static Xamarin.Forms.FontImageSource HeartBoxOutline => CreateImageSource("\uF2D3");
            
        [Description("f2d4")]
        public static Xamarin.Forms.FontImageSource HeartBroken => CreateImageSource("\uF2D4");
            
        [Description("f2d5")]
        public static Xamarin.Forms.FontImageSource HeartOutline => CreateImageSource("\uF2D5");
            
        /// <summary>
        /// Lookups by name through reflection are case-sensitive by default. GetProperty("help")
        /// returns null, and so does any name not declared here. Check for null before reading the
        /// attribute or calling GetValue(null) on the result.
        /// </summary>
        [Description("f2d6")]
        public static Xamarin.Forms.FontImageSource Help => CreateImageSource("\uF2D6");
            
        [Description("f2d7")]
        public static Xamarin.Forms.FontImageSource HelpCircle => CreateImageSource("\uF2D7");
            
        [Description("f2d8")]
        public static Xamarin.Forms.FontImageSource Hexagon => CreateImageSource("\uF2D8");
            
        [Description("f2d9")]
        public static Xamarin.Forms.FontImageSource HexagonOutline => CreateImageSource("\uF2D9");
            
        [Description("f2da")]
        public static Xamarin.Forms.FontImageSource History => CreateImageSource("\uF2DA");
            
        [Description("f2db")]
        public static Xamarin.Forms.FontImageSource Hololens => CreateImageSource("\uF2DB");
            
        [Description("f2dc")]
        public static Xamarin.Forms.FontImageSource Home => CreateImageSource("\uF2DC");
            
        [Description("f2dd")]
        public static Xamarin.Forms.FontImageSource HomeModern => CreateImageSource("\uF2DD");
            
        [Description("f2de")]
        public static Xamarin.Forms.FontImageSource HomeVariant => CreateImageSource("\uF2DE");
            
        [Description("f2df")]
        public static Xamarin.Forms.FontImageSource Hops => CreateImageSource("\uF2DF");
            
        [Description("f2e0")]
        public static Xamarin.Forms.FontImageSource Hospital => CreateImageSource("\uF2E0");
            
        [Description("f2e1")]
        public static Xamarin.Forms.FontImageSource HospitalBuilding => CreateImageSource("\uF2E1");
            
        [Description("f2e2")]
        public static Xamarin.Forms.FontImageSource HospitalMarker => CreateImageSource("\uF2E2");
            
        [Description("f2e3")]
        public static Xamarin.Forms.FontImageSource Hotel => CreateImageSource("\uF2E3");
            
        [Description("f2e4")]
        public static Xamarin.Forms.FontImageSource Houzz => CreateImageSource("\uF2E4");
            
        [Description("f2e5")]
        public static Xamarin.Forms.FontImageSource HouzzBox => CreateImageSource("\uF2E5");
            
        [Description("f2e6")]
        public static Xamarin.Forms.FontImageSource Human => CreateImageSource("\uF2E6");
            
        [Description("f2e7")]
        public static Xamarin.Forms.FontImageSource HumanChild => CreateImageSource("\uF2E7");
            
        [Description("f2e8")]
        public static Xamarin.Forms.FontImageSource HumanMaleFemale => CreateImageSource("\uF2E8");
            
        /// <summary>
        /// Image and Label shadow the Xamarin.Forms Image and Label types inside this class in the
        /// same way that Grid does. Outside the class, FontImages.Image is unambiguous because the
        /// class name qualifies it.
        /// </summary>
        [Description("f2e9")]
        public static Xamarin.Forms.FontImageSource Image => CreateImageSource("\uF2E9");
            
        [Description("f2ea")]
        public static Xamarin.Forms.FontImageSource ImageAlbum => CreateImageSource("\uF2EA");
            
        [Description("f2eb")]
        public static Xamarin.Forms.FontImageSource ImageArea => CreateImageSource("\uF2EB");
            
        [Description("f2ec")]
        public static Xamarin.Forms.FontImageSource ImageAreaClose => CreateImageSource("\uF2EC");
            
        [Description("f2ed")]
        public static Xamarin.Forms.FontImageSource ImageBroken => CreateImageSource("\uF2ED");
            
        [Description("f2ee")]
        public static Xamarin.Forms.FontImageSource ImageBrokenVariant => CreateImageSource("\uF2EE");
            
        [Description("f2ef")]
        public static Xamarin.Forms.FontImageSource ImageFilter => CreateImageSource("\uF2EF");
            
        [Description("f2f0")]
        public static Xamarin.Forms.FontImageSource ImageFilterBlackWhite => CreateImageSource("\uF2F0");
            
        [Description("f2f1")]
        public static Xamarin.Forms.FontImageSource ImageFilterCenterFocus => CreateImageSource("\uF2F1");
            
        [Description("f2f2")]
        public static Xamarin.Forms.FontImageSource ImageFilterCenterFocusWeak => CreateImageSource("\uF2F2");
            
        [Description("f2f3")]
        public static Xamarin.Forms.FontImageSource ImageFilterDrama => CreateImageSource("\uF2F3");
            
        [Description("f2f4")]
        public static Xamarin.Forms.FontImageSource ImageFilterFrames => CreateImageSource("\uF2F4");
            
        [Description("f2f5")]
        public static Xamarin.Forms.FontImageSource ImageFilterHdr => CreateImageSource("\uF2F5");
            
        [Description("f2f6")]
        public static Xamarin.Forms.FontImageSource ImageFilterNone => CreateImageSource("\uF2F6");
            
        [Description("f2f7")]
        public static Xamarin.Forms.FontImageSource ImageFilterTiltShift => CreateImageSource("\uF2F7");
            
        [Description("f2f8")]
        public static Xamarin.Forms.FontImageSource ImageFilterVintage => CreateImageSource("\uF2F8");
            
        [Description("f2f9")]
        public static Xamarin.Forms.FontImageSource ImageMultiple => CreateImageSource("\uF2F9");
            
        [Description("f2fa")]
        public static Xamarin.Forms.FontImageSource Import => CreateImageSource("\uF2FA");
            
        [Description("f2fb")]
        public static Xamarin.Forms.FontImageSource InboxArrowDown => CreateImageSource("\uF2FB");
            
        [Description("f2fc")]
        public static Xamarin.Forms.FontImageSource Information => CreateImageSource("\uF2FC");
            
        [Description("f2fd")]
        public static Xamarin.Forms.FontImageSource InformationOutline => CreateImageSource("\uF2FD");
            
        [Description("f2fe")]
        public static Xamarin.Forms.FontImageSource Instagram => CreateImageSource("\uF2FE");
            
        [Description("f2ff")]
        public static Xamarin.Forms.FontImageSource Instapaper => CreateImageSource("\uF2FF");
            
        /// <summary>
        /// The sequence rolls over here: F2FF is followed by F300, so the second hex digit changes
        /// from 2 to 3 while the values stay consecutive. The Description text moves the same way,
        /// from "f2ff" to "f300".
        /// </summary>
        [Description("f300")]
        public static Xamarin.Forms.FontImageSource InternetExplorer => CreateImageSource("\uF300");
            
        [Description("f301")]
        public static Xamarin.Forms.FontImageSource InvertColors => CreateImageSource("\uF301");
            
        [Description("f302")]
        public static Xamarin.Forms.FontImageSource Jeepney => CreateImageSource("\uF302");
            
        [Description("f303")]
        public static Xamarin.Forms.FontImageSource Jira => CreateImageSource("\uF303");
            
        [Description("f304")]
        public static Xamarin.Forms.FontImageSource Jsfiddle => CreateImageSource("\uF304");
            
        [Description("f305")]
        public static Xamarin.Forms.FontImageSource Keg => CreateImageSource("\uF305");
            
        [Description("f306")]
        public static Xamarin.Forms.FontImageSource Key => CreateImageSource("\uF306");
            
        [Description("f307")]
        public static Xamarin.Forms.FontImageSource KeyChange => CreateImageSource("\uF307");
            
        [Description("f308")]
        public static Xamarin.Forms.FontImageSource KeyMinus => CreateImageSource("\uF308");
            
        [Description("f309")]
        public static Xamarin.Forms.FontImageSource KeyPlus => CreateImageSource("\uF309");
            
        [Description("f30a")]
        public static Xamarin.Forms.FontImageSource KeyRemove => CreateImageSource("\uF30A");
            
        [Description("f30b")]
        public static Xamarin.Forms.FontImageSource KeyVariant => CreateImageSource("\uF30B");
            
        /// <summary>
        /// typeof(FontImages).GetProperties(BindingFlags.Public | BindingFlags.Static) lists these
        /// properties together with any other public static properties of the class. Reflection
        /// does not promise declaration order, so sort by the parsed Description value when
        /// code-point order matters.
        /// </summary>
        [Description("f30c")]
        public static Xamarin.Forms.FontImageSource Keyboard => CreateImageSource("\uF30C");
            
        [Description("f30d")]
        public static Xamarin.Forms.FontImageSource KeyboardBackspace => CreateImageSource("\uF30D");
            
        [Description("f30e")]
        public static Xamarin.Forms.FontImageSource KeyboardCaps => CreateImageSource("\uF30E");
            
        [Description("f30f")]
        public static Xamarin.Forms.FontImageSource KeyboardClose => CreateImageSource("\uF30F");
            
        [Description("f310")]
        public static Xamarin.Forms.FontImageSource KeyboardOff => CreateImageSource("\uF310");
            
        [Description("f311")]
        public static Xamarin.Forms.FontImageSource KeyboardReturn => CreateImageSource("\uF311");
            
        [Description("f312")]
        public static Xamarin.Forms.FontImageSource KeyboardTab => CreateImageSource("\uF312");
            
        [Description("f313")]
        public static Xamarin.Forms.FontImageSource KeyboardVariant => CreateImageSource("\uF313");
            
        [Description("f314")]
        public static Xamarin.Forms.FontImageSource Kodi => CreateImageSource("\uF314");
            
        [Description("f315")]
        public static Xamarin.Forms.FontImageSource Label => CreateImageSource("\uF315");
            
        [Description("f316")]
        public static Xamarin.Forms.FontImageSource LabelOutline => CreateImageSource("\uF316");
            
        [Description("f317")]
        public static Xamarin.Forms.FontImageSource Lan => CreateImageSource("\uF317");
            
        [Description("f318")]
        public static Xamarin.Forms.FontImageSource LanConnect => CreateImageSource("\uF318");
            
        [Description("f319")]
        public static Xamarin.Forms.FontImageSource LanDisconnect => CreateImageSource("\uF319");
            
        [Description("f31a")]
        public static Xamarin.Forms.FontImageSource LanPending => CreateImageSource("\uF31A");
            
        [Description("f31b")]
        public static Xamarin.Forms.FontImageSource LanguageCsharp => CreateImageSource("\uF31B");
            
        [Description("f31c")]
        public static Xamarin.Forms.FontImageSource LanguageCss3 => CreateImageSource("\uF31C");
            
        [Description("f31d")]
        public static Xamarin.Forms.FontImageSource LanguageHtml5 => CreateImageSource("\uF31D");
            
        [Description("f31e")]
        public static Xamarin.Forms.FontImageSource LanguageJavascript => CreateImageSource("\uF31E");
            
        [Description("f31f")]
        public static Xamarin.Forms.FontImageSource LanguagePhp => CreateImageSource("\uF31F");
            
        [Description("f320")]
        public static Xamarin.Forms.FontImageSource LanguagePython => CreateImageSource("\uF320");
            
        [Description("f321")]
        public static Xamarin.Forms.FontImageSource LanguagePythonText => CreateImageSource("\uF321");
            
        [Description("f322")]
        public static Xamarin.Forms.FontImageSource Laptop => CreateImageSource("\uF322");
            
        [Description("f323")]
        public static Xamarin.Forms.FontImageSource LaptopChromebook => CreateImageSource("\uF323");
            
        [Description("f324")]
        public static Xamarin.Forms.FontImageSource LaptopMac => CreateImageSource("\uF324");
            
        [Description("f325")]
        public static Xamarin.Forms.FontImageSource LaptopWindows => CreateImageSource("\uF325");
            
        [Description("f326")]
        public static Xamarin.Forms.FontImageSource Lastfm => CreateImageSource("\uF326");
            
        /// <summary>
        /// The class is static, so it cannot be instantiated or inherited, and each icon is reached
        /// as FontImages.Launch and so on. No static field or constructor appears among these
        /// members, so reading any one of them runs no initialization beyond that one getter.
        /// </summary>
        [Description("f327")]
        public static Xamarin.Forms.FontImageSource Launch => CreateImageSource("\uF327");
            
        [Description("f328")]
        public static Xamarin.Forms.FontImageSource Layers => CreateImageSource("\uF328");
            
        [Description("f329")]
        public static Xamarin.Forms.FontImageSource LayersOff => CreateImageSource("\uF329");
            
        [Description("f32a")]
        public static Xamarin.Forms.FontImageSource Leaf => CreateImageSource("\uF32A");
            
        [Description("f32b")]
        public static Xamarin.Forms.FontImageSource LedOff => CreateImageSource("\uF32B");
            
        [Description("f32c")]
        public static Xamarin.Forms.FontImageSource LedOn => CreateImageSource("\uF32C");
            
        [Description("f32d")]
        public static Xamarin.Forms.FontImageSource LedOutline => CreateImageSource("\uF32D");
            
        [Description("f32e")]
        public static Xamarin.Forms.FontImageSource LedVariantOff => CreateImageSource("\uF32E");
            
        [Description("f32f")]
        public static Xamarin.Forms.FontImageSource LedVariantOn => CreateImageSource("\uF32F");
            
        [Description("f330")]
        public static Xamarin.Forms.FontImageSource LedVariantOutline => CreateImageSource("\uF330");
            
        [Description("f331")]
        public static Xamarin.Forms.FontImageSource Library => CreateImageSource("\uF331");
            
        [Description("f332")]
        public static Xamarin.Forms.FontImageSource LibraryBooks => CreateImageSource("\uF332");
            
        [Description("f333")]
        public static Xamarin.Forms.FontImageSource LibraryMusic => CreateImageSource("\uF333");
            
        [Description("f334")]
        public static Xamarin.Forms.FontImageSource LibraryPlus => CreateImageSource("\uF334");
            
        [Description("f335")]
        public static Xamarin.Forms.FontImageSource Lightbulb => CreateImageSource("\uF335");
            
        [Description("f336")]
        public static Xamarin.Forms.FontImageSource LightbulbOutline => CreateImageSource("\uF336");
            
        [Description("f337")]
        public static Xamarin.Forms.FontImageSource Link => CreateImageSource("\uF337");
            
        [Description("f338")]
        public static Xamarin.Forms.FontImageSource LinkOff => CreateImageSource("\uF338");
            
        [Description("f339")]
        public static Xamarin.Forms.FontImageSource LinkVariant => CreateImageSource("\uF339");
            
        [Description("f33a")]
        public static Xamarin.Forms.FontImageSource LinkVariantOff => CreateImageSource("\uF33A");
            
        [Description("f33b")]
        public static Xamarin.Forms.FontImageSource Linkedin => CreateImageSource("\uF33B");
            
        [Description("f33c")]
        public static Xamarin.Forms.FontImageSource LinkedinBox => CreateImageSource("\uF33C");
            
        [Description("f33d")]
        public static Xamarin.Forms.FontImageSource Linux => CreateImageSource("\uF33D");
            
        /// <summary>
        /// Lock is an ordinary identifier, because the C# keyword is the lowercase lock. The
        /// property needs no @ prefix, unlike a member that would be spelled exactly as a keyword.
        /// </summary>
        [Description("f33e")]
        public static Xamarin.Forms.FontImageSource Lock => CreateImageSource("\uF33E");
            
        [Description("f33f")]
        public static Xamarin.Forms.FontImageSource LockOpen => CreateImageSource("\uF33F");
            
        [Description("f340")]
        public static Xamarin.Forms.FontImageSource LockOpenOutline => CreateImageSource("\uF340");
            
        [Description("f341")]
        public static Xamarin.Forms.FontImageSource LockOutline => CreateImageSource("\uF341");
            
        [Description("f342")]
        public static Xamarin.Forms.FontImageSource Login => CreateImageSource("\uF342");
            
        [Description("f343")]
        public static Xamarin.Forms.FontImageSource Logout => CreateImageSource("\uF343");
            
        [Description("f344")]
        public static Xamarin.Forms.FontImageSource Looks => CreateImageSource("\uF344");
            
        [Description("f345")]
        public static Xamarin.Forms.FontImageSource Loupe => CreateImageSource("\uF345");
            
        [Description("f346")]
        public static Xamarin.Forms.FontImageSource Lumx => CreateImageSource("\uF346");
            
        [Description("f347")]
        public static Xamarin.Forms.FontImageSource Magnet => CreateImageSource("\uF347");
            
        [Description("f348")]
        public static Xamarin.Forms.FontImageSource MagnetOn => CreateImageSource("\uF348");
            
        /// <summary>
        /// Since the values are consecutive, no two entries share a code point. The compiler would
        /// not catch a repeated Description or escape if one were introduced, because both are just
        /// string literals.
        /// </summary>
        [Description("f349")]
        public static Xamarin.Forms.FontImageSource Magnify => CreateImageSource("\uF349");
            
        [Description("f34a")]
        public static Xamarin.Forms.FontImageSource MagnifyMinus => CreateImageSource("\uF34A");
            
        [Description("f34b")]
        public static Xamarin.Forms.FontImageSource MagnifyPlus => CreateImageSource("\uF34B");
            
        [Description("f34c")]
        public static Xamarin.Forms.FontImageSource MailRu => CreateImageSource("\uF34C");
            
        [Description("f34d")]
        public static Xamarin.Forms.FontImageSource Map => CreateImageSource("\uF34D");
            
        [Description("f34e")]
        public static Xamarin.Forms.FontImageSource MapMarker => CreateImageSource("\uF34E");
            
        [Description("f34f")]
        public static Xamarin.Forms.FontImageSource MapMarkerCircle => CreateImageSource("\uF34F");
            
        [Description("f350")]
        public static Xamarin.Forms.FontImageSource MapMarkerMultiple => CreateImageSource("\uF350");
            
        [Description("f351")]
        public static Xamarin.Forms.FontImageSource MapMarkerOff => CreateImageSource("\uF351");
            
        [Description("f352")]
        public static Xamarin.Forms.FontImageSource MapMarkerRadius => CreateImageSource("\uF352");
            
        [Description("f353")]
        public static Xamarin.Forms.FontImageSource Margin => CreateImageSource("\uF353");
            
        [Description("f354")]
        public static Xamarin.Forms.FontImageSource Markdown => CreateImageSource("\uF354");
            
        [Description("f355")]
        public static Xamarin.Forms.FontImageSource MarkerCheck => CreateImageSource("\uF355");
            
        /// <summary>
        /// GlassCocktail falls between MarkerCheck and MaterialUi because its code point F356 lies
        /// there. Moving it next to names that sort near it would not change behaviour, but it
        /// would break the rule that position gives the code point.
        /// </summary>
        [Description("f356")]
        public static Xamarin.Forms.FontImageSource GlassCocktail => CreateImageSource("\uF356");
            
        [Description("f357")]
        public static Xamarin.Forms.FontImageSource MaterialUi => CreateImageSource("\uF357");
            
        [Description("f358")]
        public static Xamarin.Forms.FontImageSource MathCompass => CreateImageSource("\uF358");
            
        [Description("f359")]
        public static Xamarin.Forms.FontImageSource Maxcdn => CreateImageSource("\uF359");
            
        [Description("f35a")]
        public static Xamarin.Forms.FontImageSource Medium => CreateImageSource("\uF35A");
            
        [Description("f35b")]
        public static Xamarin.Forms.FontImageSource Memory => CreateImageSource("\uF35B");
            
        [Description("f35c")]
        public static Xamarin.Forms.FontImageSource Menu => CreateImageSource("\uF35C");
            
        #endregion
    }
}
