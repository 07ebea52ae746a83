using System.Xml.Serialization;
using System.ComponentModel;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// Project font image assets.
    /// </summary>
    public static partial class FontImages
    {
        /// <summary>
        /// PlayCircleOutline - f40d
        /// </summary>
        [Description("f40d")]
        public static FontImageSource PlayCircleOutline => CreateImageSource("\uf40d");

        /// <summary>
        /// PlayPause - f40e
        /// </summary>
        [Description("f40e")]
        public static FontImageSource PlayPause => CreateImageSource("\uf40e");

        /// <summary>
        /// PlayProtectedContent - f40f
        /// </summary>
        [Description("f40f")]
        public static FontImageSource PlayProtectedContent => CreateImageSource("\uf40f");

        /// <summary>
        /// PlaylistMinus - f410
        /// </summary>
        [Description("f410")]
        public static FontImageSource PlaylistMinus => CreateImageSource("\uf410");

        /// <summary>
        /// PlaylistPlay - f411
        /// </summary>
        [Description("f411")]
        public static FontImageSource PlaylistPlay => CreateImageSource("\uf411");

        /// <summary>
        /// PlaylistPlus - f412
        /// </summary>
        [Description("f412")]
        public static FontImageSource PlaylistPlus => CreateImageSource("\uf412");

        /// <summary>
        /// PlaylistRemove - f413
        /// </summary>
        [Description("f413")]
        public static FontImageSource PlaylistRemove => CreateImageSource("\uf413");

        /// <summary>
        /// Playstation - f414
        /// </summary>
        [Description("f414")]
        public static FontImageSource Playstation => CreateImageSource("\uf414");

        /// <summary>
        /// Plus - f415
        /// </summary>
        [Description("f415")]
        public static FontImageSource Plus => CreateImageSource("\uf415");

        /// <summary>
        /// PlusBox - f416
        /// </summary>
        [Description("f416")]
        public static FontImageSource PlusBox => CreateImageSource("\uf416");

        /// <summary>
        /// PlusCircle - f417
        /// </summary>
        [Description("f417")]
        public static FontImageSource PlusCircle => CreateImageSource("\uf417");

        /// <summary>
        /// PlusCircleMultipleOutline - f418
        /// </summary>
        [Description("f418")]
        public static FontImageSource PlusCircleMultipleOutline => CreateImageSource("\uf418");

        /// <summary>
        /// PlusCircleOutline - f419
        /// </summary>
        [Description("f419")]
        public static FontImageSource PlusCircleOutline => CreateImageSource("\uf419");

        /// <summary>
        /// PlusNetwork - f41a
        /// </summary>
        [Description("f41a")]
        public static FontImageSource PlusNetwork => CreateImageSource("\uf41a");

        /// <summary>
        /// PlusOne - f41b
        /// </summary>
        [Description("f41b")]
        public static FontImageSource PlusOne => CreateImageSource("\uf41b");

        /// <summary>
        /// Pocket - f41c
        /// </summary>
        [Description("f41c")]
        public static FontImageSource Pocket => CreateImageSource("\uf41c");

        /// <summary>
        /// Pokeball - f41d
        /// </summary>
        [Description("f41d")]
        public static FontImageSource Pokeball => CreateImageSource("\uf41d");

        /// <summary>
        /// Polaroid - f41e
        /// </summary>
        [Description("f41e")]
        public static FontImageSource Polaroid => CreateImageSource("\uf41e");

        /// <summary>
        /// Poll - f41f
        /// </summary>
        [Description("f41f")]
        public static FontImageSource Poll => CreateImageSource("\uf41f");

        /// <summary>
        /// PollBox - f420
        /// </summary>
        [Description("f420")]
        public static FontImageSource PollBox => CreateImageSource("\uf420");

        /// <summary>
        /// Polymer - f421
        /// </summary>
        [Description("f421")]
        public static FontImageSource Polymer => CreateImageSource("\uf421");

        /// <summary>
        /// Popcorn - f422
        /// </summary>
        [Description("f422")]
        public static FontImageSource Popcorn => CreateImageSource("\uf422");

        /// <summary>
        /// Pound - f423
        /// </summary>
        [Description("f423")]
        public static FontImageSource Pound => CreateImageSource("\uf423");

        /// <summary>
        /// PoundBox - f424
        /// </summary>
        [Description("f424")]
        public static FontImageSource PoundBox => CreateImageSource("\uf424");

        /// <summary>
        /// Power - f425
        /// </summary>
        [Description("f425")]
        public static FontImageSource Power => CreateImageSource("\uf425");

        /// <summary>
        /// PowerSettings - f426
        /// </summary>
        [Description("f426")]
        public static FontImageSource PowerSettings => CreateImageSource("\uf426");

        /// <summary>
        /// PowerSocket - f427
        /// </summary>
        [Description("f427")]
        public static FontImageSource PowerSocket => CreateImageSource("\uf427");

        /// <summary>
        /// Presentation - f428
        /// </summary>
        [Description("f428")]
        public static FontImageSource Presentation => CreateImageSource("\uf428");

        /// <summary>
        /// PresentationPlay - f429
        /// </summary>
        [Description("f429")]
        public static FontImageSource PresentationPlay => CreateImageSource("\uf429");

        /// <summary>
        /// Printer - f42a
        /// </summary>
        [Description("f42a")]
        public static FontImageSource Printer => CreateImageSource("\uf42a");

        /// <summary>
        /// Printer3d - f42b
        /// </summary>
        [Description("f42b")]
        public static FontImageSource Printer3d => CreateImageSource("\uf42b");

        /// <summary>
        /// PrinterAlert - f42c
        /// </summary>
        [Description("f42c")]
        public static FontImageSource PrinterAlert => CreateImageSource("\uf42c");

        /// <summary>
        /// ProfessionalHexagon - f42d
        /// </summary>
        [Description("f42d")]
        public static FontImageSource ProfessionalHexagon => CreateImageSource("\uf42d");

        /// <summary>
        /// Projector - f42e
        /// </summary>
        [Description("f42e")]
        public static FontImageSource Projector => CreateImageSource("\uf42e");

        /// <summary>
        /// ProjectorScreen - f42f
        /// </summary>
        [Description("f42f")]
        public static FontImageSource ProjectorScreen => CreateImageSource("\uf42f");

        /// <summary>
        /// Pulse - f430
        /// </summary>
        [Description("f430")]
        public static FontImageSource Pulse => CreateImageSource("\uf430");

        /// <summary>
        /// Puzzle - f431
        /// </summary>
        [Description("f431")]
        public static FontImageSource Puzzle => CreateImageSource("\uf431");

        /// <summary>
        /// Qrcode - f432
        /// </summary>
        [Description("f432")]
        public static FontImageSource Qrcode => CreateImageSource("\uf432");

        /// <summary>
        /// QrcodeScan - f433
        /// </summary>
        [Description("f433")]
        public static FontImageSource QrcodeScan => CreateImageSource("\uf433");

        /// <summary>
        /// Quadcopter - f434
        /// </summary>
        [Description("f434")]
        public static FontImageSource Quadcopter => CreateImageSource("\uf434");

        /// <summary>
        /// QualityHigh - f435
        /// </summary>
        [Description("f435")]
        public static FontImageSource QualityHigh => CreateImageSource("\uf435");

        /// <summary>
        /// Quicktime - f436
        /// </summary>
        [Description("f436")]
        public static FontImageSource Quicktime => CreateImageSource("\uf436");

        /// <summary>
        /// Radar - f437
        /// </summary>
        [Description("f437")]
        public static FontImageSource Radar => CreateImageSource("\uf437");

        /// <summary>
        /// Radiator - f438
        /// </summary>
        [Description("f438")]
        public static FontImageSource Radiator => CreateImageSource("\uf438");

        /// <summary>
        /// Radio - f439
        /// </summary>
        [Description("f439")]
        public static FontImageSource Radio => CreateImageSource("\uf439");

        /// <summary>
        /// RadioHandheld - f43a
        /// </summary>
        [Description("f43a")]
        public static FontImageSource RadioHandheld => CreateImageSource("\uf43a");

        /// <summary>
        /// RadioTower - f43b
        /// </summary>
        [Description("f43b")]
        public static FontImageSource RadioTower => CreateImageSource("\uf43b");

        /// <summary>
        /// Radioactive - f43c
        /// </summary>
        [Description("f43c")]
        public static FontImageSource Radioactive => CreateImageSource("\uf43c");

        /// <summary>
        /// RadioboxBlank - f43d
        /// </summary>
        [Description("f43d")]
        public static FontImageSource RadioboxBlank => CreateImageSource("\uf43d");

        /// <summary>
        /// RadioboxMarked - f43e
        /// </summary>
        [Description("f43e")]
        public static FontImageSource RadioboxMarked => CreateImageSource("\uf43e");

        /// <summary>
        /// RaspberryPi - f43f
        /// </summary>
        [Description("f43f")]
        public static FontImageSource RaspberryPi => CreateImageSource("\uf43f");

        /// <summary>
        /// RayEnd - f440
        /// </summary>
        [Description("f440")]
        public static FontImageSource RayEnd => CreateImageSource("\uf440");

        /// <summary>
        /// RayEndArrow - f441
        /// </summary>
        [Description("f441")]
        public static FontImageSource RayEndArrow => CreateImageSource("\uf441");

        /// <summary>
        /// RayStart - f442
        /// </summary>
        [Description("f442")]
        public static FontImageSource RayStart => CreateImageSource("\uf442");

        /// <summary>
        /// RayStartArrow - f443
        /// </summary>
        [Description("f443")]
        public static FontImageSource RayStartArrow => CreateImageSource("\uf443");

        /// <summary>
        /// RayStartEnd - f444
        /// </summary>
        [Description("f444")]
        public static FontImageSource RayStartEnd => CreateImageSource("\uf444");

        /// <summary>
        /// RayVertex - f445
        /// </summary>
        [Description("f445")]
        public static FontImageSource RayVertex => CreateImageSource("\uf445");

        /// <summary>
        /// Lastpass - f446
        /// </summary>
        [Description("f446")]
        public static FontImageSource Lastpass => CreateImageSource("\uf446");

        /// <summary>
        /// Read - f447
        /// </summary>
        [Description("f447")]
        public static FontImageSource Read => CreateImageSource("\uf447");

        /// <summary>
        /// YoutubeTv - f448
        /// </summary>
        [Description("f448")]
        public static FontImageSource YoutubeTv => CreateImageSource("\uf448");

        /// <summary>
        /// Receipt - f449
        /// </summary>
        [Description("f449")]
        public static FontImageSource Receipt => CreateImageSource("\uf449");

        /// <summary>
        /// Record - f44a
        /// </summary>
        [Description("f44a")]
        public static FontImageSource Record => CreateImageSource("\uf44a");

        /// <summary>
        /// RecordRec - f44b
        /// </summary>
        [Description("f44b")]
        public static FontImageSource RecordRec => CreateImageSource("\uf44b");

        /// <summary>
        /// Recycle - f44c
        /// </summary>
        [Description("f44c")]
        public static FontImageSource Recycle => CreateImageSource("\uf44c");

        /// <summary>
        /// Reddit - f44d
        /// </summary>
        [Description("f44d")]
        public static FontImageSource Reddit => CreateImageSource("\uf44d");

        /// <summary>
        /// Redo - f44e
        /// </summary>
        [Description("f44e")]
        public static FontImageSource Redo => CreateImageSource("\uf44e");

        /// <summary>
        /// RedoVariant - f44f
        /// </summary>
        [Description("f44f")]
        public static FontImageSource RedoVariant => CreateImageSource("\uf44f");

        /// <summary>
        /// Refresh - f450
        /// </summary>
        [Description("f450")]
        public static FontImageSource Refresh => CreateImageSource("\uf450");

        /// <summary>
        /// Regex - f451
        /// </summary>
        [Description("f451")]
        public static FontImageSource Regex => CreateImageSource("\uf451");

        /// <summary>
        /// RelativeScale - f452
        /// </summary>
        [Description("f452")]
        public static FontImageSource RelativeScale => CreateImageSource("\uf452");

        /// <summary>
        /// Reload - f453
        /// </summary>
        [Description("f453")]
        public static FontImageSource Reload => CreateImageSource("\uf453");

        /// <summary>
        /// Remote - f454
        /// </summary>
        [Description("f454")]
        public static FontImageSource Remote => CreateImageSource("\uf454");

        /// <summary>
        /// RenameBox - f455
        /// </summary>
        [Description("f455")]
        public static FontImageSource RenameBox => CreateImageSource("\uf455");

        /// <summary>
        /// Repeat - f456
        /// </summary>
        [Description("f456")]
        public static FontImageSource Repeat => CreateImageSource("\uf456");

        /// <summary>
        /// RepeatOff - f457
        /// </summary>
        [Description("f457")]
        public static FontImageSource RepeatOff => CreateImageSource("\uf457");

        /// <summary>
        /// RepeatOnce - f458
        /// </summary>
        [Description("f458")]
        public static FontImageSource RepeatOnce => CreateImageSource("\uf458");

        /// <summary>
        /// Replay - f459
        /// </summary>
        [Description("f459")]
        public static FontImageSource Replay => CreateImageSource("\uf459");

        /// <summary>
        /// Reply - f45a
        /// </summary>
        [Description("f45a")]
        public static FontImageSource Reply => CreateImageSource("\uf45a");

        /// <summary>
        /// ReplyAll - f45b
        /// </summary>
        [Description("f45b")]
        public static FontImageSource ReplyAll => CreateImageSource("\uf45b");

        /// <summary>
        /// Reproduction - f45c
        /// </summary>
        [Description("f45c")]
        public static FontImageSource Reproduction => CreateImageSource("\uf45c");

        /// <summary>
        /// ResizeBottomRight - f45d
        /// </summary>
        [Description("f45d")]
        public static FontImageSource ResizeBottomRight => CreateImageSource("\uf45d");

        /// <summary>
        /// Responsive - f45e
        /// </summary>
        [Description("f45e")]
        public static FontImageSource Responsive => CreateImageSource("\uf45e");

        /// <summary>
        /// Rewind - f45f
        /// </summary>
        [Description("f45f")]
        public static FontImageSource Rewind => CreateImageSource("\uf45f");

        /// <summary>
        /// Ribbon - f460
        /// </summary>
        [Description("f460")]
        public static FontImageSource Ribbon => CreateImageSource("\uf460");

        /// <summary>
        /// Road - f461
        /// </summary>
        [Description("f461")]
        public static FontImageSource Road => CreateImageSource("\uf461");

        /// <summary>
        /// RoadVariant - f462
        /// </summary>
        [Description("f462")]
        public static FontImageSource RoadVariant => CreateImageSource("\uf462");

        /// <summary>
        /// Rocket - f463
        /// </summary>
        [Description("f463")]
        public static FontImageSource Rocket => CreateImageSource("\uf463");

        /// <summary>
        /// Rotate3d - f464
        /// </summary>
        [Description("f464")]
        public static FontImageSource Rotate3d => CreateImageSource("\uf464");

        /// <summary>
        /// RotateLeft - f465
        /// </summary>
        [Description("f465")]
        public static FontImageSource RotateLeft => CreateImageSource("\uf465");

        /// <summary>
        /// RotateLeftVariant - f466
        /// </summary>
        [Description("f466")]
        public static FontImageSource RotateLeftVariant => CreateImageSource("\uf466");

        /// <summary>
        /// RotateRight - f467
        /// </summary>
        [Description("f467")]
        public static FontImageSource RotateRight => CreateImageSource("\uf467");

        /// <summary>
        /// RotateRightVariant - f468
        /// </summary>
        [Description("f468")]
        public static FontImageSource RotateRightVariant => CreateImageSource("\uf468");

        /// <summary>
        /// RouterWireless - f469
        /// </summary>
        [Description("f469")]
        public static FontImageSource RouterWireless => CreateImageSource("\uf469");

        /// <summary>
        /// Routes - f46a
        /// </summary>
        [Description("f46a")]
        public static FontImageSource Routes => CreateImageSource("\uf46a");

        /// <summary>
        /// Rss - f46b
        /// </summary>
        [Description("f46b")]
        public static FontImageSource Rss => CreateImageSource("\uf46b");

        /// <summary>
        /// RssBox - f46c
        /// </summary>
        [Description("f46c")]
        public static FontImageSource RssBox => CreateImageSource("\uf46c");

        /// <summary>
        /// Ruler - f46d
        /// </summary>
        [Description("f46d")]
        public static FontImageSource Ruler => CreateImageSource("\uf46d");

        /// <summary>
        /// RunFast - f46e
        /// </summary>
        [Description("f46e")]
        public static FontImageSource RunFast => CreateImageSource("\uf46e");

        /// <summary>
        /// Sale - f46f
        /// </summary>
        [Description("f46f")]
        public static FontImageSource Sale => CreateImageSource("\uf46f");

        /// <summary>
        /// Satellite - f470
        /// </summary>
        [Description("f470")]
        public static FontImageSource Satellite => CreateImageSource("\uf470");

        /// <summary>
        /// SatelliteVariant - f471
        /// </summary>
        [Description("f471")]
        public static FontImageSource SatelliteVariant => CreateImageSource("\uf471");

        /// <summary>
        /// Scale - f472
        /// </summary>
        [Description("f472")]
        public static FontImageSource Scale => CreateImageSource("\uf472");

        /// <summary>
        /// ScaleBathroom - f473
        /// </summary>
        [Description("f473")]
        public static FontImageSource ScaleBathroom => CreateImageSource("\uf473");

        /// <summary>
        /// School - f474
        /// </summary>
        [Description("f474")]
        public static FontImageSource School => CreateImageSource("\uf474");

        /// <summary>
        /// ScreenRotation - f475
        /// </summary>
        [Description("f475")]
        public static FontImageSource ScreenRotation => CreateImageSource("\uf475");

        /// <summary>
        /// ScreenRotationLock - f476
        /// </summary>
        [Description("f476")]
        public static FontImageSource ScreenRotationLock => CreateImageSource("\uf476");

        /// <summary>
        /// Screwdriver - f477
        /// </summary>
        [Description("f477")]
        public static FontImageSource Screwdriver => CreateImageSource("\uf477");

        /// <summary>
        /// ScriptOutline - f478
        /// </summary>
        [Description("f478")]
        public static FontImageSource ScriptOutline => CreateImageSource("\uf478");

        /// <summary>
        /// Sd - f479
        /// </summary>
        [Description("f479")]
        public static FontImageSource Sd => CreateImageSource("\uf479");

        /// <summary>
        /// Seal - f47a
        /// </summary>
        [Description("f47a")]
        public static FontImageSource Seal => CreateImageSource("\uf47a");

        /// <summary>
        /// SeatFlat - f47b
        /// </summary>
        [Description("f47b")]
        public static FontImageSource SeatFlat => CreateImageSource("\uf47b");

        /// <summary>
        /// SeatFlatAngled - f47c
        /// </summary>
        [Description("f47c")]
        public static FontImageSource SeatFlatAngled => CreateImageSource("\uf47c");

        /// <summary>
        /// SeatIndividualSuite - f47d
        /// </summary>
        [Description("f47d")]
        public static FontImageSource SeatIndividualSuite => CreateImageSource("\uf47d");

        /// <summary>
        /// SeatLegroomExtra - f47e
        /// </summary>
        [Description("f47e")]
        public static FontImageSource SeatLegroomExtra => CreateImageSource("\uf47e");

        /// <summary>
        /// SeatLegroomNormal - f47f
        /// </summary>
        [Description("f47f")]
        public static FontImageSource SeatLegroomNormal => CreateImageSource("\uf47f");

        /// <summary>
        /// SeatLegroomReduced - f480
        /// </summary>
        [Description("f480")]
        public static FontImageSource SeatLegroomReduced => CreateImageSource("\uf480");

        /// <summary>
        /// SeatReclineExtra - f481
        /// </summary>
        [Description("f481")]
        public static FontImageSource SeatReclineExtra => CreateImageSource("\uf481");

        /// <summary>
        /// SeatReclineNormal - f482
        /// </summary>
        [Description("f482")]
        public static FontImageSource SeatReclineNormal => CreateImageSource("\uf482");

        /// <summary>
        /// Security - f483
        /// </summary>
        [Description("f483")]
        public static FontImageSource Security => CreateImageSource("\uf483");

        /// <summary>
        /// SecurityNetwork - f484
        /// </summary>
        [Description("f484")]
        public static FontImageSource SecurityNetwork => CreateImageSource("\uf484");

        /// <summary>
        /// Select - f485
        /// </summary>
        [Description("f485")]
        public static FontImageSource Select => CreateImageSource("\uf485");

        /// <summary>
        /// SelectAll - f486
        /// </summary>
        [Description("f486")]
        public static FontImageSource SelectAll => CreateImageSource("\uf486");

        /// <summary>
        /// SelectInverse - f487
        /// </summary>
        [Description("f487")]
        public static FontImageSource SelectInverse => CreateImageSource("\uf487");

        /// <summary>
        /// SelectOff - f488
        /// </summary>
        [Description("f488")]
        public static FontImageSource SelectOff => CreateImageSource("\uf488");

        /// <summary>
        /// Selection - f489
        /// </summary>
        [Description("f489")]
        public static FontImageSource Selection => CreateImageSource("\uf489");

        /// <summary>
        /// Send - f48a
        /// </summary>
        [Description("f48a")]
        public static FontImageSource Send => CreateImageSource("\uf48a");

        /// <summary>
        /// Server - f48b
        /// </summary>
        [Description("f48b")]
        public static FontImageSource Server => CreateImageSource("\uf48b");

        /// <summary>
        /// ServerMinus - f48c
        /// </summary>
        [Description("f48c")]
        public static FontImageSource ServerMinus => CreateImageSource("\uf48c");

        /// <summary>
        /// ServerNetwork - f48d
        /// </summary>
        [Description("f48d")]
        public static FontImageSource ServerNetwork => CreateImageSource("\uf48d");

        /// <summary>
        /// ServerNetworkOff - f48e
        /// </summary>
        [Description("f48e")]
        public static FontImageSource ServerNetworkOff => CreateImageSource("\uf48e");

        /// <summary>
        /// ServerOff - f48f
        /// </summary>
        [Description("f48f")]
        public static FontImageSource ServerOff => CreateImageSource("\uf48f");

        /// <summary>
        /// ServerPlus - f490
        /// </summary>
        [Description("f490")]
        public static FontImageSource ServerPlus => CreateImageSource("\uf490");

        /// <summary>
        /// ServerRemove - f491
        /// </summary>
        [Description("f491")]
        public static FontImageSource ServerRemove => CreateImageSource("\uf491");

        /// <summary>
        /// ServerSecurity - f492
        /// </summary>
        [Description("f492")]
        public static FontImageSource ServerSecurity => CreateImageSource("\uf492");

        /// <summary>
        /// Settings - f493
        /// </summary>
        [Description("f493")]
        public static FontImageSource Settings => CreateImageSource("\uf493");

        /// <summary>
        /// SettingsBox - f494
        /// </summary>
        [Description("f494")]
        public static FontImageSource SettingsBox => CreateImageSource("\uf494");

        /// <summary>
        /// ShapePlus - f495
        /// </summary>
        [Description("f495")]
        public static FontImageSource ShapePlus => CreateImageSource("\uf495");

        /// <summary>
        /// Share - f496
        /// </summary>
        [Description("f496")]
        public static FontImageSource Share => CreateImageSource("\uf496");

        /// <summary>
        /// ShareVariant - f497
        /// </summary>
        [Description("f497")]
        public static FontImageSource ShareVariant => CreateImageSource("\uf497");

        /// <summary>
        /// Shield - f498
        /// </summary>
        [Description("f498")]
        public static FontImageSource Shield => CreateImageSource("\uf498");

        /// <summary>
        /// ShieldOutline - f499
        /// </summary>
        [Description("f499")]
        public static FontImageSource ShieldOutline => CreateImageSource("\uf499");

        /// <summary>
        /// Shopping - f49a
        /// </summary>
        [Description("f49a")]
        public static FontImageSource Shopping => CreateImageSource("\uf49a");

        /// <summary>
        /// ShoppingMusic - f49b
        /// </summary>
        [Description("f49b")]
        public static FontImageSource ShoppingMusic => CreateImageSource("\uf49b");

        /// <summary>
        /// Shredder - f49c
        /// </summary>
        [Description("f49c")]
        public static FontImageSource Shredder => CreateImageSource("\uf49c");

        /// <summary>
        /// Shuffle - f49d
        /// </summary>
        [Description("f49d")]
        public static FontImageSource Shuffle => CreateImageSource("\uf49d");

        /// <summary>
        /// ShuffleDisabled - f49e
        /// </summary>
        [Description("f49e")]
        public static FontImageSource ShuffleDisabled => CreateImageSource("\uf49e");

        /// <summary>
        /// ShuffleVariant - f49f
        /// </summary>
        [Description("f49f")]
        public static FontImageSource ShuffleVariant => CreateImageSource("\uf49f");

        /// <summary>
        /// Sigma - f4a0
        /// </summary>
        [Description("f4a0")]
        public static FontImageSource Sigma => CreateImageSource("\uf4a0");

        /// <summary>
        /// SignCaution - f4a1
        /// </summary>
        [Description("f4a1")]
        public static FontImageSource SignCaution => CreateImageSource("\uf4a1");

        /// <summary>
        /// Signal - f4a2
        /// </summary>
        [Description("f4a2")]
        public static FontImageSource Signal => CreateImageSource("\uf4a2");

        /// <summary>
        /// Silverware - f4a3
        /// </summary>
        [Description("f4a3")]
        public static FontImageSource Silverware => CreateImageSource("\uf4a3");

        /// <summary>
        /// SilverwareFork - f4a4
        /// </summary>
        [Description("f4a4")]
        public static FontImageSource SilverwareFork => CreateImageSource("\uf4a4");

        /// <summary>
        /// SilverwareSpoon - f4a5
        /// </summary>
        [Description("f4a5")]
        public static FontImageSource SilverwareSpoon => CreateImageSource("\uf4a5");

        /// <summary>
        /// SilverwareVariant - f4a6
        /// </summary>
        [Description("f4a6")]
        public static FontImageSource SilverwareVariant => CreateImageSource("\uf4a6");

        /// <summary>
        /// Sim - f4a7
        /// </summary>
        [Description("f4a7")]
        public static FontImageSource Sim => CreateImageSource("\uf4a7");

        /// <summary>
        /// SimAlert - f4a8
        /// </summary>
        [Description("f4a8")]
        public static FontImageSource SimAlert => CreateImageSource("\uf4a8");

        /// <summary>
        /// SimOff - f4a9
        /// </summary>
        [Description("f4a9")]
        public static FontImageSource SimOff => CreateImageSource("\uf4a9");

        /// <summary>
        /// Sitemap - f4aa
        /// </summary>
        [Description("f4aa")]
        public static FontImageSource Sitemap => CreateImageSource("\uf4aa");

        /// <summary>
        /// SkipBackward - f4ab
        /// </summary>
        [Description("f4ab")]
        public static FontImageSource SkipBackward => CreateImageSource("\uf4ab");

        /// <summary>
        /// SkipForward - f4ac
        /// </summary>
        [Description("f4ac")]
        public static FontImageSource SkipForward => CreateImageSource("\uf4ac");

        /// <summary>
        /// SkipNext - f4ad
        /// </summary>
        [Description("f4ad")]
        public static FontImageSource SkipNext => CreateImageSource("\uf4ad");

        /// <summary>
        /// SkipPrevious - f4ae
        /// </summary>
        [Description("f4ae")]
        public static FontImageSource SkipPrevious => CreateImageSource("\uf4ae");

        /// <summary>
        /// Skype - f4af
        /// </summary>
        [Description("f4af")]
        public static FontImageSource Skype => CreateImageSource("\uf4af");

        /// <summary>
        /// SkypeBusiness - f4b0
        /// </summary>
        [Description("f4b0")]
        public static FontImageSource SkypeBusiness => CreateImageSource("\uf4b0");

        /// <summary>
        /// Slack - f4b1
        /// </summary>
        [Description("f4b1")]
        public static FontImageSource Slack => CreateImageSource("\uf4b1");

        /// <summary>
        /// Sleep - f4b2
        /// </summary>
        [Description("f4b2")]
        public static FontImageSource Sleep => CreateImageSource("\uf4b2");

        /// <summary>
        /// SleepOff - f4b3
        /// </summary>
        [Description("f4b3")]
        public static FontImageSource SleepOff => CreateImageSource("\uf4b3");

        /// <summary>
        /// Smoking - f4b4
        /// </summary>
        [Description("f4b4")]
        public static FontImageSource Smoking => CreateImageSource("\uf4b4");

        /// <summary>
        /// SmokingOff - f4b5
        /// </summary>
        [Description("f4b5")]
        public static FontImageSource SmokingOff => CreateImageSource("\uf4b5");

        /// <summary>
        /// Snapchat - f4b6
        /// </summary>
        [Description("f4b6")]
        public static FontImageSource Snapchat => CreateImageSource("\uf4b6");

        /// <summary>
        /// Snowman - f4b7
        /// </summary>
        [Description("f4b7")]
        public static FontImageSource Snowman => CreateImageSource("\uf4b7");

        /// <summary>
        /// Soccer - f4b8
        /// </summary>
        [Description("f4b8")]
        public static FontImageSource Soccer => CreateImageSource("\uf4b8");

        /// <summary>
        /// Sofa - f4b9
        /// </summary>
        [Description("f4b9")]
        public static FontImageSource Sofa => CreateImageSource("\uf4b9");

        /// <summary>
        /// Sort - f4ba
        /// </summary>
        [Description("f4ba")]
        public static FontImageSource Sort => CreateImageSource("\uf4ba");

        /// <summary>
        /// SortAlphabetical - f4bb
        /// </summary>
        [Description("f4bb")]
        public static FontImageSource SortAlphabetical => CreateImageSource("\uf4bb");

        /// <summary>
        /// SortAscending - f4bc
        /// </summary>
        [Description("f4bc")]
        public static FontImageSource SortAscending => CreateImageSource("\uf4bc");

        /// <summary>
        /// SortDescending - f4bd
        /// </summary>
        [Description("f4bd")]
        public static FontImageSource SortDescending => CreateImageSource("\uf4bd");

        /// <summary>
        /// SortNumeric - f4be
        /// </summary>
        [Description("f4be")]
        public static FontImageSource SortNumeric => CreateImageSource("\uf4be");

        /// <summary>
        /// SortVariant - f4bf
        /// </summary>
        [Description("f4bf")]
        public static FontImageSource SortVariant => CreateImageSource("\uf4bf");

        /// <summary>
        /// Soundcloud - f4c0
        /// </summary>
        [Description("f4c0")]
        public static FontImageSource Soundcloud => CreateImageSource("\uf4c0");

        /// <summary>
        /// SourceFork - f4c1
        /// </summary>
        [Description("f4c1")]
        public static FontImageSource SourceFork => CreateImageSource("\uf4c1");

        /// <summary>
        /// SourcePull - f4c2
        /// </summary>
        [Description("f4c2")]
        public static FontImageSource SourcePull => CreateImageSource("\uf4c2");
    }
}
