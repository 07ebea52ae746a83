#pragma warning disable 1591

namespace DralaTix.Bluetooth.Droid
{
	/// <summary>
	/// Resource class.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public partial class Styleable
		{
			// aapt resource value: { 0x7F01007F,0x7F0100D1,0x7F0100D3,0x7F0100D4,0x7F0100D5,0x7F0100D6,0x7F0100D7,0x7F0100D8,0x7F0100D9,0x7F0100DA,0x7F0100DB,0x7F0100DC,0x7F0100DD,0x7F0100DE,0x7F0100DF,0x7F0100E0,0x7F0100E1,0x7F0100E2,0x7F0100E3,0x7F0100E4,0x7F0100E5,0x7F0100E6,0x7F0100E7,0x7F0100E8,0x7F0100E9,0x7F0100EA,0x7F0100EB,0x7F0100EC,0x7F010137 }
			public static int[] ActionBar = new int[] {
					0x7f01007f,
					0x7f0100d1,
					0x7f0100d3,
					0x7f0100d4,
					0x7f0100d5,
					0x7f0100d6,
					0x7f0100d7,
					0x7f0100d8,
					0x7f0100d9,
					0x7f0100da,
					0x7f0100db,
					0x7f0100dc,
					0x7f0100dd,
					0x7f0100de,
					0x7f0100df,
					0x7f0100e0,
					0x7f0100e1,
					0x7f0100e2,
					0x7f0100e3,
					0x7f0100e4,
					0x7f0100e5,
					0x7f0100e6,
					0x7f0100e7,
					0x7f0100e8,
					0x7f0100e9,
					0x7f0100ea,
					0x7f0100eb,
					0x7f0100ec,
					0x7f010137};
			
			// aapt resource value: 10
			public static int ActionBar_background = 10;
			
			// aapt resource value: 12
			public static int ActionBar_backgroundSplit = 12;
			
			// aapt resource value: 11
			public static int ActionBar_backgroundStacked = 11;
			
			// aapt resource value: 21
			public static int ActionBar_contentInsetEnd = 21;
			
			// aapt resource value: 25
			public static int ActionBar_contentInsetEndWithActions = 25;
			
			// aapt resource value: 22
			public static int ActionBar_contentInsetLeft = 22;
			
			// aapt resource value: 23
			public static int ActionBar_contentInsetRight = 23;
			
			// aapt resource value: 20
			public static int ActionBar_contentInsetStart = 20;
			
			// aapt resource value: 24
			public static int ActionBar_contentInsetStartWithNavigation = 24;
			
			// aapt resource value: 13
			public static int ActionBar_customNavigationLayout = 13;
			
			// aapt resource value: 4
			public static int ActionBar_displayOptions = 4;
			
			// aapt resource value: 9
			public static int ActionBar_divider = 9;
			
			// aapt resource value: 26
			public static int ActionBar_elevation = 26;
			
			// aapt resource value: 1
			public static int ActionBar_height = 1;
			
			// aapt resource value: 19
			public static int ActionBar_hideOnContentScroll = 19;
			
			// aapt resource value: 28
			public static int ActionBar_homeAsUpIndicator = 28;
			
			// aapt resource value: 14
			public static int ActionBar_homeLayout = 14;
			
			// aapt resource value: 0
			public static int ActionBar_icon = 0;
			
			// aapt resource value: 16
			public static int ActionBar_indeterminateProgressStyle = 16;
			
			// aapt resource value: 18
			public static int ActionBar_itemPadding = 18;
			
			// aapt resource value: 8
			public static int ActionBar_logo = 8;
			
			// aapt resource value: 3
			public static int ActionBar_navigationMode = 3;
			
			// aapt resource value: 27
			public static int ActionBar_popupTheme = 27;
			
			// aapt resource value: 17
			public static int ActionBar_progressBarPadding = 17;
			
			// aapt resource value: 15
			public static int ActionBar_progressBarStyle = 15;
			
			// aapt resource value: 5
			public static int ActionBar_subtitle = 5;
			
			// aapt resource value: 7
			public static int ActionBar_subtitleTextStyle = 7;
			
			// aapt resource value: 2
			public static int ActionBar_title = 2;
			
			// aapt resource value: 6
			public static int ActionBar_titleTextStyle = 6;
			
			// aapt resource value: { 0x010100B3 }
			public static int[] ActionBarLayout = new int[] {
					0x010100b3};
			
			// aapt resource value: 0
			public static int ActionBarLayout_android_layout_gravity = 0;
			
			// aapt resource value: { 0x0101013F }
			public static int[] ActionMenuItemView = new int[] {
					0x0101013f};
			
			// aapt resource value: 0
			public static int ActionMenuItemView_android_minWidth = 0;
			
			// aapt resource value: { 0x7F0100D1,0x7F0100D7,0x7F0100D8,0x7F0100DB,0x7F0100DD,0x7F0100ED }
			public static int[] ActionMode = new int[] {
					0x7f0100d1,
					0x7f0100d7,
					0x7f0100d8,
					0x7f0100db,
					0x7f0100dd,
					0x7f0100ed};
			
			// aapt resource value: 3
			public static int ActionMode_background = 3;
			
			// aapt resource value: 4
			public static int ActionMode_backgroundSplit = 4;
			
			// aapt resource value: 5
			public static int ActionMode_closeItemLayout = 5;
			
			// aapt resource value: 0
			public static int ActionMode_height = 0;
			
			// aapt resource value: 2
			public static int ActionMode_subtitleTextStyle = 2;
			
			// aapt resource value: 1
			public static int ActionMode_titleTextStyle = 1;
			
			// aapt resource value: { 0x7F0100EE,0x7F0100EF }
			public static int[] ActivityChooserView = new int[] {
					0x7f0100ee,
					0x7f0100ef};
			
			// aapt resource value: 1
			public static int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
			
			// aapt resource value: 0
			public static int ActivityChooserView_initialActivityCount = 0;
			
			// aapt resource value: { 0x010100F2,0x7F0100F0,0x7F0100F1,0x7F0100F2,0x7F0100F3,0x7F0100F4,0x7F0100F5,0x7F0100F6 }
			public static int[] AlertDialog = new int[] {
					0x010100f2,
					0x7f0100f0,
					0x7f0100f1,
					0x7f0100f2,
					0x7f0100f3,
					0x7f0100f4,
					0x7f0100f5,
					0x7f0100f6};
			
			// aapt resource value: 0
			public static int AlertDialog_android_layout = 0;
			
			// aapt resource value: 7
			public static int AlertDialog_buttonIconDimen = 7;
			
			// aapt resource value: 1
			public static int AlertDialog_buttonPanelSideLayout = 1;
			
			// aapt resource value: 5
			public static int AlertDialog_listItemLayout = 5;
			
			// aapt resource value: 2
			public static int AlertDialog_listLayout = 2;
			
			// aapt resource value: 3
			public static int AlertDialog_multiChoiceItemLayout = 3;
			
			// aapt resource value: 6
			public static int AlertDialog_showTitle = 6;
			
			// aapt resource value: 4
			public static int AlertDialog_singleChoiceItemLayout = 4;
			
			// aapt resource value: { 0x0101011C,0x01010194,0x01010195,0x01010196,0x0101030C,0x0101030D }
			public static int[] AnimatedStateListDrawableCompat = new int[] {
					0x0101011c,
					0x01010194,
					0x01010195,
					0x01010196,
					0x0101030c,
					0x0101030d};
			
			// aapt resource value: 3
			public static int AnimatedStateListDrawableCompat_android_constantSize = 3;
			
			// aapt resource value: 0
			public static int AnimatedStateListDrawableCompat_android_dither = 0;
			
			// aapt resource value: 4
			public static int AnimatedStateListDrawableCompat_android_enterFadeDuration = 4;
			
			// aapt resource value: 5
			public static int AnimatedStateListDrawableCompat_android_exitFadeDuration = 5;
			
			// aapt resource value: 2
			public static int AnimatedStateListDrawableCompat_android_variablePadding = 2;
			
			// aapt resource value: 1
			public static int AnimatedStateListDrawableCompat_android_visible = 1;
			
			// aapt resource value: { 0x010100D0,0x01010199 }
			public static int[] AnimatedStateListDrawableItem = new int[] {
					0x010100d0,
					0x01010199};
			
			// aapt resource value: 1
			public static int AnimatedStateListDrawableItem_android_drawable = 1;
			
			// aapt resource value: 0
			public static int AnimatedStateListDrawableItem_android_id = 0;
			
			// aapt resource value: { 0x01010199,0x01010449,0x0101044A,0x0101044B }
			public static int[] AnimatedStateListDrawableTransition = new int[] {
					0x01010199,
					0x01010449,
					0x0101044a,
					0x0101044b};
			
			// aapt resource value: 0
			public static int AnimatedStateListDrawableTransition_android_drawable = 0;
			
			// aapt resource value: 2
			public static int AnimatedStateListDrawableTransition_android_fromId = 2;
			
			// aapt resource value: 3
			public static int AnimatedStateListDrawableTransition_android_reversible = 3;
			
			// aapt resource value: 1
			public static int AnimatedStateListDrawableTransition_android_toId = 1;
			
			// aapt resource value: { 0x010100D4,0x0101048F,0x01010540,0x7F01002D,0x7F01002E,0x7F0100EB }
			public static int[] AppBarLayout = new int[] {
					0x010100d4,
					0x0101048f,
					0x01010540,
					0x7f01002d,
					0x7f01002e,
					0x7f0100eb};
			
			// aapt resource value: 0
			public static int AppBarLayout_android_background = 0;
			
			// aapt resource value: 2
			public static int AppBarLayout_android_keyboardNavigationCluster = 2;
			
			// aapt resource value: 1
			public static int AppBarLayout_android_touchscreenBlocksFocus = 1;
			
			// aapt resource value: 5
			public static int AppBarLayout_elevation = 5;
			
			// aapt resource value: 3
			public static int AppBarLayout_expanded = 3;
			
			// aapt resource value: 4
			public static int AppBarLayout_liftOnScroll = 4;
			
			// aapt resource value: { 0x7F01002F,0x7F010030,0x7F010031,0x7F010032 }
			public static int[] AppBarLayoutStates = new int[] {
					0x7f01002f,
					0x7f010030,
					0x7f010031,
					0x7f010032};
			
			// aapt resource value: 0
			public static int AppBarLayoutStates_state_collapsed = 0;
			
			// aapt resource value: 1
			public static int AppBarLayoutStates_state_collapsible = 1;
			
			// aapt resource value: 3
			public static int AppBarLayoutStates_state_liftable = 3;
			
			// aapt resource value: 2
			public static int AppBarLayoutStates_state_lifted = 2;
			
			// aapt resource value: { 0x7F010033,0x7F010034 }
			public static int[] AppBarLayout_Layout = new int[] {
					0x7f010033,
					0x7f010034};
			
			// aapt resource value: 0
			public static int AppBarLayout_Layout_layout_scrollFlags = 0;
			
			// aapt resource value: 1
			public static int AppBarLayout_Layout_layout_scrollInterpolator = 1;
			
			// aapt resource value: { 0x01010119,0x7F0100F7,0x7F0100F8,0x7F0100F9 }
			public static int[] AppCompatImageView = new int[] {
					0x01010119,
					0x7f0100f7,
					0x7f0100f8,
					0x7f0100f9};
			
			// aapt resource value: 0
			public static int AppCompatImageView_android_src = 0;
			
			// aapt resource value: 1
			public static int AppCompatImageView_srcCompat = 1;
			
			// aapt resource value: 2
			public static int AppCompatImageView_tint = 2;
			
			// aapt resource value: 3
			public static int AppCompatImageView_tintMode = 3;
			
			// aapt resource value: { 0x01010142,0x7F0100FA,0x7F0100FB,0x7F0100FC }
			public static int[] AppCompatSeekBar = new int[] {
					0x01010142,
					0x7f0100fa,
					0x7f0100fb,
					0x7f0100fc};
			
			// aapt resource value: 0
			public static int AppCompatSeekBar_android_thumb = 0;
			
			// aapt resource value: 1
			public static int AppCompatSeekBar_tickMark = 1;
			
			// aapt resource value: 2
			public static int AppCompatSeekBar_tickMarkTint = 2;
			
			// aapt resource value: 3
			public static int AppCompatSeekBar_tickMarkTintMode = 3;
			
			// aapt resource value: { 0x01010034,0x0101016D,0x0101016E,0x0101016F,0x01010170,0x01010392,0x01010393 }
			public static int[] AppCompatTextHelper = new int[] {
					0x01010034,
					0x0101016d,
					0x0101016e,
					0x0101016f,
					0x01010170,
					0x01010392,
					0x01010393};
			
			// aapt resource value: 2
			public static int AppCompatTextHelper_android_drawableBottom = 2;
			
			// aapt resource value: 6
			public static int AppCompatTextHelper_android_drawableEnd = 6;
			
			// aapt resource value: 3
			public static int AppCompatTextHelper_android_drawableLeft = 3;
			
			// aapt resource value: 4
			public static int AppCompatTextHelper_android_drawableRight = 4;
			
			// aapt resource value: 5
			public static int AppCompatTextHelper_android_drawableStart = 5;
			
			// aapt resource value: 1
			public static int AppCompatTextHelper_android_drawableTop = 1;
			
			// aapt resource value: 0
			public static int AppCompatTextHelper_android_textAppearance = 0;
			
			// aapt resource value: { 0x01010034,0x7F0100FD,0x7F0100FE,0x7F0100FF,0x7F010100,0x7F010101,0x7F010102,0x7F010103,0x7F010104,0x7F010105,0x7F010106 }
			public static int[] AppCompatTextView = new int[] {
					0x01010034,
					0x7f0100fd,
					0x7f0100fe,
					0x7f0100ff,
					0x7f010100,
					0x7f010101,
					0x7f010102,
					0x7f010103,
					0x7f010104,
					0x7f010105,
					0x7f010106};
			
			// aapt resource value: 0
			public static int AppCompatTextView_android_textAppearance = 0;
			
			// aapt resource value: 6
			public static int AppCompatTextView_autoSizeMaxTextSize = 6;
			
			// aapt resource value: 5
			public static int AppCompatTextView_autoSizeMinTextSize = 5;
			
			// aapt resource value: 4
			public static int AppCompatTextView_autoSizePresetSizes = 4;
			
			// aapt resource value: 3
			public static int AppCompatTextView_autoSizeStepGranularity = 3;
			
			// aapt resource value: 2
			public static int AppCompatTextView_autoSizeTextType = 2;
			
			// aapt resource value: 9
			public static int AppCompatTextView_firstBaselineToTopHeight = 9;
			
			// aapt resource value: 7
			public static int AppCompatTextView_fontFamily = 7;
			
			// aapt resource value: 10
			public static int AppCompatTextView_lastBaselineToBottomHeight = 10;
			
			// aapt resource value: 8
			public static int AppCompatTextView_lineHeight = 8;
			
			// aapt resource value: 1
			public static int AppCompatTextView_textAllCaps = 1;
			
			// aapt resource value: { 0x01010057,0x010100AE,0x7F010107 ... 0x7F01017D }
			public static int[] AppCompatTheme = new int[] {
					0x01010057,
					0x010100ae,
					0x7f010107,
					0x7f010108,
					0x7f010109,
					0x7f01010a,
					0x7f01010b,
					0x7f01010c,
					0x7f01010d,
					0x7f01010e,
					0x7f01010f,
					0x7f010110,
					0x7f010111,
					0x7f010112,
					0x7f010113,
					0x7f010114,
					0x7f010115,
					0x7f010116,
					0x7f010117,
					0x7f010118,
					0x7f010119,
					0x7f01011a,
					0x7f01011b,
					0x7f01011c,
					0x7f01011d,
					0x7f01011e,
					0x7f01011f,
					0x7f010120,
					0x7f010121,
					0x7f010122,
					0x7f010123,
					0x7f010124,
					0x7f010125,
					0x7f010126,
					0x7f010127,
					0x7f010128,
					0x7f010129,
					0x7f01012a,
					0x7f01012b,
					0x7f01012c,
					0x7f01012d,
					0x7f01012e,
					0x7f01012f,
					0x7f010130,
					0x7f010131,
					0x7f010132,
					0x7f010133,
					0x7f010134,
					0x7f010135,
					0x7f010136,
					0x7f010137,
					0x7f010138,
					0x7f010139,
					0x7f01013a,
					0x7f01013b,
					0x7f01013c,
					0x7f01013d,
					0x7f01013e,
					0x7f01013f,
					0x7f010140,
					0x7f010141,
					0x7f010142,
					0x7f010143,
					0x7f010144,
					0x7f010145,
					0x7f010146,
					0x7f010147,
					0x7f010148,
					0x7f010149,
					0x7f01014a,
					0x7f01014b,
					0x7f01014c,
					0x7f01014d,
					0x7f01014e,
					0x7f01014f,
					0x7f010150,
					0x7f010151,
					0x7f010152,
					0x7f010153,
					0x7f010154,
					0x7f010155,
					0x7f010156,
					0x7f010157,
					0x7f010158,
					0x7f010159,
					0x7f01015a,
					0x7f01015b,
					0x7f01015c,
					0x7f01015d,
					0x7f01015e,
					0x7f01015f,
					0x7f010160,
					0x7f010161,
					0x7f010162,
					0x7f010163,
					0x7f010164,
					0x7f010165,
					0x7f010166,
					0x7f010167,
					0x7f010168,
					0x7f010169,
					0x7f01016a,
					0x7f01016b,
					0x7f01016c,
					0x7f01016d,
					0x7f01016e,
					0x7f01016f,
					0x7f010170,
					0x7f010171,
					0x7f010172,
					0x7f010173,
					0x7f010174,
					0x7f010175,
					0x7f010176,
					0x7f010177,
					0x7f010178,
					0x7f010179,
					0x7f01017a,
					0x7f01017b,
					0x7f01017c,
					0x7f01017d};
			
			// aapt resource value: 23
			public static int AppCompatTheme_actionBarDivider = 23;
			
			// aapt resource value: 24
			public static int AppCompatTheme_actionBarItemBackground = 24;
			
			// aapt resource value: 17
			public static int AppCompatTheme_actionBarPopupTheme = 17;
			
			// aapt resource value: 22
			public static int AppCompatTheme_actionBarSize = 22;
			
			// aapt resource value: 19
			public static int AppCompatTheme_actionBarSplitStyle = 19;
			
			// aapt resource value: 18
			public static int AppCompatTheme_actionBarStyle = 18;
			
			// aapt resource value: 13
			public static int AppCompatTheme_actionBarTabBarStyle = 13;
			
			// aapt resource value: 12
			public static int AppCompatTheme_actionBarTabStyle = 12;
			
			// aapt resource value: 14
			public static int AppCompatTheme_actionBarTabTextStyle = 14;
			
			// aapt resource value: 20
			public static int AppCompatTheme_actionBarTheme = 20;
			
			// aapt resource value: 21
			public static int AppCompatTheme_actionBarWidgetTheme = 21;
			
			// aapt resource value: 51
			public static int AppCompatTheme_actionButtonStyle = 51;
			
			// aapt resource value: 47
			public static int AppCompatTheme_actionDropDownStyle = 47;
			
			// aapt resource value: 25
			public static int AppCompatTheme_actionMenuTextAppearance = 25;
			
			// aapt resource value: 26
			public static int AppCompatTheme_actionMenuTextColor = 26;
			
			// aapt resource value: 29
			public static int AppCompatTheme_actionModeBackground = 29;
			
			// aapt resource value: 28
			public static int AppCompatTheme_actionModeCloseButtonStyle = 28;
			
			// aapt resource value: 31
			public static int AppCompatTheme_actionModeCloseDrawable = 31;
			
			// aapt resource value: 33
			public static int AppCompatTheme_actionModeCopyDrawable = 33;
			
			// aapt resource value: 32
			public static int AppCompatTheme_actionModeCutDrawable = 32;
			
			// aapt resource value: 37
			public static int AppCompatTheme_actionModeFindDrawable = 37;
			
			// aapt resource value: 34
			public static int AppCompatTheme_actionModePasteDrawable = 34;
			
			// aapt resource value: 39
			public static int AppCompatTheme_actionModePopupWindowStyle = 39;
			
			// aapt resource value: 35
			public static int AppCompatTheme_actionModeSelectAllDrawable = 35;
			
			// aapt resource value: 36
			public static int AppCompatTheme_actionModeShareDrawable = 36;
			
			// aapt resource value: 30
			public static int AppCompatTheme_actionModeSplitBackground = 30;
			
			// aapt resource value: 27
			public static int AppCompatTheme_actionModeStyle = 27;
			
			// aapt resource value: 38
			public static int AppCompatTheme_actionModeWebSearchDrawable = 38;
			
			// aapt resource value: 15
			public static int AppCompatTheme_actionOverflowButtonStyle = 15;
			
			// aapt resource value: 16
			public static int AppCompatTheme_actionOverflowMenuStyle = 16;
			
			// aapt resource value: 59
			public static int AppCompatTheme_activityChooserViewStyle = 59;
			
			// aapt resource value: 96
			public static int AppCompatTheme_alertDialogButtonGroupStyle = 96;
			
			// aapt resource value: 97
			public static int AppCompatTheme_alertDialogCenterButtons = 97;
			
			// aapt resource value: 95
			public static int AppCompatTheme_alertDialogStyle = 95;
			
			// aapt resource value: 98
			public static int AppCompatTheme_alertDialogTheme = 98;
			
			// aapt resource value: 1
			public static int AppCompatTheme_android_windowAnimationStyle = 1;
			
			// aapt resource value: 0
			public static int AppCompatTheme_android_windowIsFloating = 0;
			
			// aapt resource value: 103
			public static int AppCompatTheme_autoCompleteTextViewStyle = 103;
			
			// aapt resource value: 56
			public static int AppCompatTheme_borderlessButtonStyle = 56;
			
			// aapt resource value: 53
			public static int AppCompatTheme_buttonBarButtonStyle = 53;
			
			// aapt resource value: 101
			public static int AppCompatTheme_buttonBarNegativeButtonStyle = 101;
			
			// aapt resource value: 102
			public static int AppCompatTheme_buttonBarNeutralButtonStyle = 102;
			
			// aapt resource value: 100
			public static int AppCompatTheme_buttonBarPositiveButtonStyle = 100;
			
			// aapt resource value: 52
			public static int AppCompatTheme_buttonBarStyle = 52;
			
			// aapt resource value: 104
			public static int AppCompatTheme_buttonStyle = 104;
			
			// aapt resource value: 105
			public static int AppCompatTheme_buttonStyleSmall = 105;
			
			// aapt resource value: 106
			public static int AppCompatTheme_checkboxStyle = 106;
			
			// aapt resource value: 107
			public static int AppCompatTheme_checkedTextViewStyle = 107;
			
			// aapt resource value: 87
			public static int AppCompatTheme_colorAccent = 87;
			
			// aapt resource value: 94
			public static int AppCompatTheme_colorBackgroundFloating = 94;
			
			// aapt resource value: 91
			public static int AppCompatTheme_colorButtonNormal = 91;
			
			// aapt resource value: 89
			public static int AppCompatTheme_colorControlActivated = 89;
			
			// aapt resource value: 90
			public static int AppCompatTheme_colorControlHighlight = 90;
			
			// aapt resource value: 88
			public static int AppCompatTheme_colorControlNormal = 88;
			
			// aapt resource value: 119
			public static int AppCompatTheme_colorError = 119;
			
			// aapt resource value: 85
			public static int AppCompatTheme_colorPrimary = 85;
			
			// aapt resource value: 86
			public static int AppCompatTheme_colorPrimaryDark = 86;
			
			// aapt resource value: 92
			public static int AppCompatTheme_colorSwitchThumbNormal = 92;
			
			// aapt resource value: 93
			public static int AppCompatTheme_controlBackground = 93;
			
			// aapt resource value: 46
			public static int AppCompatTheme_dialogCornerRadius = 46;
			
			// aapt resource value: 44
			public static int AppCompatTheme_dialogPreferredPadding = 44;
			
			// aapt resource value: 43
			public static int AppCompatTheme_dialogTheme = 43;
			
			// aapt resource value: 58
			public static int AppCompatTheme_dividerHorizontal = 58;
			
			// aapt resource value: 57
			public static int AppCompatTheme_dividerVertical = 57;
			
			// aapt resource value: 76
			public static int AppCompatTheme_dropDownListViewStyle = 76;
			
			// aapt resource value: 48
			public static int AppCompatTheme_dropdownListPreferredItemHeight = 48;
			
			// aapt resource value: 65
			public static int AppCompatTheme_editTextBackground = 65;
			
			// aapt resource value: 64
			public static int AppCompatTheme_editTextColor = 64;
			
			// aapt resource value: 108
			public static int AppCompatTheme_editTextStyle = 108;
			
			// aapt resource value: 50
			public static int AppCompatTheme_homeAsUpIndicator = 50;
			
			// aapt resource value: 66
			public static int AppCompatTheme_imageButtonStyle = 66;
			
			// aapt resource value: 84
			public static int AppCompatTheme_listChoiceBackgroundIndicator = 84;
			
			// aapt resource value: 45
			public static int AppCompatTheme_listDividerAlertDialog = 45;
			
			// aapt resource value: 116
			public static int AppCompatTheme_listMenuViewStyle = 116;
			
			// aapt resource value: 77
			public static int AppCompatTheme_listPopupWindowStyle = 77;
			
			// aapt resource value: 71
			public static int AppCompatTheme_listPreferredItemHeight = 71;
			
			// aapt resource value: 73
			public static int AppCompatTheme_listPreferredItemHeightLarge = 73;
			
			// aapt resource value: 72
			public static int AppCompatTheme_listPreferredItemHeightSmall = 72;
			
			// aapt resource value: 74
			public static int AppCompatTheme_listPreferredItemPaddingLeft = 74;
			
			// aapt resource value: 75
			public static int AppCompatTheme_listPreferredItemPaddingRight = 75;
			
			// aapt resource value: 81
			public static int AppCompatTheme_panelBackground = 81;
			
			// aapt resource value: 83
			public static int AppCompatTheme_panelMenuListTheme = 83;
			
			// aapt resource value: 82
			public static int AppCompatTheme_panelMenuListWidth = 82;
			
			// aapt resource value: 62
			public static int AppCompatTheme_popupMenuStyle = 62;
			
			// aapt resource value: 63
			public static int AppCompatTheme_popupWindowStyle = 63;
			
			// aapt resource value: 109
			public static int AppCompatTheme_radioButtonStyle = 109;
			
			// aapt resource value: 110
			public static int AppCompatTheme_ratingBarStyle = 110;
			
			// aapt resource value: 111
			public static int AppCompatTheme_ratingBarStyleIndicator = 111;
			
			// aapt resource value: 112
			public static int AppCompatTheme_ratingBarStyleSmall = 112;
			
			// aapt resource value: 70
			public static int AppCompatTheme_searchViewStyle = 70;
			
			// aapt resource value: 113
			public static int AppCompatTheme_seekBarStyle = 113;
			
			// aapt resource value: 54
			public static int AppCompatTheme_selectableItemBackground = 54;
			
			// aapt resource value: 55
			public static int AppCompatTheme_selectableItemBackgroundBorderless = 55;
			
			// aapt resource value: 49
			public static int AppCompatTheme_spinnerDropDownItemStyle = 49;
			
			// aapt resource value: 114
			public static int AppCompatTheme_spinnerStyle = 114;
			
			// aapt resource value: 115
			public static int AppCompatTheme_switchStyle = 115;
			
			// aapt resource value: 40
			public static int AppCompatTheme_textAppearanceLargePopupMenu = 40;
			
			// aapt resource value: 78
			public static int AppCompatTheme_textAppearanceListItem = 78;
			
			// aapt resource value: 79
			public static int AppCompatTheme_textAppearanceListItemSecondary = 79;
			
			// aapt resource value: 80
			public static int AppCompatTheme_textAppearanceListItemSmall = 80;
			
			// aapt resource value: 42
			public static int AppCompatTheme_textAppearancePopupMenuHeader = 42;
			
			// aapt resource value: 68
			public static int AppCompatTheme_textAppearanceSearchResultSubtitle = 68;
			
			// aapt resource value: 67
			public static int AppCompatTheme_textAppearanceSearchResultTitle = 67;
			
			// aapt resource value: 41
			public static int AppCompatTheme_textAppearanceSmallPopupMenu = 41;
			
			// aapt resource value: 99
			public static int AppCompatTheme_textColorAlertDialogListItem = 99;
			
			// aapt resource value: 69
			public static int AppCompatTheme_textColorSearchUrl = 69;
			
			// aapt resource value: 61
			public static int AppCompatTheme_toolbarNavigationButtonStyle = 61;
			
			// aapt resource value: 60
			public static int AppCompatTheme_toolbarStyle = 60;
			
			// aapt resource value: 118
			public static int AppCompatTheme_tooltipForegroundColor = 118;
			
			// aapt resource value: 117
			public static int AppCompatTheme_tooltipFrameBackground = 117;
			
			// aapt resource value: 120
			public static int AppCompatTheme_viewInflaterClass = 120;
			
			// aapt resource value: 2
			public static int AppCompatTheme_windowActionBar = 2;
			
			// aapt resource value: 4
			public static int AppCompatTheme_windowActionBarOverlay = 4;
			
			// aapt resource value: 5
			public static int AppCompatTheme_windowActionModeOverlay = 5;
			
			// aapt resource value: 9
			public static int AppCompatTheme_windowFixedHeightMajor = 9;
			
			// aapt resource value: 7
			public static int AppCompatTheme_windowFixedHeightMinor = 7;
			
			// aapt resource value: 6
			public static int AppCompatTheme_windowFixedWidthMajor = 6;
			
			// aapt resource value: 8
			public static int AppCompatTheme_windowFixedWidthMinor = 8;
			
			// aapt resource value: 10
			public static int AppCompatTheme_windowMinWidthMajor = 10;
			
			// aapt resource value: 11
			public static int AppCompatTheme_windowMinWidthMinor = 11;
			
			// aapt resource value: 3
			public static int AppCompatTheme_windowNoTitle = 3;
			
			// aapt resource value: { 0x7F010035,0x7F010036,0x7F010037,0x7F010038,0x7F010039,0x7F0101C6 }
			public static int[] BottomAppBar = new int[] {
					0x7f010035,
					0x7f010036,
					0x7f010037,
					0x7f010038,
					0x7f010039,
					0x7f0101c6};
			
			// aapt resource value: 5
			public static int BottomAppBar_backgroundTint = 5;
			
			// aapt resource value: 0
			public static int BottomAppBar_fabAlignmentMode = 0;
			
			// aapt resource value: 1
			public static int BottomAppBar_fabCradleMargin = 1;
			
			// aapt resource value: 2
			public static int BottomAppBar_fabCradleRoundedCornerRadius = 2;
			
			// aapt resource value: 3
			public static int BottomAppBar_fabCradleVerticalOffset = 3;
			
			// aapt resource value: 4
			public static int BottomAppBar_hideOnScroll = 4;
			
			// aapt resource value: { 0x7F01003A,0x7F01003B,0x7F01003C,0x7F01003D,0x7F01003E,0x7F010085,0x7F010086,0x7F010087,0x7F010088,0x7F0100EB }
			public static int[] BottomNavigationView = new int[] {
					0x7f01003a,
					0x7f01003b,
					0x7f01003c,
					0x7f01003d,
					0x7f01003e,
					0x7f010085,
					0x7f010086,
					0x7f010087,
					0x7f010088,
					0x7f0100eb};
			
			// aapt resource value: 9
			public static int BottomNavigationView_elevation = 9;
			
			// aapt resource value: 8
			public static int BottomNavigationView_itemBackground = 8;
			
			// aapt resource value: 4
			public static int BottomNavigationView_itemHorizontalTranslationEnabled = 4;
			
			// aapt resource value: 1
			public static int BottomNavigationView_itemIconSize = 1;
			
			// aapt resource value: 6
			public static int BottomNavigationView_itemIconTint = 6;
			
			// aapt resource value: 3
			public static int BottomNavigationView_itemTextAppearanceActive = 3;
			
			// aapt resource value: 2
			public static int BottomNavigationView_itemTextAppearanceInactive = 2;
			
			// aapt resource value: 7
			public static int BottomNavigationView_itemTextColor = 7;
			
			// aapt resource value: 0
			public static int BottomNavigationView_labelVisibilityMode = 0;
			
			// aapt resource value: 5
			public static int BottomNavigationView_menu = 5;
			
			// aapt resource value: { 0x7F01003F,0x7F010040,0x7F010041,0x7F010042 }
			public static int[] BottomSheetBehavior_Layout = new int[] {
					0x7f01003f,
					0x7f010040,
					0x7f010041,
					0x7f010042};
			
			// aapt resource value: 3
			public static int BottomSheetBehavior_Layout_behavior_fitToContents = 3;
			
			// aapt resource value: 1
			public static int BottomSheetBehavior_Layout_behavior_hideable = 1;
			
			// aapt resource value: 0
			public static int BottomSheetBehavior_Layout_behavior_peekHeight = 0;
			
			// aapt resource value: 2
			public static int BottomSheetBehavior_Layout_behavior_skipCollapsed = 2;
			
			// aapt resource value: { 0x7F01017E }
			public static int[] ButtonBarLayout = new int[] {
					0x7f01017e};
			
			// aapt resource value: 0
			public static int ButtonBarLayout_allowStacking = 0;
			
			// aapt resource value: { 0x0101013F,0x01010140,0x7F010001,0x7F010002,0x7F010003,0x7F010004,0x7F010005,0x7F010006,0x7F010007,0x7F010008,0x7F010009,0x7F01000A,0x7F01000B }
			public static int[] CardView = new int[] {
					0x0101013f,
					0x01010140,
					0x7f010001,
					0x7f010002,
					0x7f010003,
					0x7f010004,
					0x7f010005,
					0x7f010006,
					0x7f010007,
					0x7f010008,
					0x7f010009,
					0x7f01000a,
					0x7f01000b};
			
			// aapt resource value: 1
			public static int CardView_android_minHeight = 1;
			
			// aapt resource value: 0
			public static int CardView_android_minWidth = 0;
			
			// aapt resource value: 2
			public static int CardView_cardBackgroundColor = 2;
			
			// aapt resource value: 3
			public static int CardView_cardCornerRadius = 3;
			
			// aapt resource value: 4
			public static int CardView_cardElevation = 4;
			
			// aapt resource value: 5
			public static int CardView_cardMaxElevation = 5;
			
			// aapt resource value: 7
			public static int CardView_cardPreventCornerOverlap = 7;
			
			// aapt resource value: 6
			public static int CardView_cardUseCompatPadding = 6;
			
			// aapt resource value: 8
			public static int CardView_contentPadding = 8;
			
			// aapt resource value: 12
			public static int CardView_contentPaddingBottom = 12;
			
			// aapt resource value: 9
			public static int CardView_contentPaddingLeft = 9;
			
			// aapt resource value: 10
			public static int CardView_contentPaddingRight = 10;
			
			// aapt resource value: 11
			public static int CardView_contentPaddingTop = 11;
			
			// aapt resource value: { 0x01010034,0x010100AB,0x0101011F,0x0101014F,0x010101E5,0x7F010015,0x7F010019,0x7F01001B,0x7F010043 ... 0x7F01005C }
			public static int[] Chip = new int[] {
					0x01010034,
					0x010100ab,
					0x0101011f,
					0x0101014f,
					0x010101e5,
					0x7f010015,
					0x7f010019,
					0x7f01001b,
					0x7f010043,
					0x7f010044,
					0x7f010045,
					0x7f010046,
					0x7f010047,
					0x7f010048,
					0x7f010049,
					0x7f01004a,
					0x7f01004b,
					0x7f01004c,
					0x7f01004d,
					0x7f01004e,
					0x7f01004f,
					0x7f010050,
					0x7f010051,
					0x7f010052,
					0x7f010053,
					0x7f010054,
					0x7f010055,
					0x7f010056,
					0x7f010057,
					0x7f010058,
					0x7f010059,
					0x7f01005a,
					0x7f01005b,
					0x7f01005c};
			
			// aapt resource value: 4
			public static int Chip_android_checkable = 4;
			
			// aapt resource value: 1
			public static int Chip_android_ellipsize = 1;
			
			// aapt resource value: 2
			public static int Chip_android_maxWidth = 2;
			
			// aapt resource value: 3
			public static int Chip_android_text = 3;
			
			// aapt resource value: 0
			public static int Chip_android_textAppearance = 0;
			
			// aapt resource value: 25
			public static int Chip_checkedIcon = 25;
			
			// aapt resource value: 24
			public static int Chip_checkedIconEnabled = 24;
			
			// aapt resource value: 23
			public static int Chip_checkedIconVisible = 23;
			
			// aapt resource value: 8
			public static int Chip_chipBackgroundColor = 8;
			
			// aapt resource value: 10
			public static int Chip_chipCornerRadius = 10;
			
			// aapt resource value: 33
			public static int Chip_chipEndPadding = 33;
			
			// aapt resource value: 15
			public static int Chip_chipIcon = 15;
			
			// aapt resource value: 14
			public static int Chip_chipIconEnabled = 14;
			
			// aapt resource value: 17
			public static int Chip_chipIconSize = 17;
			
			// aapt resource value: 16
			public static int Chip_chipIconTint = 16;
			
			// aapt resource value: 13
			public static int Chip_chipIconVisible = 13;
			
			// aapt resource value: 9
			public static int Chip_chipMinHeight = 9;
			
			// aapt resource value: 26
			public static int Chip_chipStartPadding = 26;
			
			// aapt resource value: 11
			public static int Chip_chipStrokeColor = 11;
			
			// aapt resource value: 12
			public static int Chip_chipStrokeWidth = 12;
			
			// aapt resource value: 20
			public static int Chip_closeIcon = 20;
			
			// aapt resource value: 19
			public static int Chip_closeIconEnabled = 19;
			
			// aapt resource value: 32
			public static int Chip_closeIconEndPadding = 32;
			
			// aapt resource value: 22
			public static int Chip_closeIconSize = 22;
			
			// aapt resource value: 31
			public static int Chip_closeIconStartPadding = 31;
			
			// aapt resource value: 21
			public static int Chip_closeIconTint = 21;
			
			// aapt resource value: 18
			public static int Chip_closeIconVisible = 18;
			
			// aapt resource value: 5
			public static int Chip_hideMotionSpec = 5;
			
			// aapt resource value: 28
			public static int Chip_iconEndPadding = 28;
			
			// aapt resource value: 27
			public static int Chip_iconStartPadding = 27;
			
			// aapt resource value: 6
			public static int Chip_rippleColor = 6;
			
			// aapt resource value: 7
			public static int Chip_showMotionSpec = 7;
			
			// aapt resource value: 30
			public static int Chip_textEndPadding = 30;
			
			// aapt resource value: 29
			public static int Chip_textStartPadding = 29;
			
			// aapt resource value: { 0x7F01005D,0x7F01005E,0x7F01005F,0x7F010060,0x7F010061,0x7F010062 }
			public static int[] ChipGroup = new int[] {
					0x7f01005d,
					0x7f01005e,
					0x7f01005f,
					0x7f010060,
					0x7f010061,
					0x7f010062};
			
			// aapt resource value: 5
			public static int ChipGroup_checkedChip = 5;
			
			// aapt resource value: 0
			public static int ChipGroup_chipSpacing = 0;
			
			// aapt resource value: 1
			public static int ChipGroup_chipSpacingHorizontal = 1;
			
			// aapt resource value: 2
			public static int ChipGroup_chipSpacingVertical = 2;
			
			// aapt resource value: 3
			public static int ChipGroup_singleLine = 3;
			
			// aapt resource value: 4
			public static int ChipGroup_singleSelection = 4;
			
			// aapt resource value: { 0x7F010063,0x7F010064,0x7F010065,0x7F010066,0x7F010067,0x7F010068,0x7F010069,0x7F01006A,0x7F01006B,0x7F01006C,0x7F01006D,0x7F01006E,0x7F01006F,0x7F010070,0x7F010071,0x7F0100D3 }
			public static int[] CollapsingToolbarLayout = new int[] {
					0x7f010063,
					0x7f010064,
					0x7f010065,
					0x7f010066,
					0x7f010067,
					0x7f010068,
					0x7f010069,
					0x7f01006a,
					0x7f01006b,
					0x7f01006c,
					0x7f01006d,
					0x7f01006e,
					0x7f01006f,
					0x7f010070,
					0x7f010071,
					0x7f0100d3};
			
			// aapt resource value: 12
			public static int CollapsingToolbarLayout_collapsedTitleGravity = 12;
			
			// aapt resource value: 6
			public static int CollapsingToolbarLayout_collapsedTitleTextAppearance = 6;
			
			// aapt resource value: 7
			public static int CollapsingToolbarLayout_contentScrim = 7;
			
			// aapt resource value: 13
			public static int CollapsingToolbarLayout_expandedTitleGravity = 13;
			
			// aapt resource value: 0
			public static int CollapsingToolbarLayout_expandedTitleMargin = 0;
			
			// aapt resource value: 4
			public static int CollapsingToolbarLayout_expandedTitleMarginBottom = 4;
			
			// aapt resource value: 3
			public static int CollapsingToolbarLayout_expandedTitleMarginEnd = 3;
			
			// aapt resource value: 1
			public static int CollapsingToolbarLayout_expandedTitleMarginStart = 1;
			
			// aapt resource value: 2
			public static int CollapsingToolbarLayout_expandedTitleMarginTop = 2;
			
			// aapt resource value: 5
			public static int CollapsingToolbarLayout_expandedTitleTextAppearance = 5;
			
			// aapt resource value: 11
			public static int CollapsingToolbarLayout_scrimAnimationDuration = 11;
			
			// aapt resource value: 10
			public static int CollapsingToolbarLayout_scrimVisibleHeightTrigger = 10;
			
			// aapt resource value: 8
			public static int CollapsingToolbarLayout_statusBarScrim = 8;
			
			// aapt resource value: 15
			public static int CollapsingToolbarLayout_title = 15;
			
			// aapt resource value: 14
			public static int CollapsingToolbarLayout_titleEnabled = 14;
			
			// aapt resource value: 9
			public static int CollapsingToolbarLayout_toolbarId = 9;
			
			// aapt resource value: { 0x7F010072,0x7F010073 }
			public static int[] CollapsingToolbarLayout_Layout = new int[] {
					0x7f010072,
					0x7f010073};
			
			// aapt resource value: 0
			public static int CollapsingToolbarLayout_Layout_layout_collapseMode = 0;
			
			// aapt resource value: 1
			public static int CollapsingToolbarLayout_Layout_layout_collapseParallaxMultiplier = 1;
			
			// aapt resource value: { 0x010101A5,0x0101031F,0x7F0101D1 }
			public static int[] ColorStateListItem = new int[] {
					0x010101a5,
					0x0101031f,
					0x7f0101d1};
			
			// aapt resource value: 2
			public static int ColorStateListItem_alpha = 2;
			
			// aapt resource value: 1
			public static int ColorStateListItem_android_alpha = 1;
			
			// aapt resource value: 0
			public static int ColorStateListItem_android_color = 0;
			
			// aapt resource value: { 0x01010107,0x7F01017F,0x7F010180 }
			public static int[] CompoundButton = new int[] {
					0x01010107,
					0x7f01017f,
					0x7f010180};
			
			// aapt resource value: 0
			public static int CompoundButton_android_button = 0;
			
			// aapt resource value: 1
			public static int CompoundButton_buttonTint = 1;
			
			// aapt resource value: 2
			public static int CompoundButton_buttonTintMode = 2;
			
			// aapt resource value: { 0x7F0101C9,0x7F0101CA }
			public static int[] CoordinatorLayout = new int[] {
					0x7f0101c9,
					0x7f0101ca};
			
			// aapt resource value: 0
			public static int CoordinatorLayout_keylines = 0;
			
			// aapt resource value: 1
			public static int CoordinatorLayout_statusBarBackground = 1;
			
			// aapt resource value: { 0x010100B3,0x7F0101CB,0x7F0101CC,0x7F0101CD,0x7F0101CE,0x7F0101CF,0x7F0101D0 }
			public static int[] CoordinatorLayout_Layout = new int[] {
					0x010100b3,
					0x7f0101cb,
					0x7f0101cc,
					0x7f0101cd,
					0x7f0101ce,
					0x7f0101cf,
					0x7f0101d0};
			
			// aapt resource value: 0
			public static int CoordinatorLayout_Layout_android_layout_gravity = 0;
			
			// aapt resource value: 2
			public static int CoordinatorLayout_Layout_layout_anchor = 2;
			
			// aapt resource value: 4
			public static int CoordinatorLayout_Layout_layout_anchorGravity = 4;
			
			// aapt resource value: 1
			public static int CoordinatorLayout_Layout_layout_behavior = 1;
			
			// aapt resource value: 6
			public static int CoordinatorLayout_Layout_layout_dodgeInsetEdges = 6;
			
			// aapt resource value: 5
			public static int CoordinatorLayout_Layout_layout_insetEdge = 5;
			
			// aapt resource value: 3
			public static int CoordinatorLayout_Layout_layout_keyline = 3;
			
			// aapt resource value: { 0x7F01000E,0x7F01000F }
			public static int[] DesignTheme = new int[] {
					0x7f01000e,
					0x7f01000f};
			
			// aapt resource value: 0
			public static int DesignTheme_bottomSheetDialogTheme = 0;
			
			// aapt resource value: 1
			public static int DesignTheme_bottomSheetStyle = 1;
			
			// aapt resource value: { 0x7F010181,0x7F010182,0x7F010183,0x7F010184,0x7F010185,0x7F010186,0x7F010187,0x7F010188 }
			public static int[] DrawerArrowToggle = new int[] {
					0x7f010181,
					0x7f010182,
					0x7f010183,
					0x7f010184,
					0x7f010185,
					0x7f010186,
					0x7f010187,
					0x7f010188};
			
			// aapt resource value: 4
			public static int DrawerArrowToggle_arrowHeadLength = 4;
			
			// aapt resource value: 5
			public static int DrawerArrowToggle_arrowShaftLength = 5;
			
			// aapt resource value: 6
			public static int DrawerArrowToggle_barLength = 6;
			
			// aapt resource value: 0
			public static int DrawerArrowToggle_color = 0;
			
			// aapt resource value: 2
			public static int DrawerArrowToggle_drawableSize = 2;
			
			// aapt resource value: 3
			public static int DrawerArrowToggle_gapBetweenBars = 3;
			
			// aapt resource value: 1
			public static int DrawerArrowToggle_spinBars = 1;
			
			// aapt resource value: 7
			public static int DrawerArrowToggle_thickness = 7;
			
			// aapt resource value: { 0x7F010015,0x7F010019,0x7F01001B,0x7F010074,0x7F010075,0x7F010076,0x7F010077,0x7F010078,0x7F010079,0x7F01007A,0x7F0100EB,0x7F0101C6,0x7F0101C7 }
			public static int[] FloatingActionButton = new int[] {
					0x7f010015,
					0x7f010019,
					0x7f01001b,
					0x7f010074,
					0x7f010075,
					0x7f010076,
					0x7f010077,
					0x7f010078,
					0x7f010079,
					0x7f01007a,
					0x7f0100eb,
					0x7f0101c6,
					0x7f0101c7};
			
			// aapt resource value: 11
			public static int FloatingActionButton_backgroundTint = 11;
			
			// aapt resource value: 12
			public static int FloatingActionButton_backgroundTintMode = 12;
			
			// aapt resource value: 7
			public static int FloatingActionButton_borderWidth = 7;
			
			// aapt resource value: 10
			public static int FloatingActionButton_elevation = 10;
			
			// aapt resource value: 4
			public static int FloatingActionButton_fabCustomSize = 4;
			
			// aapt resource value: 3
			public static int FloatingActionButton_fabSize = 3;
			
			// aapt resource value: 0
			public static int FloatingActionButton_hideMotionSpec = 0;
			
			// aapt resource value: 5
			public static int FloatingActionButton_hoveredFocusedTranslationZ = 5;
			
			// aapt resource value: 9
			public static int FloatingActionButton_maxImageSize = 9;
			
			// aapt resource value: 6
			public static int FloatingActionButton_pressedTranslationZ = 6;
			
			// aapt resource value: 1
			public static int FloatingActionButton_rippleColor = 1;
			
			// aapt resource value: 2
			public static int FloatingActionButton_showMotionSpec = 2;
			
			// aapt resource value: 8
			public static int FloatingActionButton_useCompatPadding = 8;
			
			// aapt resource value: { 0x7F01007B }
			public static int[] FloatingActionButton_Behavior_Layout = new int[] {
					0x7f01007b};
			
			// aapt resource value: 0
			public static int FloatingActionButton_Behavior_Layout_behavior_autoHide = 0;
			
			// aapt resource value: { 0x7F01007C,0x7F01007D }
			public static int[] FlowLayout = new int[] {
					0x7f01007c,
					0x7f01007d};
			
			// aapt resource value: 0
			public static int FlowLayout_itemSpacing = 0;
			
			// aapt resource value: 1
			public static int FlowLayout_lineSpacing = 1;
			
			// aapt resource value: { 0x7F0101D2,0x7F0101D3,0x7F0101D4,0x7F0101D5,0x7F0101D6,0x7F0101D7 }
			public static int[] FontFamily = new int[] {
					0x7f0101d2,
					0x7f0101d3,
					0x7f0101d4,
					0x7f0101d5,
					0x7f0101d6,
					0x7f0101d7};
			
			// aapt resource value: 0
			public static int FontFamily_fontProviderAuthority = 0;
			
			// aapt resource value: 3
			public static int FontFamily_fontProviderCerts = 3;
			
			// aapt resource value: 4
			public static int FontFamily_fontProviderFetchStrategy = 4;
			
			// aapt resource value: 5
			public static int FontFamily_fontProviderFetchTimeout = 5;
			
			// aapt resource value: 1
			public static int FontFamily_fontProviderPackage = 1;
			
			// aapt resource value: 2
			public static int FontFamily_fontProviderQuery = 2;
			
			// aapt resource value: { 0x01010532,0x01010533,0x0101053F,0x0101056F,0x01010570,0x7F0101D8,0x7F0101D9,0x7F0101DA,0x7F0101DB,0x7F0101DC }
			public static int[] FontFamilyFont = new int[] {
					0x01010532,
					0x01010533,
					0x0101053f,
					0x0101056f,
					0x01010570,
					0x7f0101d8,
					0x7f0101d9,
					0x7f0101da,
					0x7f0101db,
					0x7f0101dc};
			
			// aapt resource value: 0
			public static int FontFamilyFont_android_font = 0;
			
			// aapt resource value: 2
			public static int FontFamilyFont_android_fontStyle = 2;
			
			// aapt resource value: 4
			public static int FontFamilyFont_android_fontVariationSettings = 4;
			
			// aapt resource value: 1
			public static int FontFamilyFont_android_fontWeight = 1;
			
			// aapt resource value: 3
			public static int FontFamilyFont_android_ttcIndex = 3;
			
			// aapt resource value: 6
			public static int FontFamilyFont_font = 6;
			
			// aapt resource value: 5
			public static int FontFamilyFont_fontStyle = 5;
			
			// aapt resource value: 8
			public static int FontFamilyFont_fontVariationSettings = 8;
			
			// aapt resource value: 7
			public static int FontFamilyFont_fontWeight = 7;
			
			// aapt resource value: 9
			public static int FontFamilyFont_ttcIndex = 9;
			
			// aapt resource value: { 0x01010109,0x01010200,0x7F01007E }
			public static int[] ForegroundLinearLayout = new int[] {
					0x01010109,
					0x01010200,
					0x7f01007e};
			
			// aapt resource value: 0
			public static int ForegroundLinearLayout_android_foreground = 0;
			
			// aapt resource value: 1
			public static int ForegroundLinearLayout_android_foregroundGravity = 1;
			
			// aapt resource value: 2
			public static int ForegroundLinearLayout_foregroundInsidePadding = 2;
			
			// aapt resource value: { 0x0101019D,0x0101019E,0x010101A1,0x010101A2,0x010101A3,0x010101A4,0x01010201,0x0101020B,0x01010510,0x01010511,0x01010512,0x01010513 }
			public static int[] GradientColor = new int[] {
					0x0101019d,
					0x0101019e,
					0x010101a1,
					0x010101a2,
					0x010101a3,
					0x010101a4,
					0x01010201,
					0x0101020b,
					0x01010510,
					0x01010511,
					0x01010512,
					0x01010513};
			
			// aapt resource value: 7
			public static int GradientColor_android_centerColor = 7;
			
			// aapt resource value: 3
			public static int GradientColor_android_centerX = 3;
			
			// aapt resource value: 4
			public static int GradientColor_android_centerY = 4;
			
			// aapt resource value: 1
			public static int GradientColor_android_endColor = 1;
			
			// aapt resource value: 10
			public static int GradientColor_android_endX = 10;
			
			// aapt resource value: 11
			public static int GradientColor_android_endY = 11;
			
			// aapt resource value: 5
			public static int GradientColor_android_gradientRadius = 5;
			
			// aapt resource value: 0
			public static int GradientColor_android_startColor = 0;
			
			// aapt resource value: 8
			public static int GradientColor_android_startX = 8;
			
			// aapt resource value: 9
			public static int GradientColor_android_startY = 9;
			
			// aapt resource value: 6
			public static int GradientColor_android_tileMode = 6;
			
			// aapt resource value: 2
			public static int GradientColor_android_type = 2;
			
			// aapt resource value: { 0x010101A5,0x01010514 }
			public static int[] GradientColorItem = new int[] {
					0x010101a5,
					0x01010514};
			
			// aapt resource value: 0
			public static int GradientColorItem_android_color = 0;
			
			// aapt resource value: 1
			public static int GradientColorItem_android_offset = 1;
			
			// aapt resource value: { 0x010100AF,0x010100C4,0x01010126,0x01010127,0x01010128,0x7F0100DA,0x7F010189,0x7F01018A,0x7F01018B }
			public static int[] LinearLayoutCompat = new int[] {
					0x010100af,
					0x010100c4,
					0x01010126,
					0x01010127,
					0x01010128,
					0x7f0100da,
					0x7f010189,
					0x7f01018a,
					0x7f01018b};
			
			// aapt resource value: 2
			public static int LinearLayoutCompat_android_baselineAligned = 2;
			
			// aapt resource value: 3
			public static int LinearLayoutCompat_android_baselineAlignedChildIndex = 3;
			
			// aapt resource value: 0
			public static int LinearLayoutCompat_android_gravity = 0;
			
			// aapt resource value: 1
			public static int LinearLayoutCompat_android_orientation = 1;
			
			// aapt resource value: 4
			public static int LinearLayoutCompat_android_weightSum = 4;
			
			// aapt resource value: 5
			public static int LinearLayoutCompat_divider = 5;
			
			// aapt resource value: 8
			public static int LinearLayoutCompat_dividerPadding = 8;
			
			// aapt resource value: 6
			public static int LinearLayoutCompat_measureWithLargestChild = 6;
			
			// aapt resource value: 7
			public static int LinearLayoutCompat_showDividers = 7;
			
			// aapt resource value: { 0x010100B3,0x010100F4,0x010100F5,0x01010181 }
			public static int[] LinearLayoutCompat_Layout = new int[] {
					0x010100b3,
					0x010100f4,
					0x010100f5,
					0x01010181};
			
			// aapt resource value: 0
			public static int LinearLayoutCompat_Layout_android_layout_gravity = 0;
			
			// aapt resource value: 2
			public static int LinearLayoutCompat_Layout_android_layout_height = 2;
			
			// aapt resource value: 3
			public static int LinearLayoutCompat_Layout_android_layout_weight = 3;
			
			// aapt resource value: 1
			public static int LinearLayoutCompat_Layout_android_layout_width = 1;
			
			// aapt resource value: { 0x010102AC,0x010102AD }
			public static int[] ListPopupWindow = new int[] {
					0x010102ac,
					0x010102ad};
			
			// aapt resource value: 0
			public static int ListPopupWindow_android_dropDownHorizontalOffset = 0;
			
			// aapt resource value: 1
			public static int ListPopupWindow_android_dropDownVerticalOffset = 1;
			
			// aapt resource value: { 0x010101B7,0x010101B8,0x010101B9,0x010101BA,0x7F010019,0x7F01001C,0x7F01001D,0x7F01007F,0x7F010080,0x7F010081,0x7F010082,0x7F010083,0x7F010084,0x7F010194,0x7F0101C6,0x7F0101C7 }
			public static int[] MaterialButton = new int[] {
					0x010101b7,
					0x010101b8,
					0x010101b9,
					0x010101ba,
					0x7f010019,
					0x7f01001c,
					0x7f01001d,
					0x7f01007f,
					0x7f010080,
					0x7f010081,
					0x7f010082,
					0x7f010083,
					0x7f010084,
					0x7f010194,
					0x7f0101c6,
					0x7f0101c7};
			
			// aapt resource value: 3
			public static int MaterialButton_android_insetBottom = 3;
			
			// aapt resource value: 0
			public static int MaterialButton_android_insetLeft = 0;
			
			// aapt resource value: 1
			public static int MaterialButton_android_insetRight = 1;
			
			// aapt resource value: 2
			public static int MaterialButton_android_insetTop = 2;
			
			// aapt resource value: 14
			public static int MaterialButton_backgroundTint = 14;
			
			// aapt resource value: 15
			public static int MaterialButton_backgroundTintMode = 15;
			
			// aapt resource value: 12
			public static int MaterialButton_cornerRadius = 12;
			
			// aapt resource value: 7
			public static int MaterialButton_icon = 7;
			
			// aapt resource value: 10
			public static int MaterialButton_iconGravity = 10;
			
			// aapt resource value: 9
			public static int MaterialButton_iconPadding = 9;
			
			// aapt resource value: 8
			public static int MaterialButton_iconSize = 8;
			
			// aapt resource value: 11
			public static int MaterialButton_iconTint = 11;
			
			// aapt resource value: 13
			public static int MaterialButton_iconTintMode = 13;
			
			// aapt resource value: 4
			public static int MaterialButton_rippleColor = 4;
			
			// aapt resource value: 5
			public static int MaterialButton_strokeColor = 5;
			
			// aapt resource value: 6
			public static int MaterialButton_strokeWidth = 6;
			
			// aapt resource value: { 0x7F01001C,0x7F01001D }
			public static int[] MaterialCardView = new int[] {
					0x7f01001c,
					0x7f01001d};
			
			// aapt resource value: 0
			public static int MaterialCardView_strokeColor = 0;
			
			// aapt resource value: 1
			public static int MaterialCardView_strokeWidth = 1;
			
			// aapt resource value: { 0x7F01000E,0x7F01000F,0x7F010010,0x7F010011,0x7F010012,0x7F010013,0x7F010014,0x7F010016,0x7F010017,0x7F010018,0x7F01001A,0x7F01001E ... 0x7F01002C,0x7F010090,0x7F01015A,0x7F01015B,0x7F01015C,0x7F010163,0x7F010171 }
			public static int[] MaterialComponentsTheme = new int[] {
					0x7f01000e,
					0x7f01000f,
					0x7f010010,
					0x7f010011,
					0x7f010012,
					0x7f010013,
					0x7f010014,
					0x7f010016,
					0x7f010017,
					0x7f010018,
					0x7f01001a,
					0x7f01001e,
					0x7f01001f,
					0x7f010020,
					0x7f010021,
					0x7f010022,
					0x7f010023,
					0x7f010024,
					0x7f010025,
					0x7f010026,
					0x7f010027,
					0x7f010028,
					0x7f010029,
					0x7f01002a,
					0x7f01002b,
					0x7f01002c,
					0x7f010090,
					0x7f01015a,
					0x7f01015b,
					0x7f01015c,
					0x7f010163,
					0x7f010171};
			
			// aapt resource value: 0
			public static int MaterialComponentsTheme_bottomSheetDialogTheme = 0;
			
			// aapt resource value: 1
			public static int MaterialComponentsTheme_bottomSheetStyle = 1;
			
			// aapt resource value: 2
			public static int MaterialComponentsTheme_chipGroupStyle = 2;
			
			// aapt resource value: 3
			public static int MaterialComponentsTheme_chipStandaloneStyle = 3;
			
			// aapt resource value: 4
			public static int MaterialComponentsTheme_chipStyle = 4;
			
			// aapt resource value: 29
			public static int MaterialComponentsTheme_colorAccent = 29;
			
			// aapt resource value: 30
			public static int MaterialComponentsTheme_colorBackgroundFloating = 30;
			
			// aapt resource value: 27
			public static int MaterialComponentsTheme_colorPrimary = 27;
			
			// aapt resource value: 28
			public static int MaterialComponentsTheme_colorPrimaryDark = 28;
			
			// aapt resource value: 5
			public static int MaterialComponentsTheme_colorSecondary = 5;
			
			// aapt resource value: 31
			public static int MaterialComponentsTheme_editTextStyle = 31;
			
			// aapt resource value: 6
			public static int MaterialComponentsTheme_floatingActionButtonStyle = 6;
			
			// aapt resource value: 7
			public static int MaterialComponentsTheme_materialButtonStyle = 7;
			
			// aapt resource value: 8
			public static int MaterialComponentsTheme_materialCardViewStyle = 8;
			
			// aapt resource value: 9
			public static int MaterialComponentsTheme_navigationViewStyle = 9;
			
			// aapt resource value: 10
			public static int MaterialComponentsTheme_scrimBackground = 10;
			
			// aapt resource value: 26
			public static int MaterialComponentsTheme_snackbarButtonStyle = 26;
			
			// aapt resource value: 11
			public static int MaterialComponentsTheme_tabStyle = 11;
			
			// aapt resource value: 12
			public static int MaterialComponentsTheme_textAppearanceBody1 = 12;
			
			// aapt resource value: 13
			public static int MaterialComponentsTheme_textAppearanceBody2 = 13;
			
			// aapt resource value: 14
			public static int MaterialComponentsTheme_textAppearanceButton = 14;
			
			// aapt resource value: 15
			public static int MaterialComponentsTheme_textAppearanceCaption = 15;
			
			// aapt resource value: 16
			public static int MaterialComponentsTheme_textAppearanceHeadline1 = 16;
			
			// aapt resource value: 17
			public static int MaterialComponentsTheme_textAppearanceHeadline2 = 17;
			
			// aapt resource value: 18
			public static int MaterialComponentsTheme_textAppearanceHeadline3 = 18;
			
			// aapt resource value: 19
			public static int MaterialComponentsTheme_textAppearanceHeadline4 = 19;
			
			// aapt resource value: 20
			public static int MaterialComponentsTheme_textAppearanceHeadline5 = 20;
			
			// aapt resource value: 21
			public static int MaterialComponentsTheme_textAppearanceHeadline6 = 21;
			
			// aapt resource value: 22
			public static int MaterialComponentsTheme_textAppearanceOverline = 22;
			
			// aapt resource value: 23
			public static int MaterialComponentsTheme_textAppearanceSubtitle1 = 23;
			
			// aapt resource value: 24
			public static int MaterialComponentsTheme_textAppearanceSubtitle2 = 24;
			
			// aapt resource value: 25
			public static int MaterialComponentsTheme_textInputStyle = 25;
			
			// aapt resource value: { 0x0101000E,0x010100D0,0x01010194,0x010101DE,0x010101DF,0x010101E0 }
			public static int[] MenuGroup = new int[] {
					0x0101000e,
					0x010100d0,
					0x01010194,
					0x010101de,
					0x010101df,
					0x010101e0};
			
			// aapt resource value: 5
			public static int MenuGroup_android_checkableBehavior = 5;
			
			// aapt resource value: 0
			public static int MenuGroup_android_enabled = 0;
			
			// aapt resource value: 1
			public static int MenuGroup_android_id = 1;
			
			// aapt resource value: 3
			public static int MenuGroup_android_menuCategory = 3;
			
			// aapt resource value: 4
			public static int MenuGroup_android_orderInCategory = 4;
			
			// aapt resource value: 2
			public static int MenuGroup_android_visible = 2;
			
			// aapt resource value: { 0x01010002,0x0101000E,0x010100D0,0x01010106,0x01010194,0x010101DE,0x010101DF,0x010101E1,0x010101E2,0x010101E3,0x010101E4,0x010101E5,0x0101026F,0x7F010083,0x7F01018C,0x7F01018D,0x7F01018E,0x7F01018F,0x7F010190,0x7F010191,0x7F010192,0x7F010193,0x7F010194 }
			public static int[] MenuItem = new int[] {
					0x01010002,
					0x0101000e,
					0x010100d0,
					0x01010106,
					0x01010194,
					0x010101de,
					0x010101df,
					0x010101e1,
					0x010101e2,
					0x010101e3,
					0x010101e4,
					0x010101e5,
					0x0101026f,
					0x7f010083,
					0x7f01018c,
					0x7f01018d,
					0x7f01018e,
					0x7f01018f,
					0x7f010190,
					0x7f010191,
					0x7f010192,
					0x7f010193,
					0x7f010194};
			
			// aapt resource value: 17
			public static int MenuItem_actionLayout = 17;
			
			// aapt resource value: 19
			public static int MenuItem_actionProviderClass = 19;
			
			// aapt resource value: 18
			public static int MenuItem_actionViewClass = 18;
			
			// aapt resource value: 14
			public static int MenuItem_alphabeticModifiers = 14;
			
			// aapt resource value: 9
			public static int MenuItem_android_alphabeticShortcut = 9;
			
			// aapt resource value: 11
			public static int MenuItem_android_checkable = 11;
			
			// aapt resource value: 3
			public static int MenuItem_android_checked = 3;
			
			// aapt resource value: 1
			public static int MenuItem_android_enabled = 1;
			
			// aapt resource value: 0
			public static int MenuItem_android_icon = 0;
			
			// aapt resource value: 2
			public static int MenuItem_android_id = 2;
			
			// aapt resource value: 5
			public static int MenuItem_android_menuCategory = 5;
			
			// aapt resource value: 10
			public static int MenuItem_android_numericShortcut = 10;
			
			// aapt resource value: 12
			public static int MenuItem_android_onClick = 12;
			
			// aapt resource value: 6
			public static int MenuItem_android_orderInCategory = 6;
			
			// aapt resource value: 7
			public static int MenuItem_android_title = 7;
			
			// aapt resource value: 8
			public static int MenuItem_android_titleCondensed = 8;
			
			// aapt resource value: 4
			public static int MenuItem_android_visible = 4;
			
			// aapt resource value: 20
			public static int MenuItem_contentDescription = 20;
			
			// aapt resource value: 13
			public static int MenuItem_iconTint = 13;
			
			// aapt resource value: 22
			public static int MenuItem_iconTintMode = 22;
			
			// aapt resource value: 15
			public static int MenuItem_numericModifiers = 15;
			
			// aapt resource value: 16
			public static int MenuItem_showAsAction = 16;
			
			// aapt resource value: 21
			public static int MenuItem_tooltipText = 21;
			
			// aapt resource value: { 0x010100AE,0x0101012C,0x0101012D,0x0101012E,0x0101012F,0x01010130,0x01010131,0x7F010195,0x7F010196 }
			public static int[] MenuView = new int[] {
					0x010100ae,
					0x0101012c,
					0x0101012d,
					0x0101012e,
					0x0101012f,
					0x01010130,
					0x01010131,
					0x7f010195,
					0x7f010196};
			
			// aapt resource value: 4
			public static int MenuView_android_headerBackground = 4;
			
			// aapt resource value: 2
			public static int MenuView_android_horizontalDivider = 2;
			
			// aapt resource value: 5
			public static int MenuView_android_itemBackground = 5;
			
			// aapt resource value: 6
			public static int MenuView_android_itemIconDisabledAlpha = 6;
			
			// aapt resource value: 1
			public static int MenuView_android_itemTextAppearance = 1;
			
			// aapt resource value: 3
			public static int MenuView_android_verticalDivider = 3;
			
			// aapt resource value: 0
			public static int MenuView_android_windowAnimationStyle = 0;
			
			// aapt resource value: 7
			public static int MenuView_preserveIconSpacing = 7;
			
			// aapt resource value: 8
			public static int MenuView_subMenuArrow = 8;
			
			// aapt resource value: { 0x010100D4,0x010100DD,0x0101011F,0x7F010085,0x7F010086,0x7F010087,0x7F010088,0x7F010089,0x7F01008A,0x7F01008B,0x7F01008C,0x7F0100EB }
			public static int[] NavigationView = new int[] {
					0x010100d4,
					0x010100dd,
					0x0101011f,
					0x7f010085,
					0x7f010086,
					0x7f010087,
					0x7f010088,
					0x7f010089,
					0x7f01008a,
					0x7f01008b,
					0x7f01008c,
					0x7f0100eb};
			
			// aapt resource value: 0
			public static int NavigationView_android_background = 0;
			
			// aapt resource value: 1
			public static int NavigationView_android_fitsSystemWindows = 1;
			
			// aapt resource value: 2
			public static int NavigationView_android_maxWidth = 2;
			
			// aapt resource value: 11
			public static int NavigationView_elevation = 11;
			
			// aapt resource value: 8
			public static int NavigationView_headerLayout = 8;
			
			// aapt resource value: 6
			public static int NavigationView_itemBackground = 6;
			
			// aapt resource value: 9
			public static int NavigationView_itemHorizontalPadding = 9;
			
			// aapt resource value: 10
			public static int NavigationView_itemIconPadding = 10;
			
			// aapt resource value: 4
			public static int NavigationView_itemIconTint = 4;
			
			// aapt resource value: 7
			public static int NavigationView_itemTextAppearance = 7;
			
			// aapt resource value: 5
			public static int NavigationView_itemTextColor = 5;
			
			// aapt resource value: 3
			public static int NavigationView_menu = 3;
			
			// aapt resource value: { 0x01010176,0x010102C9,0x7F010197 }
			public static int[] PopupWindow = new int[] {
					0x01010176,
					0x010102c9,
					0x7f010197};
			
			// aapt resource value: 1
			public static int PopupWindow_android_popupAnimationStyle = 1;
			
			// aapt resource value: 0
			public static int PopupWindow_android_popupBackground = 0;
			
			// aapt resource value: 2
			public static int PopupWindow_overlapAnchor = 2;
			
			// aapt resource value: { 0x7F010198 }
			public static int[] PopupWindowBackgroundState = new int[] {
					0x7f010198};
			
			// aapt resource value: 0
			public static int PopupWindowBackgroundState_state_above_anchor = 0;
			
			// aapt resource value: { 0x7F010199,0x7F01019A }
			public static int[] RecycleListView = new int[] {
					0x7f010199,
					0x7f01019a};
			
			// aapt resource value: 0
			public static int RecycleListView_paddingBottomNoButtons = 0;
			
			// aapt resource value: 1
			public static int RecycleListView_paddingTopNoTitle = 1;
			
			// aapt resource value: { 0x010100C4,0x010100F1,0x7F0100C7,0x7F0100C8,0x7F0100C9,0x7F0100CA,0x7F0100CB,0x7F0100CC,0x7F0100CD,0x7F0100CE,0x7F0100CF }
			public static int[] RecyclerView = new int[] {
					0x010100c4,
					0x010100f1,
					0x7f0100c7,
					0x7f0100c8,
					0x7f0100c9,
					0x7f0100ca,
					0x7f0100cb,
					0x7f0100cc,
					0x7f0100cd,
					0x7f0100ce,
					0x7f0100cf};
			
			// aapt resource value: 1
			public static int RecyclerView_android_descendantFocusability = 1;
			
			// aapt resource value: 0
			public static int RecyclerView_android_orientation = 0;
			
			// aapt resource value: 6
			public static int RecyclerView_fastScrollEnabled = 6;
			
			// aapt resource value: 9
			public static int RecyclerView_fastScrollHorizontalThumbDrawable = 9;
			
			// aapt resource value: 10
			public static int RecyclerView_fastScrollHorizontalTrackDrawable = 10;
			
			// aapt resource value: 7
			public static int RecyclerView_fastScrollVerticalThumbDrawable = 7;
			
			// aapt resource value: 8
			public static int RecyclerView_fastScrollVerticalTrackDrawable = 8;
			
			// aapt resource value: 2
			public static int RecyclerView_layoutManager = 2;
			
			// aapt resource value: 4
			public static int RecyclerView_reverseLayout = 4;
			
			// aapt resource value: 3
			public static int RecyclerView_spanCount = 3;
			
			// aapt resource value: 5
			public static int RecyclerView_stackFromEnd = 5;
			
			// aapt resource value: { 0x7F01008D }
			public static int[] ScrimInsetsFrameLayout = new int[] {
					0x7f01008d};
			
			// aapt resource value: 0
			public static int ScrimInsetsFrameLayout_insetForeground = 0;
			
			// aapt resource value: { 0x7F01008E }
			public static int[] ScrollingViewBehavior_Layout = new int[] {
					0x7f01008e};
			
			// aapt resource value: 0
			public static int ScrollingViewBehavior_Layout_behavior_overlapTop = 0;
			
			// aapt resource value: { 0x010100DA,0x0101011F,0x01010220,0x01010264,0x7F01004F,0x7F01019B,0x7F01019C,0x7F01019D,0x7F01019E,0x7F01019F,0x7F0101A0,0x7F0101A1,0x7F0101A2,0x7F0101A3,0x7F0101A4,0x7F0101A5,0x7F0101A6 }
			public static int[] SearchView = new int[] {
					0x010100da,
					0x0101011f,
					0x01010220,
					0x01010264,
					0x7f01004f,
					0x7f01019b,
					0x7f01019c,
					0x7f01019d,
					0x7f01019e,
					0x7f01019f,
					0x7f0101a0,
					0x7f0101a1,
					0x7f0101a2,
					0x7f0101a3,
					0x7f0101a4,
					0x7f0101a5,
					0x7f0101a6};
			
			// aapt resource value: 0
			public static int SearchView_android_focusable = 0;
			
			// aapt resource value: 3
			public static int SearchView_android_imeOptions = 3;
			
			// aapt resource value: 2
			public static int SearchView_android_inputType = 2;
			
			// aapt resource value: 1
			public static int SearchView_android_maxWidth = 1;
			
			// aapt resource value: 4
			public static int SearchView_closeIcon = 4;
			
			// aapt resource value: 13
			public static int SearchView_commitIcon = 13;
			
			// aapt resource value: 8
			public static int SearchView_defaultQueryHint = 8;
			
			// aapt resource value: 9
			public static int SearchView_goIcon = 9;
			
			// aapt resource value: 6
			public static int SearchView_iconifiedByDefault = 6;
			
			// aapt resource value: 5
			public static int SearchView_layout = 5;
			
			// aapt resource value: 15
			public static int SearchView_queryBackground = 15;
			
			// aapt resource value: 7
			public static int SearchView_queryHint = 7;
			
			// aapt resource value: 11
			public static int SearchView_searchHintIcon = 11;
			
			// aapt resource value: 10
			public static int SearchView_searchIcon = 10;
			
			// aapt resource value: 16
			public static int SearchView_submitBackground = 16;
			
			// aapt resource value: 14
			public static int SearchView_suggestionRowLayout = 14;
			
			// aapt resource value: 12
			public static int SearchView_voiceIcon = 12;
			
			// aapt resource value: { 0x7F01008F,0x7F010090 }
			public static int[] Snackbar = new int[] {
					0x7f01008f,
					0x7f010090};
			
			// aapt resource value: 1
			public static int Snackbar_snackbarButtonStyle = 1;
			
			// aapt resource value: 0
			public static int Snackbar_snackbarStyle = 0;
			
			// aapt resource value: { 0x0101011F,0x7F010091,0x7F0100EB }
			public static int[] SnackbarLayout = new int[] {
					0x0101011f,
					0x7f010091,
					0x7f0100eb};
			
			// aapt resource value: 0
			public static int SnackbarLayout_android_maxWidth = 0;
			
			// aapt resource value: 2
			public static int SnackbarLayout_elevation = 2;
			
			// aapt resource value: 1
			public static int SnackbarLayout_maxActionInlineWidth = 1;
			
			// aapt resource value: { 0x010100B2,0x01010176,0x0101017B,0x01010262,0x7F0100EC }
			public static int[] Spinner = new int[] {
					0x010100b2,
					0x01010176,
					0x0101017b,
					0x01010262,
					0x7f0100ec};
			
			// aapt resource value: 3
			public static int Spinner_android_dropDownWidth = 3;
			
			// aapt resource value: 0
			public static int Spinner_android_entries = 0;
			
			// aapt resource value: 1
			public static int Spinner_android_popupBackground = 1;
			
			// aapt resource value: 2
			public static int Spinner_android_prompt = 2;
			
			// aapt resource value: 4
			public static int Spinner_popupTheme = 4;
			
			// aapt resource value: { 0x0101011C,0x01010194,0x01010195,0x01010196,0x0101030C,0x0101030D }
			public static int[] StateListDrawable = new int[] {
					0x0101011c,
					0x01010194,
					0x01010195,
					0x01010196,
					0x0101030c,
					0x0101030d};
			
			// aapt resource value: 3
			public static int StateListDrawable_android_constantSize = 3;
			
			// aapt resource value: 0
			public static int StateListDrawable_android_dither = 0;
			
			// aapt resource value: 4
			public static int StateListDrawable_android_enterFadeDuration = 4;
			
			// aapt resource value: 5
			public static int StateListDrawable_android_exitFadeDuration = 5;
			
			// aapt resource value: 2
			public static int StateListDrawable_android_variablePadding = 2;
			
			// aapt resource value: 1
			public static int StateListDrawable_android_visible = 1;
			
			// aapt resource value: { 0x01010199 }
			public static int[] StateListDrawableItem = new int[] {
					0x01010199};
			
			// aapt resource value: 0
			public static int StateListDrawableItem_android_drawable = 0;
			
			// aapt resource value: { 0x01010124,0x01010125,0x01010142,0x7F0101A7,0x7F0101A8,0x7F0101A9,0x7F0101AA,0x7F0101AB,0x7F0101AC,0x7F0101AD,0x7F0101AE,0x7F0101AF,0x7F0101B0,0x7F0101B1 }
			public static int[] SwitchCompat = new int[] {
					0x01010124,
					0x01010125,
					0x01010142,
					0x7f0101a7,
					0x7f0101a8,
					0x7f0101a9,
					0x7f0101aa,
					0x7f0101ab,
					0x7f0101ac,
					0x7f0101ad,
					0x7f0101ae,
					0x7f0101af,
					0x7f0101b0,
					0x7f0101b1};
			
			// aapt resource value: 1
			public static int SwitchCompat_android_textOff = 1;
			
			// aapt resource value: 0
			public static int SwitchCompat_android_textOn = 0;
			
			// aapt resource value: 2
			public static int SwitchCompat_android_thumb = 2;
			
			// aapt resource value: 13
			public static int SwitchCompat_showText = 13;
			
			// aapt resource value: 12
			public static int SwitchCompat_splitTrack = 12;
			
			// aapt resource value: 10
			public static int SwitchCompat_switchMinWidth = 10;
			
			// aapt resource value: 11
			public static int SwitchCompat_switchPadding = 11;
			
			// aapt resource value: 9
			public static int SwitchCompat_switchTextAppearance = 9;
			
			// aapt resource value: 8
			public static int SwitchCompat_thumbTextPadding = 8;
			
			// aapt resource value: 3
			public static int SwitchCompat_thumbTint = 3;
			
			// aapt resource value: 4
			public static int SwitchCompat_thumbTintMode = 4;
			
			// aapt resource value: 5
			public static int SwitchCompat_track = 5;
			
			// aapt resource value: 6
			public static int SwitchCompat_trackTint = 6;
			
			// aapt resource value: 7
			public static int SwitchCompat_trackTintMode = 7;
			
			// aapt resource value: { 0x01010002,0x010100F2,0x0101014F }
			public static int[] TabItem = new int[] {
					0x01010002,
					0x010100f2,
					0x0101014f};
			
			// aapt resource value: 0
			public static int TabItem_android_icon = 0;
			
			// aapt resource value: 1
			public static int TabItem_android_layout = 1;
			
			// aapt resource value: 2
			public static int TabItem_android_text = 2;
			
			// aapt resource value: { 0x7F010092 ... 0x7F0100AA }
			public static int[] TabLayout = new int[] {
					0x7f010092,
					0x7f010093,
					0x7f010094,
					0x7f010095,
					0x7f010096,
					0x7f010097,
					0x7f010098,
					0x7f010099,
					0x7f01009a,
					0x7f01009b,
					0x7f01009c,
					0x7f01009d,
					0x7f01009e,
					0x7f01009f,
					0x7f0100a0,
					0x7f0100a1,
					0x7f0100a2,
					0x7f0100a3,
					0x7f0100a4,
					0x7f0100a5,
					0x7f0100a6,
					0x7f0100a7,
					0x7f0100a8,
					0x7f0100a9,
					0x7f0100aa};
			
			// aapt resource value: 3
			public static int TabLayout_tabBackground = 3;
			
			// aapt resource value: 2
			public static int TabLayout_tabContentStart = 2;
			
			// aapt resource value: 9
			public static int TabLayout_tabGravity = 9;
			
			// aapt resource value: 21
			public static int TabLayout_tabIconTint = 21;
			
			// aapt resource value: 22
			public static int TabLayout_tabIconTintMode = 22;
			
			// aapt resource value: 4
			public static int TabLayout_tabIndicator = 4;
			
			// aapt resource value: 6
			public static int TabLayout_tabIndicatorAnimationDuration = 6;
			
			// aapt resource value: 0
			public static int TabLayout_tabIndicatorColor = 0;
			
			// aapt resource value: 7
			public static int TabLayout_tabIndicatorFullWidth = 7;
			
			// aapt resource value: 5
			public static int TabLayout_tabIndicatorGravity = 5;
			
			// aapt resource value: 1
			public static int TabLayout_tabIndicatorHeight = 1;
			
			// aapt resource value: 10
			public static int TabLayout_tabInlineLabel = 10;
			
			// aapt resource value: 12
			public static int TabLayout_tabMaxWidth = 12;
			
			// aapt resource value: 11
			public static int TabLayout_tabMinWidth = 11;
			
			// aapt resource value: 8
			public static int TabLayout_tabMode = 8;
			
			// aapt resource value: 20
			public static int TabLayout_tabPadding = 20;
			
			// aapt resource value: 19
			public static int TabLayout_tabPaddingBottom = 19;
			
			// aapt resource value: 18
			public static int TabLayout_tabPaddingEnd = 18;
			
			// aapt resource value: 16
			public static int TabLayout_tabPaddingStart = 16;
			
			// aapt resource value: 17
			public static int TabLayout_tabPaddingTop = 17;
			
			// aapt resource value: 23
			public static int TabLayout_tabRippleColor = 23;
			
			// aapt resource value: 15
			public static int TabLayout_tabSelectedTextColor = 15;
			
			// aapt resource value: 13
			public static int TabLayout_tabTextAppearance = 13;
			
			// aapt resource value: 14
			public static int TabLayout_tabTextColor = 14;
			
			// aapt resource value: 24
			public static int TabLayout_tabUnboundedRipple = 24;
			
			// aapt resource value: { 0x01010095,0x01010096,0x01010097,0x01010098,0x0101009A,0x0101009B,0x01010161,0x01010162,0x01010163,0x01010164,0x010103AC,0x7F0100FD,0x7F010103 }
			public static int[] TextAppearance = new int[] {
					0x01010095,
					0x01010096,
					0x01010097,
					0x01010098,
					0x0101009a,
					0x0101009b,
					0x01010161,
					0x01010162,
					0x01010163,
					0x01010164,
					0x010103ac,
					0x7f0100fd,
					0x7f010103};
			
			// aapt resource value: 10
			public static int TextAppearance_android_fontFamily = 10;
			
			// aapt resource value: 6
			public static int TextAppearance_android_shadowColor = 6;
			
			// aapt resource value: 7
			public static int TextAppearance_android_shadowDx = 7;
			
			// aapt resource value: 8
			public static int TextAppearance_android_shadowDy = 8;
			
			// aapt resource value: 9
			public static int TextAppearance_android_shadowRadius = 9;
			
			// aapt resource value: 3
			public static int TextAppearance_android_textColor = 3;
			
			// aapt resource value: 4
			public static int TextAppearance_android_textColorHint = 4;
			
			// aapt resource value: 5
			public static int TextAppearance_android_textColorLink = 5;
			
			// aapt resource value: 0
			public static int TextAppearance_android_textSize = 0;
			
			// aapt resource value: 2
			public static int TextAppearance_android_textStyle = 2;
			
			// aapt resource value: 1
			public static int TextAppearance_android_typeface = 1;
			
			// aapt resource value: 12
			public static int TextAppearance_fontFamily = 12;
			
			// aapt resource value: 11
			public static int TextAppearance_textAllCaps = 11;
			
			// aapt resource value: { 0x0101009A,0x01010150,0x7F0100AB ... 0x7F0100C4 }
			public static int[] TextInputLayout = new int[] {
					0x0101009a,
					0x01010150,
					0x7f0100ab,
					0x7f0100ac,
					0x7f0100ad,
					0x7f0100ae,
					0x7f0100af,
					0x7f0100b0,
					0x7f0100b1,
					0x7f0100b2,
					0x7f0100b3,
					0x7f0100b4,
					0x7f0100b5,
					0x7f0100b6,
					0x7f0100b7,
					0x7f0100b8,
					0x7f0100b9,
					0x7f0100ba,
					0x7f0100bb,
					0x7f0100bc,
					0x7f0100bd,
					0x7f0100be,
					0x7f0100bf,
					0x7f0100c0,
					0x7f0100c1,
					0x7f0100c2,
					0x7f0100c3,
					0x7f0100c4};
			
			// aapt resource value: 1
			public static int TextInputLayout_android_hint = 1;
			
			// aapt resource value: 0
			public static int TextInputLayout_android_textColorHint = 0;
			
			// aapt resource value: 26
			public static int TextInputLayout_boxBackgroundColor = 26;
			
			// aapt resource value: 19
			public static int TextInputLayout_boxBackgroundMode = 19;
			
			// aapt resource value: 20
			public static int TextInputLayout_boxCollapsedPaddingTop = 20;
			
			// aapt resource value: 24
			public static int TextInputLayout_boxCornerRadiusBottomEnd = 24;
			
			// aapt resource value: 23
			public static int TextInputLayout_boxCornerRadiusBottomStart = 23;
			
			// aapt resource value: 22
			public static int TextInputLayout_boxCornerRadiusTopEnd = 22;
			
			// aapt resource value: 21
			public static int TextInputLayout_boxCornerRadiusTopStart = 21;
			
			// aapt resource value: 25
			public static int TextInputLayout_boxStrokeColor = 25;
			
			// aapt resource value: 27
			public static int TextInputLayout_boxStrokeWidth = 27;
			
			// aapt resource value: 10
			public static int TextInputLayout_counterEnabled = 10;
			
			// aapt resource value: 11
			public static int TextInputLayout_counterMaxLength = 11;
			
			// aapt resource value: 13
			public static int TextInputLayout_counterOverflowTextAppearance = 13;
			
			// aapt resource value: 12
			public static int TextInputLayout_counterTextAppearance = 12;
			
			// aapt resource value: 8
			public static int TextInputLayout_errorEnabled = 8;
			
			// aapt resource value: 9
			public static int TextInputLayout_errorTextAppearance = 9;
			
			// aapt resource value: 5
			public static int TextInputLayout_helperText = 5;
			
			// aapt resource value: 6
			public static int TextInputLayout_helperTextEnabled = 6;
			
			// aapt resource value: 7
			public static int TextInputLayout_helperTextTextAppearance = 7;
			
			// aapt resource value: 3
			public static int TextInputLayout_hintAnimationEnabled = 3;
			
			// aapt resource value: 2
			public static int TextInputLayout_hintEnabled = 2;
			
			// aapt resource value: 4
			public static int TextInputLayout_hintTextAppearance = 4;
			
			// aapt resource value: 16
			public static int TextInputLayout_passwordToggleContentDescription = 16;
			
			// aapt resource value: 15
			public static int TextInputLayout_passwordToggleDrawable = 15;
			
			// aapt resource value: 14
			public static int TextInputLayout_passwordToggleEnabled = 14;
			
			// aapt resource value: 17
			public static int TextInputLayout_passwordToggleTint = 17;
			
			// aapt resource value: 18
			public static int TextInputLayout_passwordToggleTintMode = 18;
			
			// aapt resource value: { 0x01010034,0x7F0100C5,0x7F0100C6 }
			public static int[] ThemeEnforcement = new int[] {
					0x01010034,
					0x7f0100c5,
					0x7f0100c6};
			
			// aapt resource value: 0
			public static int ThemeEnforcement_android_textAppearance = 0;
			
			// aapt resource value: 1
			public static int ThemeEnforcement_enforceMaterialTheme = 1;
			
			// aapt resource value: 2
			public static int ThemeEnforcement_enforceTextAppearance = 2;
			
			// aapt resource value: { 0x010100AF,0x01010140,0x7F0100D3,0x7F0100D6,0x7F0100D9,0x7F0100E5,0x7F0100E6,0x7F0100E7,0x7F0100E8,0x7F0100E9,0x7F0100EA,0x7F0100EC,0x7F0101B2 ... 0x7F0101C2 }
			public static int[] Toolbar = new int[] {
					0x010100af,
					0x01010140,
					0x7f0100d3,
					0x7f0100d6,
					0x7f0100d9,
					0x7f0100e5,
					0x7f0100e6,
					0x7f0100e7,
					0x7f0100e8,
					0x7f0100e9,
					0x7f0100ea,
					0x7f0100ec,
					0x7f0101b2,
					0x7f0101b3,
					0x7f0101b4,
					0x7f0101b5,
					0x7f0101b6,
					0x7f0101b7,
					0x7f0101b8,
					0x7f0101b9,
					0x7f0101ba,
					0x7f0101bb,
					0x7f0101bc,
					0x7f0101bd,
					0x7f0101be,
					0x7f0101bf,
					0x7f0101c0,
					0x7f0101c1,
					0x7f0101c2};
			
			// aapt resource value: 0
			public static int Toolbar_android_gravity = 0;
			
			// aapt resource value: 1
			public static int Toolbar_android_minHeight = 1;
			
			// aapt resource value: 21
			public static int Toolbar_buttonGravity = 21;
			
			// aapt resource value: 23
			public static int Toolbar_collapseContentDescription = 23;
			
			// aapt resource value: 22
			public static int Toolbar_collapseIcon = 22;
			
			// aapt resource value: 6
			public static int Toolbar_contentInsetEnd = 6;
			
			// aapt resource value: 10
			public static int Toolbar_contentInsetEndWithActions = 10;
			
			// aapt resource value: 7
			public static int Toolbar_contentInsetLeft = 7;
			
			// aapt resource value: 8
			public static int Toolbar_contentInsetRight = 8;
			
			// aapt resource value: 5
			public static int Toolbar_contentInsetStart = 5;
			
			// aapt resource value: 9
			public static int Toolbar_contentInsetStartWithNavigation = 9;
			
			// aapt resource value: 4
			public static int Toolbar_logo = 4;
			
			// aapt resource value: 26
			public static int Toolbar_logoDescription = 26;
			
			// aapt resource value: 20
			public static int Toolbar_maxButtonHeight = 20;
			
			// aapt resource value: 25
			public static int Toolbar_navigationContentDescription = 25;
			
			// aapt resource value: 24
			public static int Toolbar_navigationIcon = 24;
			
			// aapt resource value: 11
			public static int Toolbar_popupTheme = 11;
			
			// aapt resource value: 3
			public static int Toolbar_subtitle = 3;
			
			// aapt resource value: 13
			public static int Toolbar_subtitleTextAppearance = 13;
			
			// aapt resource value: 28
			public static int Toolbar_subtitleTextColor = 28;
			
			// aapt resource value: 2
			public static int Toolbar_title = 2;
			
			// aapt resource value: 14
			public static int Toolbar_titleMargin = 14;
			
			// aapt resource value: 18
			public static int Toolbar_titleMarginBottom = 18;
			
			// aapt resource value: 16
			public static int Toolbar_titleMarginEnd = 16;
			
			// aapt resource value: 15
			public static int Toolbar_titleMarginStart = 15;
			
			// aapt resource value: 17
			public static int Toolbar_titleMarginTop = 17;
			
			// aapt resource value: 19
			public static int Toolbar_titleMargins = 19;
			
			// aapt resource value: 12
			public static int Toolbar_titleTextAppearance = 12;
			
			// aapt resource value: 27
			public static int Toolbar_titleTextColor = 27;
			
			// aapt resource value: { 0x01010000,0x010100DA,0x7F0101C3,0x7F0101C4,0x7F0101C5 }
			public static int[] View = new int[] {
					0x01010000,
					0x010100da,
					0x7f0101c3,
					0x7f0101c4,
					0x7f0101c5};
			
			// aapt resource value: 1
			public static int View_android_focusable = 1;
			
			// aapt resource value: 0
			public static int View_android_theme = 0;
			
			// aapt resource value: 3
			public static int View_paddingEnd = 3;
			
			// aapt resource value: 2
			public static int View_paddingStart = 2;
			
			// aapt resource value: 4
			public static int View_theme = 4;
			
			// aapt resource value: { 0x010100D4,0x7F0101C6,0x7F0101C7 }
			public static int[] ViewBackgroundHelper = new int[] {
					0x010100d4,
					0x7f0101c6,
					0x7f0101c7};
			
			// aapt resource value: 0
			public static int ViewBackgroundHelper_android_background = 0;
			
			// aapt resource value: 1
			public static int ViewBackgroundHelper_backgroundTint = 1;
			
			// aapt resource value: 2
			public static int ViewBackgroundHelper_backgroundTintMode = 2;
			
			// aapt resource value: { 0x010100D0,0x010100F2,0x010100F3 }
			public static int[] ViewStubCompat = new int[] {
					0x010100d0,
					0x010100f2,
					0x010100f3};
			
			// aapt resource value: 0
			public static int ViewStubCompat_android_id = 0;
			
			// aapt resource value: 2
			public static int ViewStubCompat_android_inflatedId = 2;
			
			// aapt resource value: 1
			public static int ViewStubCompat_android_layout = 1;
			
			static Styleable ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
		}
	}
}
#pragma warning restore 1591
