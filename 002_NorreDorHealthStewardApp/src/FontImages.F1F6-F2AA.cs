/*
 * Exposes a block of icon glyphs as static FontImageSource properties, one for each code point
 * from U+F1F6 through U+F2AA, all in the Unicode Private Use Area. Every property passes its
 * one-character glyph string to CreateImageSource and returns that call's result, so the glyph
 * text is the only thing that differs between entries. Each property also carries a Description
 * attribute that repeats its code point in lowercase hex, giving a readable key next to the
 * escaped character. Entries are ordered by code point rather than by name, and because the
 * getters are expression-bodied, nothing is stored between reads.
 */
using System.ComponentModel;

using Xamarin.Forms;



namespace NorreDor.HealthStewardApp
{
	public static partial class FontImages
	{
		[Description("f1f6")]
		public static FontImageSource EmoticonNeutralOutline=>CreateImageSource("\uF1F6");
		[Description("f1f7")]
		public static FontImageSource EmoticonPoop=>CreateImageSource("\uF1F7");
		/// <summary>
		/// The class is static, so entries are reached by type name, as
		/// FontImages.EmoticonSadOutline, with no instance. In XAML the same property can be
		/// referenced through x:Static, since it is a public static member.
		/// </summary>
		[Description("f1f8")]
		public static FontImageSource EmoticonSadOutline=>CreateImageSource("\uF1F8");
		[Description("f1f9")]
		public static FontImageSource EmoticonTongue=>CreateImageSource("\uF1F9");
		[Description("f1fa")]
		public static FontImageSource Engine=>CreateImageSource("\uF1FA");
		[Description("f1fb")]
		public static FontImageSource EngineOutline=>CreateImageSource("\uF1FB");
		[Description("f1fc")]
		public static FontImageSource Equal=>CreateImageSource("\uF1FC");
		[Description("f1fd")]
		public static FontImageSource EqualBox=>CreateImageSource("\uF1FD");
		[Description("f1fe")]
		public static FontImageSource Eraser=>CreateImageSource("\uF1FE");
		[Description("f1ff")]
		public static FontImageSource Escalator=>CreateImageSource("\uF1FF");
		/// <summary>
		/// The codes step in hexadecimal, not decimal. Escalator is f1ff, and adding one carries
		/// into the next digit, giving f200 for Ethernet rather than f1g0 or f1100. When inserting
		/// or checking an entry, count in hex.
		/// </summary>
		[Description("f200")]
		public static FontImageSource Ethernet=>CreateImageSource("\uF200");
		[Description("f201")]
		public static FontImageSource EthernetCable=>CreateImageSource("\uF201");
		[Description("f202")]
		public static FontImageSource EthernetCableOff=>CreateImageSource("\uF202");
		[Description("f203")]
		public static FontImageSource Etsy=>CreateImageSource("\uF203");
		[Description("f204")]
		public static FontImageSource Evernote=>CreateImageSource("\uF204");
		[Description("f205")]
		public static FontImageSource Exclamation=>CreateImageSource("\uF205");
		[Description("f206")]
		public static FontImageSource ExitToApp=>CreateImageSource("\uF206");
		[Description("f207")]
		public static FontImageSource Export=>CreateImageSource("\uF207");
		[Description("f208")]
		public static FontImageSource Eye=>CreateImageSource("\uF208");
		[Description("f209")]
		public static FontImageSource EyeOff=>CreateImageSource("\uF209");
		[Description("f20a")]
		public static FontImageSource Eyedropper=>CreateImageSource("\uF20A");
		[Description("f20b")]
		public static FontImageSource EyedropperVariant=>CreateImageSource("\uF20B");
		[Description("f20c")]
		public static FontImageSource Facebook=>CreateImageSource("\uF20C");
		[Description("f20d")]
		public static FontImageSource FacebookBox=>CreateImageSource("\uF20D");
		[Description("f20e")]
		public static FontImageSource FacebookMessenger=>CreateImageSource("\uF20E");
		[Description("f20f")]
		public static FontImageSource Factory=>CreateImageSource("\uF20F");
		[Description("f210")]
		public static FontImageSource Fan=>CreateImageSource("\uF210");
		[Description("f211")]
		public static FontImageSource FastForward=>CreateImageSource("\uF211");
		[Description("f212")]
		public static FontImageSource Fax=>CreateImageSource("\uF212");
		[Description("f213")]
		public static FontImageSource Ferry=>CreateImageSource("\uF213");
		/// <summary>
		/// File begins a run of File-prefixed names at consecutive codes, ending with FileXml at
		/// f22e, 0x22E − 0x214 = 26 steps later. Inside FontImages, the simple name File resolves
		/// to this property before any File type from an imported namespace. Code added to this
		/// class that means System.IO.File must therefore qualify it fully.
		/// </summary>
		[Description("f214")]
		public static FontImageSource File=>CreateImageSource("\uF214");
		[Description("f215")]
		public static FontImageSource FileChart=>CreateImageSource("\uF215");
		[Description("f216")]
		public static FontImageSource FileCheck=>CreateImageSource("\uF216");
		[Description("f217")]
		public static FontImageSource FileCloud=>CreateImageSource("\uF217");
		[Description("f218")]
		public static FontImageSource FileDelimited=>CreateImageSource("\uF218");
		[Description("f219")]
		public static FontImageSource FileDocument=>CreateImageSource("\uF219");
		[Description("f21a")]
		public static FontImageSource FileDocumentBox=>CreateImageSource("\uF21A");
		[Description("f21b")]
		public static FontImageSource FileExcel=>CreateImageSource("\uF21B");
		[Description("f21c")]
		public static FontImageSource FileExcelBox=>CreateImageSource("\uF21C");
		[Description("f21d")]
		public static FontImageSource FileExport=>CreateImageSource("\uF21D");
		[Description("f21e")]
		public static FontImageSource FileFind=>CreateImageSource("\uF21E");
		[Description("f21f")]
		public static FontImageSource FileImage=>CreateImageSource("\uF21F");
		[Description("f220")]
		public static FontImageSource FileImport=>CreateImageSource("\uF220");
		[Description("f221")]
		public static FontImageSource FileLock=>CreateImageSource("\uF221");
		[Description("f222")]
		public static FontImageSource FileMultiple=>CreateImageSource("\uF222");
		[Description("f223")]
		public static FontImageSource FileMusic=>CreateImageSource("\uF223");
		[Description("f224")]
		public static FontImageSource FileOutline=>CreateImageSource("\uF224");
		[Description("f225")]
		public static FontImageSource FilePdf=>CreateImageSource("\uF225");
		[Description("f226")]
		public static FontImageSource FilePdfBox=>CreateImageSource("\uF226");
		[Description("f227")]
		public static FontImageSource FilePowerpoint=>CreateImageSource("\uF227");
		[Description("f228")]
		public static FontImageSource FilePowerpointBox=>CreateImageSource("\uF228");
		[Description("f229")]
		public static FontImageSource FilePresentationBox=>CreateImageSource("\uF229");
		[Description("f22a")]
		public static FontImageSource FileSend=>CreateImageSource("\uF22A");
		[Description("f22b")]
		public static FontImageSource FileVideo=>CreateImageSource("\uF22B");
		[Description("f22c")]
		public static FontImageSource FileWord=>CreateImageSource("\uF22C");
		[Description("f22d")]
		public static FontImageSource FileWordBox=>CreateImageSource("\uF22D");
		[Description("f22e")]
		public static FontImageSource FileXml=>CreateImageSource("\uF22E");
		[Description("f22f")]
		public static FontImageSource Film=>CreateImageSource("\uF22F");
		[Description("f230")]
		public static FontImageSource Filmstrip=>CreateImageSource("\uF230");
		[Description("f231")]
		public static FontImageSource FilmstripOff=>CreateImageSource("\uF231");
		[Description("f232")]
		public static FontImageSource Filter=>CreateImageSource("\uF232");
		[Description("f233")]
		public static FontImageSource FilterOutline=>CreateImageSource("\uF233");
		[Description("f234")]
		public static FontImageSource FilterRemove=>CreateImageSource("\uF234");
		[Description("f235")]
		public static FontImageSource FilterRemoveOutline=>CreateImageSource("\uF235");
		[Description("f236")]
		public static FontImageSource FilterVariant=>CreateImageSource("\uF236");
		[Description("f237")]
		public static FontImageSource Fingerprint=>CreateImageSource("\uF237");
		[Description("f238")]
		public static FontImageSource Fire=>CreateImageSource("\uF238");
		[Description("f239")]
		public static FontImageSource Firefox=>CreateImageSource("\uF239");
		[Description("f23a")]
		public static FontImageSource Fish=>CreateImageSource("\uF23A");
		[Description("f23b")]
		public static FontImageSource Flag=>CreateImageSource("\uF23B");
		[Description("f23c")]
		public static FontImageSource FlagCheckered=>CreateImageSource("\uF23C");
		[Description("f23d")]
		public static FontImageSource FlagOutline=>CreateImageSource("\uF23D");
		/// <summary>
		/// FlagVariantOutline (f23e) comes before FlagTriangle (f23f) and FlagVariant (f240). This
		/// shows that entries follow code point order, not alphabetical order by name. A new entry
		/// belongs at the position of its code, and the name alone will not say where that is.
		/// </summary>
		[Description("f23e")]
		public static FontImageSource FlagVariantOutline=>CreateImageSource("\uF23E");
		[Description("f23f")]
		public static FontImageSource FlagTriangle=>CreateImageSource("\uF23F");
		[Description("f240")]
		public static FontImageSource FlagVariant=>CreateImageSource("\uF240");
		[Description("f241")]
		public static FontImageSource Flash=>CreateImageSource("\uF241");
		[Description("f242")]
		public static FontImageSource FlashAuto=>CreateImageSource("\uF242");
		[Description("f243")]
		public static FontImageSource FlashOff=>CreateImageSource("\uF243");
		[Description("f244")]
		public static FontImageSource Flashlight=>CreateImageSource("\uF244");
		[Description("f245")]
		public static FontImageSource FlashlightOff=>CreateImageSource("\uF245");
		[Description("f246")]
		public static FontImageSource Flattr=>CreateImageSource("\uF246");
		[Description("f247")]
		public static FontImageSource FlipToBack=>CreateImageSource("\uF247");
		[Description("f248")]
		public static FontImageSource FlipToFront=>CreateImageSource("\uF248");
		[Description("f249")]
		public static FontImageSource Floppy=>CreateImageSource("\uF249");
		[Description("f24a")]
		public static FontImageSource Flower=>CreateImageSource("\uF24A");
		/// <summary>
		/// Property names must be unique across every declaration of the partial class FontImages,
		/// not only within this one, or the build fails. The code points have no such compiler
		/// check, so two names could point at the same glyph without any error.
		/// </summary>
		[Description("f24b")]
		public static FontImageSource Folder=>CreateImageSource("\uF24B");
		[Description("f24c")]
		public static FontImageSource FolderAccount=>CreateImageSource("\uF24C");
		[Description("f24d")]
		public static FontImageSource FolderDownload=>CreateImageSource("\uF24D");
		[Description("f24e")]
		public static FontImageSource FolderGoogleDrive=>CreateImageSource("\uF24E");
		[Description("f24f")]
		public static FontImageSource FolderImage=>CreateImageSource("\uF24F");
		[Description("f250")]
		public static FontImageSource FolderLock=>CreateImageSource("\uF250");
		[Description("f251")]
		public static FontImageSource FolderLockOpen=>CreateImageSource("\uF251");
		[Description("f252")]
		public static FontImageSource FolderMove=>CreateImageSource("\uF252");
		[Description("f253")]
		public static FontImageSource FolderMultiple=>CreateImageSource("\uF253");
		[Description("f254")]
		public static FontImageSource FolderMultipleImage=>CreateImageSource("\uF254");
		[Description("f255")]
		public static FontImageSource FolderMultipleOutline=>CreateImageSource("\uF255");
		[Description("f256")]
		public static FontImageSource FolderOutline=>CreateImageSource("\uF256");
		[Description("f257")]
		public static FontImageSource FolderPlus=>CreateImageSource("\uF257");
		[Description("f258")]
		public static FontImageSource FolderRemove=>CreateImageSource("\uF258");
		[Description("f259")]
		public static FontImageSource FolderUpload=>CreateImageSource("\uF259");
		[Description("f25a")]
		public static FontImageSource Food=>CreateImageSource("\uF25A");
		[Description("f25b")]
		public static FontImageSource FoodApple=>CreateImageSource("\uF25B");
		[Description("f25c")]
		public static FontImageSource FoodVariant=>CreateImageSource("\uF25C");
		[Description("f25d")]
		public static FontImageSource Football=>CreateImageSource("\uF25D");
		[Description("f25e")]
		public static FontImageSource FootballAustralian=>CreateImageSource("\uF25E");
		[Description("f25f")]
		public static FontImageSource FootballHelmet=>CreateImageSource("\uF25F");
		/// <summary>
		/// The Format-prefixed names start here at f260 and run through FormatWrapTopBottom at
		/// f28b. That is 0x28B − 0x260 + 1 = 44 entries, one property per code with no gaps, which
		/// can be used to check that none was dropped or duplicated when editing this section.
		/// </summary>
		[Description("f260")]
		public static FontImageSource FormatAlignCenter=>CreateImageSource("\uF260");
		[Description("f261")]
		public static FontImageSource FormatAlignJustify=>CreateImageSource("\uF261");
		[Description("f262")]
		public static FontImageSource FormatAlignLeft=>CreateImageSource("\uF262");
		[Description("f263")]
		public static FontImageSource FormatAlignRight=>CreateImageSource("\uF263");
		[Description("f264")]
		public static FontImageSource FormatBold=>CreateImageSource("\uF264");
		[Description("f265")]
		public static FontImageSource FormatClear=>CreateImageSource("\uF265");
		[Description("f266")]
		public static FontImageSource FormatColorFill=>CreateImageSource("\uF266");
		[Description("f267")]
		public static FontImageSource FormatFloatCenter=>CreateImageSource("\uF267");
		[Description("f268")]
		public static FontImageSource FormatFloatLeft=>CreateImageSource("\uF268");
		[Description("f269")]
		public static FontImageSource FormatFloatNone=>CreateImageSource("\uF269");
		[Description("f26a")]
		public static FontImageSource FormatFloatRight=>CreateImageSource("\uF26A");
		/// <summary>
		/// The numbered header names map to consecutive codes in numeric order. FormatHeader1 is
		/// f26b, and each following number adds one, so FormatHeader6 is f26b + 5 = f270.
		/// FormatHeaderDecrease at f271 then continues the sequence.
		/// </summary>
		[Description("f26b")]
		public static FontImageSource FormatHeader1=>CreateImageSource("\uF26B");
		[Description("f26c")]
		public static FontImageSource FormatHeader2=>CreateImageSource("\uF26C");
		[Description("f26d")]
		public static FontImageSource FormatHeader3=>CreateImageSource("\uF26D");
		[Description("f26e")]
		public static FontImageSource FormatHeader4=>CreateImageSource("\uF26E");
		[Description("f26f")]
		public static FontImageSource FormatHeader5=>CreateImageSource("\uF26F");
		[Description("f270")]
		public static FontImageSource FormatHeader6=>CreateImageSource("\uF270");
		[Description("f271")]
		public static FontImageSource FormatHeaderDecrease=>CreateImageSource("\uF271");
		[Description("f272")]
		public static FontImageSource FormatHeaderEqual=>CreateImageSource("\uF272");
		[Description("f273")]
		public static FontImageSource FormatHeaderIncrease=>CreateImageSource("\uF273");
		[Description("f274")]
		public static FontImageSource FormatHeaderPound=>CreateImageSource("\uF274");
		[Description("f275")]
		public static FontImageSource FormatIndentDecrease=>CreateImageSource("\uF275");
		[Description("f276")]
		public static FontImageSource FormatIndentIncrease=>CreateImageSource("\uF276");
		[Description("f277")]
		public static FontImageSource FormatItalic=>CreateImageSource("\uF277");
		[Description("f278")]
		public static FontImageSource FormatLineSpacing=>CreateImageSource("\uF278");
		[Description("f279")]
		public static FontImageSource FormatListBulleted=>CreateImageSource("\uF279");
		[Description("f27a")]
		public static FontImageSource FormatListBulletedType=>CreateImageSource("\uF27A");
		[Description("f27b")]
		public static FontImageSource FormatListNumbered=>CreateImageSource("\uF27B");
		[Description("f27c")]
		public static FontImageSource FormatPaint=>CreateImageSource("\uF27C");
		[Description("f27d")]
		public static FontImageSource FormatParagraph=>CreateImageSource("\uF27D");
		[Description("f27e")]
		public static FontImageSource FormatQuoteClose=>CreateImageSource("\uF27E");
		[Description("f27f")]
		public static FontImageSource FormatSize=>CreateImageSource("\uF27F");
		[Description("f280")]
		public static FontImageSource FormatStrikethrough=>CreateImageSource("\uF280");
		[Description("f281")]
		public static FontImageSource FormatStrikethroughVariant=>CreateImageSource("\uF281");
		[Description("f282")]
		public static FontImageSource FormatSubscript=>CreateImageSource("\uF282");
		[Description("f283")]
		public static FontImageSource FormatSuperscript=>CreateImageSource("\uF283");
		[Description("f284")]
		public static FontImageSource FormatText=>CreateImageSource("\uF284");
		/// <summary>
		/// Names such as FormatTextdirectionLToR are used exactly as declared. Callers and XAML
		/// references must match this spelling and casing, because C# member lookup is
		/// case-sensitive.
		/// </summary>
		[Description("f285")]
		public static FontImageSource FormatTextdirectionLToR=>CreateImageSource("\uF285");
		[Description("f286")]
		public static FontImageSource FormatTextdirectionRToL=>CreateImageSource("\uF286");
		[Description("f287")]
		public static FontImageSource FormatUnderline=>CreateImageSource("\uF287");
		[Description("f288")]
		public static FontImageSource FormatWrapInline=>CreateImageSource("\uF288");
		[Description("f289")]
		public static FontImageSource FormatWrapSquare=>CreateImageSource("\uF289");
		[Description("f28a")]
		public static FontImageSource FormatWrapTight=>CreateImageSource("\uF28A");
		[Description("f28b")]
		public static FontImageSource FormatWrapTopBottom=>CreateImageSource("\uF28B");
		[Description("f28c")]
		public static FontImageSource Forum=>CreateImageSource("\uF28C");
		[Description("f28d")]
		public static FontImageSource Forward=>CreateImageSource("\uF28D");
		[Description("f28e")]
		public static FontImageSource Foursquare=>CreateImageSource("\uF28E");
		/// <summary>
		/// FridgeOutline (f28f) comes before Fridge (f290), FridgeTop (f291) and FridgeBottom
		/// (f292). This is another case where code order and name order differ, so the file cannot
		/// be sorted by name without breaking the hex sequence that the Description tags follow.
		/// </summary>
		[Description("f28f")]
		public static FontImageSource FridgeOutline=>CreateImageSource("\uF28F");
		[Description("f290")]
		public static FontImageSource Fridge=>CreateImageSource("\uF290");
		[Description("f291")]
		public static FontImageSource FridgeTop=>CreateImageSource("\uF291");
		[Description("f292")]
		public static FontImageSource FridgeBottom=>CreateImageSource("\uF292");
		[Description("f293")]
		public static FontImageSource Fullscreen=>CreateImageSource("\uF293");
		[Description("f294")]
		public static FontImageSource FullscreenExit=>CreateImageSource("\uF294");
		/// <summary>
		/// A property named Function is valid here because function is not a C# keyword. The same
		/// holds for Equal, Filter and Forward, so none of these names needs an @ prefix.
		/// </summary>
		[Description("f295")]
		public static FontImageSource Function=>CreateImageSource("\uF295");
		[Description("f296")]
		public static FontImageSource Gamepad=>CreateImageSource("\uF296");
		[Description("f297")]
		public static FontImageSource GamepadVariant=>CreateImageSource("\uF297");
		[Description("f298")]
		public static FontImageSource GasStation=>CreateImageSource("\uF298");
		[Description("f299")]
		public static FontImageSource Gate=>CreateImageSource("\uF299");
		[Description("f29a")]
		public static FontImageSource Gauge=>CreateImageSource("\uF29A");
		[Description("f29b")]
		public static FontImageSource Gavel=>CreateImageSource("\uF29B");
		[Description("f29c")]
		public static FontImageSource GenderFemale=>CreateImageSource("\uF29C");
		[Description("f29d")]
		public static FontImageSource GenderMale=>CreateImageSource("\uF29D");
		[Description("f29e")]
		public static FontImageSource GenderMaleFemale=>CreateImageSource("\uF29E");
		[Description("f29f")]
		public static FontImageSource GenderTransgender=>CreateImageSource("\uF29F");
		/// <summary>
		/// From here to the end, the G-prefixed entries continue the single code sequence. Ghost at
		/// f2a0 is ten steps past GenderFemale at f29c plus the intervening entries, which counts
		/// out as 0x2A0 − 0x29C = 4 positions after GenderFemale.
		/// </summary>
		[Description("f2a0")]
		public static FontImageSource Ghost=>CreateImageSource("\uF2A0");
		[Description("f2a1")]
		public static FontImageSource GiftOutline=>CreateImageSource("\uF2A1");
		[Description("f2a2")]
		public static FontImageSource Git=>CreateImageSource("\uF2A2");
		[Description("f2a3")]
		public static FontImageSource GithubBox=>CreateImageSource("\uF2A3");
		[Description("f2a4")]
		public static FontImageSource GithubCircle=>CreateImageSource("\uF2A4");
		[Description("f2a5")]
		public static FontImageSource GlassFlute=>CreateImageSource("\uF2A5");
		[Description("f2a6")]
		public static FontImageSource GlassMug=>CreateImageSource("\uF2A6");
		/// <summary>
		/// Each entry is two lines, the attribute and the property. Keeping that shape means every
		/// property has exactly one Description tag directly above it, and moving one line without
		/// the other would attach the tag to the wrong glyph.
		/// </summary>
		[Description("f2a7")]
		public static FontImageSource GlassStange=>CreateImageSource("\uF2A7");
		[Description("f2a8")]
		public static FontImageSource GlassTulip=>CreateImageSource("\uF2A8");
		[Description("f2a9")]
		public static FontImageSource Glassdoor=>CreateImageSource("\uF2A9");
		/// <summary>
		/// Glasses at f2aa closes the block that began with f1f6. That span is 0x2AA − 0x1F6 + 1 =
		/// 181 code points, matching the 181 properties declared, one each, and the range named in
		/// the file path. An entry at f2ab or beyond falls outside the range that the file name
		/// states.
		/// </summary>
		[Description("f2aa")]
		public static FontImageSource Glasses=>CreateImageSource("\uF2AA");
	}
}
