/*
 * Exposes a block of icon glyphs as static FontImageSource properties, one for each character code
 * from U+F35D through U+F40C with no gaps, so pages can ask for an icon by name instead of writing
 * the escape. Every getter passes its one-character string to the shared CreateImageSource helper
 * and returns whatever that helper builds, so font family, color and size are decided there, not
 * here. These members keep no state and need no call order, and each read of a property calls the
 * helper again. The Description attribute on each property repeats the code as lowercase hex text,
 * and entries are listed in code order rather than by name.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    public static partial class FontImages
    {
        [Description("f35d")] 
        public static FontImageSource MenuDown
        {
            // A get-only accessor with no backing field, so the property cannot be assigned and
            // nothing here stores the result. Reading MenuDown twice calls CreateImageSource
            // twice, and whether callers then share one object or hold separate ones depends only
            // on that helper.
            get
            {
                return CreateImageSource("\uF35D");
            }
        }

        /// <summary>
        /// The four Menu entries take consecutive codes F35D to F360 in the order Down, Left,
        /// Right, Up, which is alphabetical by name and not by direction, so read the escape
        /// instead of working a code out from the direction.
        /// </summary>
        [Description("f35e")] 
        public static FontImageSource MenuLeft
        {
            get
            {
                return CreateImageSource("\uF35E");
            }
        }

        [Description("f35f")] 
        public static FontImageSource MenuRight
        {
            get
            {
                return CreateImageSource("\uF35F");
            }
        }

        [Description("f360")] 
        public static FontImageSource MenuUp
        {
            // Like every getter in this class, the body is one return statement. It has no null
            // check, branch or try block, so any exception or null from CreateImageSource reaches
            // the caller unchanged.
            get
            {
                return CreateImageSource("\uF360");
            }
        }

        /// <summary>
        /// Message and its variants take F361 through F36B, eleven consecutive codes: the plain
        /// Message, then Alert, Draw, Image, Outline, Processing, Reply, ReplyText, Text,
        /// TextOutline and Video, each one step above the last. For example MessageText is F361 + 8
        /// = F369, which matches its escape.
        /// </summary>
        [Description("f361")] 
        public static FontImageSource Message
        {
            get
            {
                return CreateImageSource("\uF361");
            }
        }

        [Description("f362")] 
        public static FontImageSource MessageAlert
        {
            get
            {
                return CreateImageSource("\uF362");
            }
        }

        [Description("f363")] 
        public static FontImageSource MessageDraw
        {
            get
            {
                return CreateImageSource("\uF363");
            }
        }

        [Description("f364")] 
        public static FontImageSource MessageImage
        {
            get
            {
                return CreateImageSource("\uF364");
            }
        }

        [Description("f365")] 
        public static FontImageSource MessageOutline
        {
            get
            {
                return CreateImageSource("\uF365");
            }
        }

        [Description("f366")] 
        public static FontImageSource MessageProcessing
        {
            get
            {
                return CreateImageSource("\uF366");
            }
        }

        [Description("f367")] 
        public static FontImageSource MessageReply
        {
            get
            {
                return CreateImageSource("\uF367");
            }
        }

        [Description("f368")] 
        public static FontImageSource MessageReplyText
        {
            get
            {
                return CreateImageSource("\uF368");
            }
        }

        [Description("f369")] 
        public static FontImageSource MessageText
        {
            get
            {
                return CreateImageSource("\uF369");
            }
        }

        [Description("f36a")] 
        public static FontImageSource MessageTextOutline
        {
            get
            {
                // FontImageSource is the Xamarin.Forms ImageSource that draws a text glyph from a
                // font. The value returned here can go wherever an ImageSource is accepted, such
                // as an icon on a toolbar item or a button.
                return CreateImageSource("\uF36A");
            }
        }

        [Description("f36b")] 
        public static FontImageSource MessageVideo
        {
            get
            {
                return CreateImageSource("\uF36B");
            }
        }

        /// <summary>
        /// The Microphone group runs from F36C to F371: the plain glyph, then Off, Outline,
        /// Settings, Variant and VariantOff. That gives MicrophoneVariantOff the code F36C + 5 =
        /// F371, matching its escape.
        /// </summary>
        [Description("f36c")] 
        public static FontImageSource Microphone
        {
            get
            {
                return CreateImageSource("\uF36C");
            }
        }

        [Description("f36d")] 
        public static FontImageSource MicrophoneOff
        {
            get
            {
                return CreateImageSource("\uF36D");
            }
        }

        [Description("f36e")] 
        public static FontImageSource MicrophoneOutline
        {
            get
            {
                return CreateImageSource("\uF36E");
            }
        }

        [Description("f36f")] 
        public static FontImageSource MicrophoneSettings
        {
            get
            {
                return CreateImageSource("\uF36F");
            }
        }

        [Description("f370")] 
        public static FontImageSource MicrophoneVariant
        {
            get
            {
                return CreateImageSource("\uF370");
            }
        }

        [Description("f371")] 
        public static FontImageSource MicrophoneVariantOff
        {
            get
            {
                return CreateImageSource("\uF371");
            }
        }

        [Description("f372")] 
        public static FontImageSource Microsoft
        {
            get
            {
                return CreateImageSource("\uF372");
            }
        }

        [Description("f373")] 
        public static FontImageSource Minecraft
        {
            get
            {
                return CreateImageSource("\uF373");
            }
        }

        /// <summary>
        /// The Minus group takes F374 to F378 in the order Minus, Box, Circle, CircleOutline,
        /// Network. MinusCircleOutline is therefore F374 + 3 = F377, one above MinusCircle at F376.
        /// </summary>
        [Description("f374")] 
        public static FontImageSource Minus
        {
            get
            {
                return CreateImageSource("\uF374");
            }
        }

        [Description("f375")] 
        public static FontImageSource MinusBox
        {
            get
            {
                return CreateImageSource("\uF375");
            }
        }

        [Description("f376")] 
        public static FontImageSource MinusCircle
        {
            get
            {
                return CreateImageSource("\uF376");
            }
        }

        [Description("f377")] 
        public static FontImageSource MinusCircleOutline
        {
            get
            {
                return CreateImageSource("\uF377");
            }
        }

        [Description("f378")] 
        public static FontImageSource MinusNetwork
        {
            get
            {
                return CreateImageSource("\uF378");
            }
        }

        /// <summary>
        /// Monitor at F379 and MonitorMultiple at F37A follow the same one-step rule as every
        /// neighbour: each property's code is exactly one above the property before it.
        /// </summary>
        [Description("f379")] 
        public static FontImageSource Monitor
        {
            get
            {
                return CreateImageSource("\uF379");
            }
        }

        [Description("f37a")] 
        public static FontImageSource MonitorMultiple
        {
            get
            {
                return CreateImageSource("\uF37A");
            }
        }

        [Description("f37b")] 
        public static FontImageSource More
        {
            get
            {
                return CreateImageSource("\uF37B");
            }
        }

        [Description("f37c")] 
        public static FontImageSource Motorbike
        {
            get
            {
                return CreateImageSource("\uF37C");
            }
        }

        [Description("f37d")] 
        public static FontImageSource Mouse
        {
            get
            {
                return CreateImageSource("\uF37D");
            }
        }

        [Description("f37e")] 
        public static FontImageSource MouseOff
        {
            get
            {
                return CreateImageSource("\uF37E");
            }
        }

        [Description("f37f")] 
        public static FontImageSource MouseVariant
        {
            get
            {
                return CreateImageSource("\uF37F");
            }
        }

        [Description("f380")] 
        public static FontImageSource MouseVariantOff
        {
            get
            {
                return CreateImageSource("\uF380");
            }
        }

        [Description("f381")] 
        public static FontImageSource Movie
        {
            get
            {
                return CreateImageSource("\uF381");
            }
        }

        /// <summary>
        /// Multiplication and MultiplicationBox take F382 and F383. Each getter differs from its
        /// neighbours only in the escape, so a copied entry must change its name, its Description
        /// text and its escape together, or two properties end up drawing the same glyph.
        /// </summary>
        [Description("f382")] 
        public static FontImageSource Multiplication
        {
            get
            {
                return CreateImageSource("\uF382");
            }
        }

        [Description("f383")] 
        public static FontImageSource MultiplicationBox
        {
            get
            {
                return CreateImageSource("\uF383");
            }
        }

        /// <summary>
        /// MusicBox, MusicBoxOutline and MusicCircle take F384 to F386, just before the MusicNote
        /// family that begins at F387.
        /// </summary>
        [Description("f384")] 
        public static FontImageSource MusicBox
        {
            get
            {
                return CreateImageSource("\uF384");
            }
        }

        [Description("f385")] 
        public static FontImageSource MusicBoxOutline
        {
            get
            {
                return CreateImageSource("\uF385");
            }
        }

        [Description("f386")] 
        public static FontImageSource MusicCircle
        {
            get
            {
                return CreateImageSource("\uF386");
            }
        }

        /// <summary>
        /// The MusicNote family runs from F387 to F38D: the plain note, then Eighth, Half, Off,
        /// Quarter, Sixteenth and Whole, in alphabetical order and not by note length.
        /// MusicNoteWhole is therefore F387 + 6 = F38D.
        /// </summary>
        [Description("f387")] 
        public static FontImageSource MusicNote
        {
            get
            {
                return CreateImageSource("\uF387");
            }
        }

        [Description("f388")] 
        public static FontImageSource MusicNoteEighth
        {
            get
            {
                return CreateImageSource("\uF388");
            }
        }

        [Description("f389")] 
        public static FontImageSource MusicNoteHalf
        {
            get
            {
                return CreateImageSource("\uF389");
            }
        }

        [Description("f38a")] 
        public static FontImageSource MusicNoteOff
        {
            get
            {
                return CreateImageSource("\uF38A");
            }
        }

        [Description("f38b")] 
        public static FontImageSource MusicNoteQuarter
        {
            get
            {
                return CreateImageSource("\uF38B");
            }
        }

        [Description("f38c")] 
        public static FontImageSource MusicNoteSixteenth
        {
            get
            {
                return CreateImageSource("\uF38C");
            }
        }

        [Description("f38d")] 
        public static FontImageSource MusicNoteWhole
        {
            get
            {
                return CreateImageSource("\uF38D");
            }
        }

        /// <summary>
        /// Nature at F38E and NaturePeople at F38F are followed by Navigation at F390 and Needle at
        /// F391, continuing the single unbroken run of codes.
        /// </summary>
        [Description("f38e")] 
        public static FontImageSource Nature
        {
            get
            {
                return CreateImageSource("\uF38E");
            }
        }

        [Description("f38f")] 
        public static FontImageSource NaturePeople
        {
            get
            {
                return CreateImageSource("\uF38F");
            }
        }

        [Description("f390")] 
        public static FontImageSource Navigation
        {
            get
            {
                return CreateImageSource("\uF390");
            }
        }

        [Description("f391")] 
        public static FontImageSource Needle
        {
            get
            {
                return CreateImageSource("\uF391");
            }
        }

        /// <summary>
        /// SmokeDetector and Thermostat break the alphabetical run of N names because the list
        /// follows code order. Needle is F391, these two take F392 and F393, and NewBox resumes at
        /// F394. Sorting by name would scatter the codes and hide gaps or duplicates.
        /// </summary>
        [Description("f392")] 
        public static FontImageSource SmokeDetector
        {
            get
            {
                return CreateImageSource("\uF392");
            }
        }

        [Description("f393")] 
        public static FontImageSource Thermostat
        {
            get
            {
                return CreateImageSource("\uF393");
            }
        }

        /// <summary>
        /// NewBox at F394 and Newspaper at F395 resume the alphabetical run once the two
        /// out-of-order names are past.
        /// </summary>
        [Description("f394")] 
        public static FontImageSource NewBox
        {
            get
            {
                return CreateImageSource("\uF394");
            }
        }

        [Description("f395")] 
        public static FontImageSource Newspaper
        {
            get
            {
                return CreateImageSource("\uF395");
            }
        }

        /// <summary>
        /// The Nfc group takes F396 to F398: Nfc, NfcTap, NfcVariant. Its names keep the PascalCase
        /// form Nfc, with only the first letter capitalised, as the code shows.
        /// </summary>
        [Description("f396")] 
        public static FontImageSource Nfc
        {
            get
            {
                return CreateImageSource("\uF396");
            }
        }

        [Description("f397")] 
        public static FontImageSource NfcTap
        {
            get
            {
                return CreateImageSource("\uF397");
            }
        }

        [Description("f398")] 
        public static FontImageSource NfcVariant
        {
            get
            {
                return CreateImageSource("\uF398");
            }
        }

        [Description("f399")] 
        public static FontImageSource Nodejs
        {
            get
            {
                return CreateImageSource("\uF399");
            }
        }

        /// <summary>
        /// The Note group runs from F39A to F39E: Note, Outline, Plus, PlusOutline, Text.
        /// NotePlusOutline is F39A + 3 = F39D.
        /// </summary>
        [Description("f39a")] 
        public static FontImageSource Note
        {
            get
            {
                return CreateImageSource("\uF39A");
            }
        }

        [Description("f39b")] 
        public static FontImageSource NoteOutline
        {
            get
            {
                return CreateImageSource("\uF39B");
            }
        }

        [Description("f39c")] 
        public static FontImageSource NotePlus
        {
            get
            {
                return CreateImageSource("\uF39C");
            }
        }

        [Description("f39d")] 
        public static FontImageSource NotePlusOutline
        {
            get
            {
                return CreateImageSource("\uF39D");
            }
        }

        [Description("f39e")] 
        public static FontImageSource NoteText
        {
            get
            {
                return CreateImageSource("\uF39E");
            }
        }

        /// <summary>
        /// NotificationClearAll at F39F is a single entry between the Note group and Numeric at
        /// F3A0.
        /// </summary>
        [Description("f39f")] 
        public static FontImageSource NotificationClearAll
        {
            get
            {
                return CreateImageSource("\uF39F");
            }
        }

        /// <summary>
        /// Numeric at F3A0 stands alone. The digit glyphs start at the very next code, so removing
        /// or inserting here would shift every code the numeric block below depends on.
        /// </summary>
        [Description("f3a0")] 
        public static FontImageSource Numeric
        {
            get
            {
                return CreateImageSource("\uF3A0");
            }
        }

        /// <summary>
        /// From here each digit d from 0 to 9 has three entries in the fixed order Box,
        /// BoxMultipleOutline, BoxOutline, so its Box glyph is at F3A1 + 3*d. For d = 4 that is
        /// F3A1 + 12 = F3AD, matching Numeric4Box, and for d = 9 it is F3A1 + 27 = F3BC.
        /// </summary>
        [Description("f3a1")] 
        public static FontImageSource Numeric0Box
        {
            get
            {
                return CreateImageSource("\uF3A1");
            }
        }

        /// <summary>
        /// In every digit's triple, BoxMultipleOutline is the Box code plus 1. Here that is F3A1 +
        /// 1 = F3A2, and for digit 7 it is F3B6 + 1 = F3B7.
        /// </summary>
        [Description("f3a2")] 
        public static FontImageSource Numeric0BoxMultipleOutline
        {
            get
            {
                return CreateImageSource("\uF3A2");
            }
        }

        /// <summary>
        /// BoxOutline is the Box code plus 2 and ends each triple, so the next digit's Box begins
        /// at plus 3. Here F3A1 + 2 = F3A3, and Numeric1Box follows at F3A4.
        /// </summary>
        [Description("f3a3")] 
        public static FontImageSource Numeric0BoxOutline
        {
            get
            {
                return CreateImageSource("\uF3A3");
            }
        }

        [Description("f3a4")] 
        public static FontImageSource Numeric1Box
        {
            get
            {
                return CreateImageSource("\uF3A4");
            }
        }

        [Description("f3a5")] 
        public static FontImageSource Numeric1BoxMultipleOutline
        {
            get
            {
                return CreateImageSource("\uF3A5");
            }
        }

        [Description("f3a6")] 
        public static FontImageSource Numeric1BoxOutline
        {
            get
            {
                return CreateImageSource("\uF3A6");
            }
        }

        [Description("f3a7")] 
        public static FontImageSource Numeric2Box
        {
            get
            {
                return CreateImageSource("\uF3A7");
            }
        }

        [Description("f3a8")] 
        public static FontImageSource Numeric2BoxMultipleOutline
        {
            get
            {
                return CreateImageSource("\uF3A8");
            }
        }

        [Description("f3a9")] 
        public static FontImageSource Numeric2BoxOutline
        {
            get
            {
                return CreateImageSource("\uF3A9");
            }
        }

        [Description("f3aa")] 
        public static FontImageSource Numeric3Box
        {
            get
            {
                return CreateImageSource("\uF3AA");
            }
        }

        [Description("f3ab")] 
        public static FontImageSource Numeric3BoxMultipleOutline
        {
            get
            {
                return CreateImageSource("\uF3AB");
            }
        }

        [Description("f3ac")] 
        public static FontImageSource Numeric3BoxOutline
        {
            get
            {
                return CreateImageSource("\uF3AC");
            }
        }

        /// <summary>
        /// A check of the 3*d rule in the middle of the block: digit 4 gives F3A1 + 0xC = F3AD for
        /// the box, then F3AE and F3AF for its two outline forms, and digit 5 starts at F3B0.
        /// </summary>
        [Description("f3ad")] 
        public static FontImageSource Numeric4Box
        {
            get
            {
                return CreateImageSource("\uF3AD");
            }
        }

        [Description("f3ae")] 
        public static FontImageSource Numeric4BoxMultipleOutline
        {
            get
            {
                return CreateImageSource("\uF3AE");
            }
        }

        [Description("f3af")] 
        public static FontImageSource Numeric4BoxOutline
        {
            get
            {
                return CreateImageSource("\uF3AF");
            }
        }

        [Description("f3b0")] 
        public static FontImageSource Numeric5Box
        {
            get
            {
                return CreateImageSource("\uF3B0");
            }
        }

        [Description("f3b1")] 
        public static FontImageSource Numeric5BoxMultipleOutline
        {
            get
            {
                return CreateImageSource("\uF3B1");
            }
        }

        [Description("f3b2")] 
        public static FontImageSource Numeric5BoxOutline
        {
            get
            {
                return CreateImageSource("\uF3B2");
            }
        }

        [Description("f3b3")] 
        public static FontImageSource Numeric6Box
        {
            get
            {
                return CreateImageSource("\uF3B3");
            }
        }

        [Description("f3b4")] 
        public static FontImageSource Numeric6BoxMultipleOutline
        {
            get
            {
                return CreateImageSource("\uF3B4");
            }
        }

        [Description("f3b5")] 
        public static FontImageSource Numeric6BoxOutline
        {
            get
            {
                return CreateImageSource("\uF3B5");
            }
        }

        [Description("f3b6")] 
        public static FontImageSource Numeric7Box
        {
            get
            {
                return CreateImageSource("\uF3B6");
            }
        }

        [Description("f3b7")] 
        public static FontImageSource Numeric7BoxMultipleOutline
        {
            get
            {
                return CreateImageSource("\uF3B7");
            }
        }

        [Description("f3b8")] 
        public static FontImageSource Numeric7BoxOutline
        {
            get
            {
                return CreateImageSource("\uF3B8");
            }
        }

        [Description("f3b9")] 
        public static FontImageSource Numeric8Box
        {
            get
            {
                return CreateImageSource("\uF3B9");
            }
        }

        [Description("f3ba")] 
        public static FontImageSource Numeric8BoxMultipleOutline
        {
            get
            {
                return CreateImageSource("\uF3BA");
            }
        }

        [Description("f3bb")] 
        public static FontImageSource Numeric8BoxOutline
        {
            get
            {
                return CreateImageSource("\uF3BB");
            }
        }

        [Description("f3bc")] 
        public static FontImageSource Numeric9Box
        {
            get
            {
                return CreateImageSource("\uF3BC");
            }
        }

        [Description("f3bd")] 
        public static FontImageSource Numeric9BoxMultipleOutline
        {
            get
            {
                return CreateImageSource("\uF3BD");
            }
        }

        [Description("f3be")] 
        public static FontImageSource Numeric9BoxOutline
        {
            get
            {
                return CreateImageSource("\uF3BE");
            }
        }

        /// <summary>
        /// The 9Plus triple follows the pattern as though it were digit 10: F3A1 + 3*10 = F3A1 +
        /// 0x1E = F3BF for the box, with F3C0 and F3C1 for its two outline forms. That closes the
        /// numeric block at F3C1.
        /// </summary>
        [Description("f3bf")] 
        public static FontImageSource Numeric9PlusBox
        {
            get
            {
                return CreateImageSource("\uF3BF");
            }
        }

        [Description("f3c0")] 
        public static FontImageSource Numeric9PlusBoxMultipleOutline
        {
            get
            {
                return CreateImageSource("\uF3C0");
            }
        }

        [Description("f3c1")] 
        public static FontImageSource Numeric9PlusBoxOutline
        {
            get
            {
                return CreateImageSource("\uF3C1");
            }
        }

        /// <summary>
        /// Nutrition at F3C2 comes right after the numeric block and starts the run of names that
        /// begin with O and P.
        /// </summary>
        [Description("f3c2")] 
        public static FontImageSource Nutrition
        {
            get
            {
                return CreateImageSource("\uF3C2");
            }
        }

        /// <summary>
        /// Octagon at F3C3 and OctagonOutline at F3C4. Here the Outline form is one above its base,
        /// but that is not a rule across this class: MessageOutline, for example, sits four above
        /// Message.
        /// </summary>
        [Description("f3c3")] 
        public static FontImageSource Octagon
        {
            get
            {
                return CreateImageSource("\uF3C3");
            }
        }

        [Description("f3c4")] 
        public static FontImageSource OctagonOutline
        {
            get
            {
                return CreateImageSource("\uF3C4");
            }
        }

        [Description("f3c5")] 
        public static FontImageSource Odnoklassniki
        {
            get
            {
                return CreateImageSource("\uF3C5");
            }
        }

        [Description("f3c6")] 
        public static FontImageSource Office
        {
            get
            {
                return CreateImageSource("\uF3C6");
            }
        }

        /// <summary>
        /// Oil at F3C7 and OilTemperature at F3C8 are adjacent; Omega follows at F3C9.
        /// </summary>
        [Description("f3c7")] 
        public static FontImageSource Oil
        {
            get
            {
                return CreateImageSource("\uF3C7");
            }
        }

        [Description("f3c8")] 
        public static FontImageSource OilTemperature
        {
            get
            {
                return CreateImageSource("\uF3C8");
            }
        }

        [Description("f3c9")] 
        public static FontImageSource Omega
        {
            get
            {
                return CreateImageSource("\uF3C9");
            }
        }

        [Description("f3ca")] 
        public static FontImageSource Onedrive
        {
            get
            {
                return CreateImageSource("\uF3CA");
            }
        }

        /// <summary>
        /// OpenInApp at F3CB and OpenInNew at F3CC are consecutive. Getters are static, so callers
        /// reach them as FontImages.OpenInNew without any instance, and a static class cannot be
        /// instantiated.
        /// </summary>
        [Description("f3cb")] 
        public static FontImageSource OpenInApp
        {
            get
            {
                return CreateImageSource("\uF3CB");
            }
        }

        [Description("f3cc")] 
        public static FontImageSource OpenInNew
        {
            get
            {
                return CreateImageSource("\uF3CC");
            }
        }

        [Description("f3cd")] 
        public static FontImageSource Openid
        {
            get
            {
                return CreateImageSource("\uF3CD");
            }
        }

        [Description("f3ce")] 
        public static FontImageSource Opera
        {
            get
            {
                return CreateImageSource("\uF3CE");
            }
        }

        /// <summary>
        /// Ornament at F3CF and OrnamentVariant at F3D0 come just before the one entry in this
        /// stretch that falls outside alphabetical order.
        /// </summary>
        [Description("f3cf")] 
        public static FontImageSource Ornament
        {
            get
            {
                return CreateImageSource("\uF3CF");
            }
        }

        [Description("f3d0")] 
        public static FontImageSource OrnamentVariant
        {
            get
            {
                return CreateImageSource("\uF3D0");
            }
        }

        /// <summary>
        /// InboxArrowUp sits among the O names at F3D1, between OrnamentVariant at F3D0 and Owl at
        /// F3D2, because placement follows the code and not the name. Searching the list
        /// alphabetically for it will miss it.
        /// </summary>
        [Description("f3d1")] 
        public static FontImageSource InboxArrowUp
        {
            get
            {
                return CreateImageSource("\uF3D1");
            }
        }

        [Description("f3d2")] 
        public static FontImageSource Owl
        {
            get
            {
                return CreateImageSource("\uF3D2");
            }
        }

        /// <summary>
        /// The Package group runs from F3D3 to F3D7: Package, Down, Up, Variant, VariantClosed.
        /// PackageVariantClosed is F3D3 + 4 = F3D7.
        /// </summary>
        [Description("f3d3")] 
        public static FontImageSource Package
        {
            get
            {
                return CreateImageSource("\uF3D3");
            }
        }

        [Description("f3d4")] 
        public static FontImageSource PackageDown
        {
            get
            {
                return CreateImageSource("\uF3D4");
            }
        }

        [Description("f3d5")] 
        public static FontImageSource PackageUp
        {
            get
            {
                return CreateImageSource("\uF3D5");
            }
        }

        [Description("f3d6")] 
        public static FontImageSource PackageVariant
        {
            get
            {
                return CreateImageSource("\uF3D6");
            }
        }

        [Description("f3d7")] 
        public static FontImageSource PackageVariantClosed
        {
            get
            {
                return CreateImageSource("\uF3D7");
            }
        }

        /// <summary>
        /// Palette at F3D8 and PaletteAdvanced at F3D9 are consecutive, like most base-and-variant
        /// pairs in this class.
        /// </summary>
        [Description("f3d8")] 
        public static FontImageSource Palette
        {
            get
            {
                return CreateImageSource("\uF3D8");
            }
        }

        [Description("f3d9")] 
        public static FontImageSource PaletteAdvanced
        {
            get
            {
                return CreateImageSource("\uF3D9");
            }
        }

        [Description("f3da")] 
        public static FontImageSource Panda
        {
            get
            {
                return CreateImageSource("\uF3DA");
            }
        }

        [Description("f3db")] 
        public static FontImageSource Pandora
        {
            get
            {
                return CreateImageSource("\uF3DB");
            }
        }

        /// <summary>
        /// The Panorama group takes five codes, F3DC to F3E0: Panorama, Fisheye, Horizontal,
        /// Vertical, WideAngle. PanoramaWideAngle is F3DC + 4 = F3E0, which moves the second hex
        /// digit from D to E.
        /// </summary>
        [Description("f3dc")] 
        public static FontImageSource Panorama
        {
            get
            {
                return CreateImageSource("\uF3DC");
            }
        }

        [Description("f3dd")] 
        public static FontImageSource PanoramaFisheye
        {
            get
            {
                return CreateImageSource("\uF3DD");
            }
        }

        [Description("f3de")] 
        public static FontImageSource PanoramaHorizontal
        {
            get
            {
                return CreateImageSource("\uF3DE");
            }
        }

        [Description("f3df")] 
        public static FontImageSource PanoramaVertical
        {
            get
            {
                return CreateImageSource("\uF3DF");
            }
        }

        [Description("f3e0")] 
        public static FontImageSource PanoramaWideAngle
        {
            get
            {
                return CreateImageSource("\uF3E0");
            }
        }

        /// <summary>
        /// PaperCutVertical at F3E1 and Paperclip at F3E2 show the order used in this stretch:
        /// uppercase C sorts before lowercase c, so PaperCut comes before Paperclip.
        /// </summary>
        [Description("f3e1")] 
        public static FontImageSource PaperCutVertical
        {
            get
            {
                return CreateImageSource("\uF3E1");
            }
        }

        [Description("f3e2")] 
        public static FontImageSource Paperclip
        {
            get
            {
                return CreateImageSource("\uF3E2");
            }
        }

        [Description("f3e3")] 
        public static FontImageSource Parking
        {
            get
            {
                return CreateImageSource("\uF3E3");
            }
        }

        /// <summary>
        /// The Pause group takes F3E4 to F3E8: Pause, Circle, CircleOutline, Octagon,
        /// OctagonOutline. PauseOctagonOutline is F3E4 + 4 = F3E8.
        /// </summary>
        [Description("f3e4")] 
        public static FontImageSource Pause
        {
            get
            {
                return CreateImageSource("\uF3E4");
            }
        }

        [Description("f3e5")] 
        public static FontImageSource PauseCircle
        {
            get
            {
                return CreateImageSource("\uF3E5");
            }
        }

        [Description("f3e6")] 
        public static FontImageSource PauseCircleOutline
        {
            get
            {
                return CreateImageSource("\uF3E6");
            }
        }

        [Description("f3e7")] 
        public static FontImageSource PauseOctagon
        {
            get
            {
                return CreateImageSource("\uF3E7");
            }
        }

        [Description("f3e8")] 
        public static FontImageSource PauseOctagonOutline
        {
            get
            {
                return CreateImageSource("\uF3E8");
            }
        }

        [Description("f3e9")] 
        public static FontImageSource Paw
        {
            get
            {
                return CreateImageSource("\uF3E9");
            }
        }

        [Description("f3ea")] 
        public static FontImageSource Pen
        {
            get
            {
                return CreateImageSource("\uF3EA");
            }
        }

        /// <summary>
        /// The Pencil group runs from F3EB to F3EF: Pencil, Box, BoxOutline, Lock, Off. Pen at F3EA
        /// comes just before it, one code lower.
        /// </summary>
        [Description("f3eb")] 
        public static FontImageSource Pencil
        {
            get
            {
                return CreateImageSource("\uF3EB");
            }
        }

        [Description("f3ec")] 
        public static FontImageSource PencilBox
        {
            get
            {
                return CreateImageSource("\uF3EC");
            }
        }

        [Description("f3ed")] 
        public static FontImageSource PencilBoxOutline
        {
            get
            {
                return CreateImageSource("\uF3ED");
            }
        }

        [Description("f3ee")] 
        public static FontImageSource PencilLock
        {
            get
            {
                return CreateImageSource("\uF3EE");
            }
        }

        [Description("f3ef")] 
        public static FontImageSource PencilOff
        {
            get
            {
                return CreateImageSource("\uF3EF");
            }
        }

        [Description("f3f0")] 
        public static FontImageSource Percent
        {
            get
            {
                return CreateImageSource("\uF3F0");
            }
        }

        [Description("f3f1")] 
        public static FontImageSource Pharmacy
        {
            get
            {
                return CreateImageSource("\uF3F1");
            }
        }

        /// <summary>
        /// The Phone group spans thirteen codes, F3F2 to F3FE, from Phone through PhoneVoip.
        /// PhoneInTalk at F3F6 comes before PhoneIncoming at F3F7 because uppercase T (0x54) sorts
        /// below lowercase c (0x63) in an ordinal comparison.
        /// </summary>
        [Description("f3f2")] 
        public static FontImageSource Phone
        {
            get
            {
                return CreateImageSource("\uF3F2");
            }
        }

        [Description("f3f3")] 
        public static FontImageSource PhoneBluetooth
        {
            get
            {
                return CreateImageSource("\uF3F3");
            }
        }

        [Description("f3f4")] 
        public static FontImageSource PhoneForward
        {
            get
            {
                return CreateImageSource("\uF3F4");
            }
        }

        [Description("f3f5")] 
        public static FontImageSource PhoneHangup
        {
            get
            {
                return CreateImageSource("\uF3F5");
            }
        }

        [Description("f3f6")] 
        public static FontImageSource PhoneInTalk
        {
            get
            {
                return CreateImageSource("\uF3F6");
            }
        }

        [Description("f3f7")] 
        public static FontImageSource PhoneIncoming
        {
            get
            {
                return CreateImageSource("\uF3F7");
            }
        }

        [Description("f3f8")] 
        public static FontImageSource PhoneLock
        {
            get
            {
                return CreateImageSource("\uF3F8");
            }
        }

        [Description("f3f9")] 
        public static FontImageSource PhoneLog
        {
            get
            {
                return CreateImageSource("\uF3F9");
            }
        }

        /// <summary>
        /// PhoneMissed is F3F2 + 8 = F3FA, counting Bluetooth, Forward, Hangup, InTalk, Incoming,
        /// Lock and Log between it and Phone.
        /// </summary>
        [Description("f3fa")] 
        public static FontImageSource PhoneMissed
        {
            get
            {
                return CreateImageSource("\uF3FA");
            }
        }

        [Description("f3fb")] 
        public static FontImageSource PhoneOutgoing
        {
            get
            {
                return CreateImageSource("\uF3FB");
            }
        }

        [Description("f3fc")] 
        public static FontImageSource PhonePaused
        {
            get
            {
                return CreateImageSource("\uF3FC");
            }
        }

        [Description("f3fd")] 
        public static FontImageSource PhoneSettings
        {
            get
            {
                return CreateImageSource("\uF3FD");
            }
        }

        [Description("f3fe")] 
        public static FontImageSource PhoneVoip
        {
            get
            {
                return CreateImageSource("\uF3FE");
            }
        }

        /// <summary>
        /// Pi at F3FF is the last code below F400. PiBox rolls over to F400 with no gap, so the
        /// step of one holds across the change in the third hex digit.
        /// </summary>
        [Description("f3ff")] 
        public static FontImageSource Pi
        {
            get
            {
                return CreateImageSource("\uF3FF");
            }
        }

        [Description("f400")] 
        public static FontImageSource PiBox
        {
            get
            {
                return CreateImageSource("\uF400");
            }
        }

        [Description("f401")] 
        public static FontImageSource Pig
        {
            get
            {
                return CreateImageSource("\uF401");
            }
        }

        /// <summary>
        /// Pill at F402 sits between Pig at F401 and the Pin group, which takes F403 and F404.
        /// </summary>
        [Description("f402")] 
        public static FontImageSource Pill
        {
            get
            {
                return CreateImageSource("\uF402");
            }
        }

        [Description("f403")] 
        public static FontImageSource Pin
        {
            get
            {
                return CreateImageSource("\uF403");
            }
        }

        [Description("f404")] 
        public static FontImageSource PinOff
        {
            get
            {
                return CreateImageSource("\uF404");
            }
        }

        /// <summary>
        /// PineTree at F405 and PineTreeBox at F406 follow Pin and PinOff. PinOff comes first
        /// because lowercase O, followed by ff, sorts before lowercase e in this order.
        /// </summary>
        [Description("f405")] 
        public static FontImageSource PineTree
        {
            get
            {
                return CreateImageSource("\uF405");
            }
        }

        [Description("f406")] 
        public static FontImageSource PineTreeBox
        {
            get
            {
                return CreateImageSource("\uF406");
            }
        }

        [Description("f407")] 
        public static FontImageSource Pinterest
        {
            get
            {
                return CreateImageSource("\uF407");
            }
        }

        [Description("f408")] 
        public static FontImageSource PinterestBox
        {
            get
            {
                return CreateImageSource("\uF408");
            }
        }

        [Description("f409")] 
        public static FontImageSource Pizza
        {
            get
            {
                return CreateImageSource("\uF409");
            }
        }

        /// <summary>
        /// Play, PlayBoxOutline and PlayCircle take F40A to F40C. PlayBoxOutline has no plain
        /// PlayBox beside it, so the one-code step runs straight from Play to PlayBoxOutline.
        /// </summary>
        [Description("f40a")] 
        public static FontImageSource Play
        {
            get
            {
                return CreateImageSource("\uF40A");
            }
        }

        [Description("f40b")] 
        public static FontImageSource PlayBoxOutline
        {
            get
            {
                return CreateImageSource("\uF40B");
            }
        }

        /// <summary>
        /// This is the last entry. Since F40C - F35D = 0xAF = 175, the properties from MenuDown to
        /// PlayCircle number 176, one for each code, with none skipped or repeated.
        /// </summary>
        [Description("f40c")] 
        public static FontImageSource PlayCircle
        {
            get
            {
                // As with every other property, the result is returned straight from
                // CreateImageSource. Callers that set color or size on it affect only that object,
                // and any sharing between reads depends on the helper.
                return CreateImageSource("\uF40C");
            }
        }
   }
}
