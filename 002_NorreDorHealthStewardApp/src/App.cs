/*
 * Declares types shared across the app: a delegate for event handlers that can be awaited, enums
 * for sign-in button styling, deep-link targets, tab and page-menu modes, permission results and
 * first-run steps, and interfaces through which shared code reaches platform features. ApiLocation
 * is the central table: each value names one server endpoint, and its Description attribute
 * carries that endpoint's relative path, so the attribute is what ties a value to a route. The
 * interfaces cover app launching, Apple sign-in, device and location data, file writing and
 * thumbnails, crash reporting, HealthKit and step counting. They declare members without bodies,
 * so each platform has to provide the behavior.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// Unlike EventHandler, a handler of this type returns a Task, so the code raising the event
    /// can await it. When several handlers are subscribed, invoking the delegate directly returns
    /// only the last handler's Task. Awaiting every subscriber therefore means walking
    /// GetInvocationList and awaiting each Task.
    /// </summary>
    public delegate System.Threading.Tasks.Task TaskEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 單一登入背景色設定
    /// </summary>
    public enum AppleSignInButtonStyle
    {
        /// <summary>
        /// Black is the first member and so has value 0, which makes it what an unset field of this
        /// type holds.
        /// </summary>
        Black,
        White,
        /// <summary>
        /// WhiteOutline is 2. The three styles are distinguished only by value here, and any visual
        /// difference comes from the code that reads them.
        /// </summary>
        WhiteOutline
    }

    /// <summary>
    /// No member sets a number, so values follow declaration order from Unknow at 0 to
    /// EvrivexCardRequestCodeDoRegist at 11. A default or unmatched target therefore lands on
    /// Unknow. Inserting a member in the middle shifts every later number, which matters anywhere
    /// these values are stored or compared as integers.
    /// </summary>
    public enum UriLinkTarget
    {
        /// <summary> 未知 </summary>
        Unknow,
        /// <summary> 最新消息 </summary>
        News,
        /// <summary> 行事曆 </summary>
        Calendar,
        /// <summary> 關係人 </summary>
        Relative,
        /// <summary> 市民卡 </summary>
        EvrivexCard,
        /// <summary>
        /// The four test members are declared before the request-code members, so EvrivexCardTest
        /// is 5 and EvrivexCardRequestCode is 9. Each test member pairs by name with the member
        /// that lacks the Test suffix.
        /// </summary>
        EvrivexCardTest,
        EvrivexCardRequestCodeTest,
        EvrivexCardRequestCodeDoBindingTest,
        EvrivexCardRequestCodeDoRegistTest,
        /// <summary>
        /// These three are numbered 9 to 11 and share no numbering with ApiLocation, so converting
        /// between the two enums has to go by name or by an explicit mapping, not by a cast.
        /// </summary>
        EvrivexCardRequestCode,
        EvrivexCardRequestCodeDoBinding,
        EvrivexCardRequestCodeDoRegist
    }

    /// <summary>
    /// Every member except Undefined has a Description whose text is a relative path starting with
    /// api/. Reading it by reflection, through GetField on the member name and then
    /// GetCustomAttribute of DescriptionAttribute, gives "api/Login/Enter" for Login, for example.
    /// Numbers are grouped by feature: login uses 1 to 19, measurements start at 100, wearables at
    /// 2410 and logging at 9001. They are not contiguous and do not follow source order;
    /// MemberGroupList is 591 while it sits among the 50s. Every number is distinct, so each value
    /// maps back to exactly one name and one path.
    /// </summary>
    public enum ApiLocation
    {
        /// <summary>
        /// FirstRun is the only negative value. At -1 it stays apart from Undefined at 0 and from
        /// every positive endpoint number.
        /// </summary>
        [System.ComponentModel.Description("api/Device")] FirstRun = -1,

        /// <summary>
        /// Undefined is 0 and has no Description, so it is what an unassigned ApiLocation holds. A
        /// path lookup on it finds no attribute; GetCustomAttribute returns null in that case, so a
        /// lookup must handle a null result for this member.
        /// </summary>
        Undefined = 0,

        #region 登入服務
        /// <summary>
        /// Login, LoginByRole and Logout take 1 to 3 and the rest of the login block runs to 19.
        /// Numbers 9, 10 and 20 are used by no member.
        /// </summary>
        [System.ComponentModel.Description("api/Login/Enter")] Login = 1,
        [System.ComponentModel.Description("api/Login/Role")] LoginByRole = 2,
        [System.ComponentModel.Description("api/Login/Exit")] Logout = 3,
        [System.ComponentModel.Description("api/Login/Validation")] ValidationToken = 4,
        [System.ComponentModel.Description("api/Register")] Register = 5,
        [System.ComponentModel.Description("api/ShortMessage/Account/Send")] SmsAccountSend = 6,
        [System.ComponentModel.Description("api/ShortMessage/Account/Validation")] SmsAccountConfirm = 7,
        [System.ComponentModel.Description("api/ForgetPasscode/Generate")] ForgetPasscode = 8,
        [System.ComponentModel.Description("api/FirstTimeUse")] FirstTimeUse = 11,
        [System.ComponentModel.Description("api/FirstTimeUse/LatestContent")] FirstTimeUseLatestContent = 12,
        [System.ComponentModel.Description("api/Register/GetPrivacyPolicyContent")] PrivacyPolicycontent = 13,
        [System.ComponentModel.Description("api/Login/ValidationSameBindingTypeLoginIn")] ValidationSameBindingTypeLoginIn = 14,

        /// <summary>
        /// The request-code members 16 to 19 follow StewardAuth at 15. All five share the
        /// api/StewardAuth prefix and differ only in the final path segment.
        /// </summary>
        [System.ComponentModel.Description("api/StewardAuth/PostAuth")] StewardAuth = 15,           // 市民卡 舊版 - 已升級
        [System.ComponentModel.Description("api/StewardAuth/PostRequestCdoe")] EvrivexCardLoginRequestCode = 16,       // 申請市民卡QRCODE
        [System.ComponentModel.Description("api/StewardAuth/PostAuthByRequestCode")] StewardAuthRequestCode = 17,   // 市民卡登入 - 直接登入成功
        [System.ComponentModel.Description("api/StewardAuth/PostAuthDoBindingByRequestCode")] StewardAuthBindingRequestCode = 18,   // 市民卡登入 - 綁定帳號
        [System.ComponentModel.Description("api/StewardAuth/PostRegistByRequestCode")] StewardRegistRequestCode = 19,      // 市民卡登入 - 註冊新帳號
        #endregion

        #region 社區醫護
        /// <summary>
        /// The community-care block runs 21 to 28. The SMS revalidation entries then continue at 29
        /// and 30 outside any region, before news starts at 31.
        /// </summary>
        [System.ComponentModel.Description("api/Hospital/MainBoard")] HospitalMainBoard = 21,                  // 社區醫護首頁資料
        [System.ComponentModel.Description("api/Hospital/GetReminderList")] ReminderList = 22,                    // 通知列表
        [System.ComponentModel.Description("api/Hospital/GetReminderListWithPeople")] ReminderPatientList = 23,   // 通知列表
        [System.ComponentModel.Description("api/Hospital/UpdateReminderState")] UpdateReminderState = 24,        // 回報病人通知任務狀態
        [System.ComponentModel.Description("api/Hospital/GetReminderDetail")] ReminderPatientDetail = 25,         // 通知病患個案明細
        [System.ComponentModel.Description("api/Hospital/GetBasePhraseMaster")] BascPhraseMaster = 26,             // 預設基礎用語檔
        [System.ComponentModel.Description("api/Hospital/GetReminderHandleRecord")] ReminderHistoryData = 27,      // 處理狀況歷史列表
        [System.ComponentModel.Description("api/Hospital/GetReminderLastHandleRecord")] ReminderLastHistoryData = 28,    // 最近一次處理狀況
        #endregion

        /// <summary>
        /// ReValidationSend and ReValidation use the same api/ShortMessage/Account prefix as
        /// SmsAccountSend (6) and SmsAccountConfirm (7), but their numbers place them between the
        /// hospital and news blocks.
        /// </summary>
        [System.ComponentModel.Description("api/ShortMessage/Account/ReValidationSend")] ReValidationSend = 29,    // 簡訊 - 重新發送驗證
        [System.ComponentModel.Description("api/ShortMessage/Account/ReValidation")] ReValidation = 30,            // 簡訊 - 重新驗證

        #region 新聞服務
        /// <summary>
        /// News takes 31 to 40, and consultation starts at 41, so this block has no unused numbers
        /// left between its neighbours.
        /// </summary>
        [System.ComponentModel.Description("api/News")] News = 31,
        [System.ComponentModel.Description("api/News/Content")] NewsContent = 32,
        [System.ComponentModel.Description("api/News/Badge")] NewsBadge = 33,
        [System.ComponentModel.Description("api/News/Read")] NewsRead = 34,
        [System.ComponentModel.Description("api/News/Favorite")] NewsFavorite = 35,
        [System.ComponentModel.Description("api/News/Tags")] NewsTags = 36,
        [System.ComponentModel.Description("api/News/HotTags")] NewsHotTags = 37,
        [System.ComponentModel.Description("api/News/Permission")] NewsPermission = 38,
        [System.ComponentModel.Description("api/News/ReadAndBadge")] NewsReadAndBadge = 39,
        [System.ComponentModel.Description("api/News/PermissionAndGetItem")] NewsPermissionAndGetItem = 40,
        #endregion

        #region 專家服務
        /// <summary>
        /// Consultation spans 41 to 49, but ConsultGetHead sits in the main-board block at 414. A
        /// range check of 41 to 49 therefore does not catch every consultation route.
        /// </summary>
        [System.ComponentModel.Description("api/Consult/HeadList")] ConsultHeadList = 41,
        [System.ComponentModel.Description("api/Consult/Conversation")] ConsultConversation = 42,
        [System.ComponentModel.Description("api/Consult/PickerList")] ConsultPickerList = 43,
        [System.ComponentModel.Description("api/Consult/ConsultAddQuestion")] ConsultAddQuestion = 44,
        [System.ComponentModel.Description("api/Consult/ConsultAddCentent")] ConsultAddCentent = 45,
        [System.ComponentModel.Description("api/Consult/CategoryList")] ConsultCategoryList = 46,
        [System.ComponentModel.Description("api/Consult/GetPhone")] ConsultGetPhone = 47,
        [System.ComponentModel.Description("api/Consult/SetReader")] ConsultSetReader = 48,
        [System.ComponentModel.Description("api/Consult/BelongToOrg")] ConsultBelongToOrg = 49,
        #endregion

        #region 民眾服務
        /// <summary>
        /// Member endpoints start at 50, but calendar owns 60, so later member entries take 591 to
        /// 600, plus 521 for OrgHealthStationList. A check of 50 to 59 would miss most of the group
        /// and message routes.
        /// </summary>
        [System.ComponentModel.Description("api/Member/GetMemberInfo")] MemberInfo = 50,
        [System.ComponentModel.Description("api/Member/GetMemberDataList")] MemberList = 51,
        [System.ComponentModel.Description("api/Member/GetMemberShipDataList")] MemberShipList = 52,

        [System.ComponentModel.Description("api/Member/UploadMemberConsent")] UploadMemberConsent = 53,
        [System.ComponentModel.Description("api/Member/LongCare/Service/List")] MemberLongCareServiceList = 54,
        [System.ComponentModel.Description("api/Member/SetData/Get")] GetMembmerSetData = 55,    // 狀態一覽情境設定
        [System.ComponentModel.Description("api/Member/SetData/Save")] SaveMembmerSetData = 56,    // 狀態一覽情境設定
        [System.ComponentModel.Description("api/Member/Notice/Send")] SendMemberNotice = 57,   // 居家照護民眾發送告警通知
        [System.ComponentModel.Description("api/Member/Detail/Block/Get")] MemberDetailBlock = 58,   // 檢驗檢查 - 民眾資訊區塊
        [System.ComponentModel.Description("api/Member/MeasureRecentData/Get")] MemberExamineMeasure = 59,   // 檢驗檢查 - 量測數據: 最近一筆量測數據(用在檢驗檢查查詢部分, api/MeasureData/xxx 為改量測用(App))

        /// <summary>
        /// The numbers 591 to 599 append one digit to 59, the last plain member value, and
        /// ApplyingCareMember continues at 600. None of them collides with another member.
        /// </summary>
        [System.ComponentModel.Description("api/Member/Get/GroupDataList")] MemberGroupList = 591,  //群組列表
        [System.ComponentModel.Description("api/Member/Get/GroupDataDetail")] MemberGroupDetail = 592, // 群組詳細
        [System.ComponentModel.Description("api/Member/Remove/GroupData")] RemoveGroupDetail = 593,   // 移除群組
        [System.ComponentModel.Description("api/Member/Add/GroupData")] AddGroupDetail = 594, // 新增群組
        [System.ComponentModel.Description("api/Member/Get/Message/PhraseMaster")] MemberMessagePhrase = 595,  // GetMessagePhrase
        [System.ComponentModel.Description("api/Member/Add/GroupDataPhrase")] AddMemberMessagePhrase = 596,    // AddGroupDataPhrase
        [System.ComponentModel.Description("api/Member/Get/Message/MemberCount")] GetMessageMemberCount = 597,    // 文字訊息 民眾數
        [System.ComponentModel.Description("api/Member/Get/GuardianMessageHistory")] GuardianMessageHistory = 598,   // 文字訊息 - 發訊歷史
        [System.ComponentModel.Description("api/Member/Send/GuardianMessage")] SendGuardianMessage = 599, // 文字訊息 - 送出文字
        [System.ComponentModel.Description("api/Member/ApplyingCareMember/List")] ApplyingCareMember = 600, // 申請中的關懷戶名單

        /// <summary>
        /// OrgHealthStationList (521) belongs to this member region even though its path is under
        /// api/HealthStation. The health-kiosk region below uses 170 to 173, so grouping by number
        /// alone would separate these related routes.
        /// </summary>
        [System.ComponentModel.Description("api/HealthStation/GetDataByLoginOrg")] OrgHealthStationList = 521, // 健康亭列表
        #endregion

        #region 月曆行事曆
        /// <summary>
        /// Calendar takes 60 to 65. Its list route is the bare api/Calendar, and the other five add
        /// one segment to it.
        /// </summary>
        [System.ComponentModel.Description("api/Calendar")] CalendarEventList = 60,                //月曆行事曆
        [System.ComponentModel.Description("api/Calendar/EventDateList")] CalendarEventDateList = 61,           //月曆行事曆
        [System.ComponentModel.Description("api/Calendar/Event")] CalendarEvent = 62,                   // 行事曆項目資料
        [System.ComponentModel.Description("api/Calendar/Save")] CalendarEventSave = 63,               // 行事曆項目儲存
        [System.ComponentModel.Description("api/Calendar/StatusSave")] CalendarEventStatusSave = 64,         // 行事曆狀態儲存
        [System.ComponentModel.Description("api/Calendar/DeleteEvent")] CalendarEventDelete = 65,           // 刪除行事曆檔案
        #endregion

        #region 帳號服務
        /// <summary>
        /// Account takes 70 to 79, then 791 to 794 append a digit to 79, as the member block does
        /// with 59. RegisterEmail (77) lives here by number even though its path is under
        /// api/Register.
        /// </summary>
        [System.ComponentModel.Description("api/Account/BasicData")] AccountBasicData = 70,    // 帳號
        [System.ComponentModel.Description("api/Account/BasicData/Save")] SaveAccountBasicData = 71,    // 帳號
        [System.ComponentModel.Description("api/Account/AuthorizationData")] AccountAuthorizationData = 72,    // 個資提供方
        [System.ComponentModel.Description("api/Account/AuthorizationData/Save")] SaveAccountAuthorizationData = 73,    // 個資提供方
        [System.ComponentModel.Description("api/Account/Data")] AccountData = 74,    // 基本資料
        [System.ComponentModel.Description("api/Account/Data/Save")] SaveAccountData = 75,    // 基本資料
        [System.ComponentModel.Description("api/Account/Binding")] AccountBinding = 76,    // 社交帳號綁定/解除
        [System.ComponentModel.Description("api/Register/Email")] RegisterEmail = 77,    // Email
        [System.ComponentModel.Description("api/Account/ChangePasscode")] ChangePasscode = 78,      // 修改密碼
        [System.ComponentModel.Description("api/Account/AuthQRData")] AuthQRData = 79,    // QRCode
        /// <summary>
        /// SigleSignOn is used exactly as spelled. The enum name and the path text match each
        /// other, and the path is sent as written.
        /// </summary>
        [System.ComponentModel.Description("api/Account/SigleSignOn")] SigleSignOn = 791,    // 單一登入
        [System.ComponentModel.Description("api/Account/HeadImageList")] HeadImageData = 792,    // 大頭貼 - 取得列表
        [System.ComponentModel.Description("api/Account/HeadImageData/Save")] SaveHeadImageData = 793,    // 大頭貼 - - 設定
        [System.ComponentModel.Description("api/Account/HeadImageData/Delete")] DeleteHeadImageData = 794,    // 大頭貼 - - 刪除
        #endregion

        #region 關懷戶
        /// <summary>
        /// Care-member routes use 80 to 89, and 891 and 892 further down append a digit to 89 in
        /// the same way as the account and member blocks.
        /// </summary>
        [System.ComponentModel.Description("api/CareMember/Apply")] CareMemberPrepareApply = 80,    // 關懷戶申請表
        [System.ComponentModel.Description("api/CareMember/Apply/Save")] CareMemberSaveApplyData = 81,  // 送出關懷戶申請表
        [System.ComponentModel.Description("api/CareMember/Modify")] CareMemberModifyData = 82,  // 關懷戶異動申請表
        [System.ComponentModel.Description("api/CareMember/Modify/Save")] CareMemberSaveModifyData = 83,  // 送出關懷戶異動申請表
        [System.ComponentModel.Description("api/CareMember/Apply/List")] CareMemberListData = 84,  // 關懷戶審核列表
        [System.ComponentModel.Description("api/CareMember/Info")] CareMemberInfo = 85,  // 關懷戶資訊
        [System.ComponentModel.Description("api/CareMember/Modify/SaveJoinSec")] CareMembeSaveJoinData = 86,  // 關懷戶加入同意書
        [System.ComponentModel.Description("api/CareMember/Signature")] CareMembeSignatureData = 87,  // 關懷戶加入同意書
        [System.ComponentModel.Description("api/CareMember/UploadSignature")] UploadSignature = 88,  // 關懷戶加入同意書上傳
        [System.ComponentModel.Description("api/CareMember/Cancel")] CareMembeCancel = 89,  // 關懷戶申請註銷

        [System.ComponentModel.Description("api/CareMember/ComfirmToMatch")] ConfrimToMatch = 891,  // 關懷戶確認串聯(健康主管機關)
        [System.ComponentModel.Description("api/CareMember/Apply/CheckApplyIdNo")] CheckApplyIdNo = 892,  // 關懷戶申請 - 身分證號將碼器驗是否申請
        #endregion

        #region 院所資料
        /// <summary>
        /// Organization routes take 90 to 95. All six share the api/Organization prefix and fill
        /// the range with no gaps.
        /// </summary>
        [System.ComponentModel.Description("api/Organization/Hospital")] GetHospitalList = 90,  // 取得醫院列表
        [System.ComponentModel.Description("api/Organization/Cooperation")] GetCooperationList = 91,  // 取得社區醫護列表
        [System.ComponentModel.Description("api/Organization/GetPhone")] GetOrganizationPhone = 92,  // 取得院所電話
        [System.ComponentModel.Description("api/Organization/Clinic")] GetClinicList = 93,  // 取得健康站列表(健康主管機關)
        [System.ComponentModel.Description("api/Organization/MatchHospital")] GetMatchHospitalList = 94,  // 取得串聯院所列表
        [System.ComponentModel.Description("api/Organization/MatchClinic")] GetMatchClinicList = 95,  // 取得串聯診所列表
        #endregion

        #region 生理量測 100 ~ 199
        /// <summary>
        /// Measurements 100 to 116 form four triples, each ordered blood pressure, blood glucose,
        /// BMI: lists are 100 to 102, saves 103 to 105, updates 111 to 113 and deletes 114 to 116.
        /// The numbers 106 to 110 hold the extra routes between the save and update triples.
        /// </summary>
        [System.ComponentModel.Description("api/MeasureData/BloodPressureList")] MeasureBloodPressureList = 100,    // 血壓列表
        [System.ComponentModel.Description("api/MeasureData/BloodGlucoseList")] MeasureBloodGlucoseList = 101,      // 血糖列表
        [System.ComponentModel.Description("api/MeasureData/BmiList")] MeasureBmiList = 102,                          // BMI列表
        [System.ComponentModel.Description("api/MeasureData/SaveBloodPressure")] MeasureBloodPressureSave = 103,      // 血壓 - 儲存
        [System.ComponentModel.Description("api/MeasureData/SaveBloodGlucose")] MeasureBloodGlucoseSave = 104,        // 血糖 - 儲存
        [System.ComponentModel.Description("api/MeasureData/SaveBmi")] MeasureBmiSave = 105,                          // BMI - 儲存
        [System.ComponentModel.Description("api/MeasureData/BmiData")] BmiData = 106,                          // BMI (包含標準體重)
        [System.ComponentModel.Description("api/MeasureData/ElectrocardiogramList")] MeasureElectrocardiogramList = 107,        // 心電圖 - 日期/量測值列表
        [System.ComponentModel.Description("api/MeasureData/ElectrocardiogramReport")] ElectrocardiogramReport = 108,            // 心電圖 - 下載報表
        [System.ComponentModel.Description("api/MeasureData/SaveBodyTemperature")] BodyTemperatureSave = 109,            // 體溫 - 儲存
        [System.ComponentModel.Description("api/MeasureData/CheckMeasureDataSaveAuth")] CheckMeasureDataSaveAuth = 110,  // 量測數據 - 檢查是否有如此功能

        /// <summary>
        /// The update and delete triples follow the same order as the list and save triples. For
        /// example, blood glucose is always the middle value: 101, 104, 112 and 115.
        /// </summary>
        [System.ComponentModel.Description("api/MeasureData/UpdateBloodPressure")] MeasureBloodPressureUpdate = 111,    // 血壓 - 修改
        [System.ComponentModel.Description("api/MeasureData/UpdateBloodGlucose")] MeasureBloodGlucoseUpdate = 112,      // 血糖 - 修改
        [System.ComponentModel.Description("api/MeasureData/UpdateBmi")] MeasureBmiUpdate = 113,                          // Bmi - 修改
        [System.ComponentModel.Description("api/MeasureData/DeleteBloodPressure")] MeasureBloodPressureDelete = 114,    // 血壓 - 刪除
        [System.ComponentModel.Description("api/MeasureData/DeleteBloodGlucose")] MeasureBloodGlucoseDelete = 115,  // 血糖 - 刪除
        [System.ComponentModel.Description("api/MeasureData/DeleteBmi")] MeasureBmiDelete = 116,  // Bmi - 刪除

        #endregion

        #region 線上掛號
        /// <summary>
        /// Online registration takes 150 to 155, inside the 100 to 199 span named by the
        /// measurement region label. That label only describes the numbering; the compiler does not
        /// enforce it.
        /// </summary>
        [System.ComponentModel.Description("api/OnlineRegister/MedicalInstitutionList")] MedicalInstitutionList = 150,    // 醫療機構 - 醫療機構列表

        [System.ComponentModel.Description("api/OnlineRegister/DivisionList")] DivisionList = 151,                          // 科別列表

        [System.ComponentModel.Description("api/OnlineRegister/ClinicInfoList")] ClinicInfoList = 152,                      // 門診資訊列表

        [System.ComponentModel.Description("api/OnlineRegister/CheckClinicStatus")] CheckClinicStatus = 153,                // 門診 - 檢查是否門診中

        [System.ComponentModel.Description("api/OnlineRegister/Register")] OnlineRegister = 154,                            // 門診 - 送出掛號表單

        [System.ComponentModel.Description("api/OnlineRegister/BasicData")] OnlineRegisterBasicData = 155,                            // 門診 - 使用者基本資料
        #endregion

        #region 健康亭 170 ~ 190
        /// <summary>
        /// Health kiosk takes 170 to 173. Its region label says 170 to 190, which overlaps the
        /// government-resource label of 180 to 189 and the feedback label of 190 to 199. Only the
        /// assigned numbers count, and none of them collide.
        /// </summary>
        [System.ComponentModel.Description("api/HealthStation")] HealthStationList = 170,           // 健康亭 - 取得健康亭地圖點位列表

        [System.ComponentModel.Description("api/HealthStation/Detail")] HealthStationDetail = 171,            // 健康亭 - 健康亭明細

        [System.ComponentModel.Description("api/HealthStation/Area")] HealthStationArea = 172,              // 健康亭 - 取得健康亭所在區域資料

        [System.ComponentModel.Description("api/HealthStation/PatientStation")] PatientHealthStationDetail = 173,   // 健康諮詢 - 個案健康亭明細資料
        #endregion

        #region 政府資源 180 ~ 189
        /// <summary>
        /// This path ends with a slash, as AppNoticeList's does, while most others do not. Code
        /// that builds URLs from these strings receives the text exactly as written.
        /// </summary>
        [System.ComponentModel.Description("api/GovermentResource/")] GovermentResouceData = 180,        // 政府資源 - 平台列表

        [System.ComponentModel.Description("api/GovermentResource/AddCounter")] ResouceAddCounter = 181,         // 政府資源 - 加1計數
        #endregion

        #region 意見回覆 190 ~ 199
        /// <summary>
        /// UserFeedbackSave has no trailing comma. Every member after it instead begins with a
        /// leading comma, so a new entry below must start with a comma, and one inserted directly
        /// after this line needs a comma between the two.
        /// </summary>
        [System.ComponentModel.Description("api/UserFeedback/Save")] UserFeedbackSave = 190             // 意見回覆 - 儲存
        #endregion

        #region 健康訪視
        ,[System.ComponentModel.Description("api/Visit/GetVisitScheduleListData")] VisitScheduleListData = 200  // 取得訪視排程列表
        ,[System.ComponentModel.Description("api/Visit/GetVisitDataList")] VisitDataList = 201          // 取得訪視資料列表
        ,[System.ComponentModel.Description("api/Visit/ScheduleData/Save")] SaveScheduleData = 202   // 儲存訪視排程
        ,[System.ComponentModel.Description("api/Visit/Schedule/NewestData")] ScheduleNewestData = 203 // 取得最新訪視排程比數
        ,[System.ComponentModel.Description("api/Visit/ScheduleData/Cancel")] CancelScheduleData = 204   // 取消訪視排程
        ,[System.ComponentModel.Description("api/Visit/Schedule/ToDayData")]ScheduleToDayData = 205    // 訪視關卡 - 取得當日任務
        ,[System.ComponentModel.Description("api/Visit/Auth/QrCode")] VisitAuthQrCode = 206  // 訪視關卡 - 取得二維碼

        ,[System.ComponentModel.Description("api/Visit/Auth/SignatureImage")] VisitSignatureImage = 207  // 訪視關卡 - 存取簽名圖
        ,[System.ComponentModel.Description("api/Visit/Data")] GetVisitData = 208     // 訪視關卡 - 執行訪視任務作業
        ,[System.ComponentModel.Description("api/Visit/Save/ToDoData")] SaveToData = 209 // 訪視關卡 - 執行訪視任務作業
        ,[System.ComponentModel.Description("api/Visit/Save/VisitData")] SaveVisitData = 210 // 訪視關卡 - 執行訪視
        ,[System.ComponentModel.Description("api/Visit/Evaluation/List")] EvaluationList = 211 // 訪後評估 - 訪後評估列表
        ,[System.ComponentModel.Description("api/Visit/Evaluation/Data")] EvaluationData = 212 // 訪後評估 - 訪後評估紀錄
        ,[System.ComponentModel.Description("api/Visit/Evaluation/Save")] SaveEvaluationData = 213 // 訪後評估 - 存取訪後評估訪視紀錄
        ,[System.ComponentModel.Description("api/Visit/Save/VisitAfterData")] SaveVisitAfterData = 214 // 訪後評估 - 執行訪後評估

        ,[System.ComponentModel.Description("api/Visit/Auth/OCR")] VisitAuthOCRCode = 215  // 訪視關卡 - OCR結果上傳
        #endregion

        #region 關懷圈
        ,[System.ComponentModel.Description("api/CareCircle/Reminder")] CareCircleReminder = 301 //關懷圈提醒列表
        ,[System.ComponentModel.Description("api/CareCircle/ReminderDetail")] CareCircleReminderDetail = 302 //關懷圈提醒明細
        ,[System.ComponentModel.Description("api/CareCircle/TracedCareCircleData")] CareCircleTracedData = 303 //關懷圈列表
        ,[System.ComponentModel.Description("api/CareCircle/CareCircleMeasureData")] CareCircleMeasureData = 304 //關懷圈量測數據
        ,[System.ComponentModel.Description("api/CareCircle/CareCircleMeasureRecentData")] CareCircleMeasureRecentData = 305 //關懷圈量測數據
        ,[System.ComponentModel.Description("api/CareCircle/CareCircleGetAccountConversMemberInfo")] CareCircleGetAccountConversMemberInfo = 306 //查詢有使用APP的民眾
        ,[System.ComponentModel.Description("api/CareCircle/RemoveTraceAccount")] CareCircleRemoveTraceAccount = 307 //移除關懷的人
        ,[System.ComponentModel.Description("api/CareCircle/RemoveTraceMeAccount")] CareCircleRemoveTraceMeAccount = 308 //移除正閱讀中的關懷資料
        ,[System.ComponentModel.Description("api/CareCircle/CareCircleGetMemberInfoByAuthenticationCode")] CareCircleGetMemberInfoByAuthenticationCode = 309 //依據認證碼查詢民眾資訊
        ,[System.ComponentModel.Description("api/CareCircle/AddTraceAccount")] CareCircleAddTraceAccount = 310 //新增關懷民眾
        ,[System.ComponentModel.Description("api/CareCircle/TraceMeCareCircleData")] CareCircleTraceMeCareCircleData = 311 //關我之民眾列表
        ,[System.ComponentModel.Description("api/CareCircle/GetData")] CareCircleDataByRowId = 312  //關我之民眾資訊
        ,[System.ComponentModel.Description("api/CareCircle/SaveAuthorization")] CareCircleSaveAuthorization = 313  //儲存關懷角色授權
        ,[System.ComponentModel.Description("api/CareCircle/QRCode")] CareCircleQRCode = 314  //關懷QRCode
        #endregion

        #region 健康服務
        ,[System.ComponentModel.Description("api/WeatherAir/Weather")] Weather = 400             // 天氣
        ,[System.ComponentModel.Description("api/WeatherAir/AirQuantity")] AirQuantity = 401       // 空氣品質
        #endregion

        #region 主版
        ,[System.ComponentModel.Description("api/MainBoard")] MainBoard = 410               // 主版資料
        ,[System.ComponentModel.Description("api/Account/QRCode")] AccountQRCode = 411          // 產生民眾的QRCode
        ,[System.ComponentModel.Description("api/Account/Notice")] RightMenuNotice = 412           // 取得右側主選單通知
        ,[System.ComponentModel.Description("api/Account/ReadNotice")] RightMenuNoticeRead = 413           // 變更右側主選單通知 - 已讀
        ,[System.ComponentModel.Description("api/Consult/GetHead")] ConsultGetHead = 414        // 健康顧問共有資訊
        ,[System.ComponentModel.Description("api/Account/CloudDataAuth")] CloudDataAuth = 415                // 雲端資料庫資料 - 授權查詢
        ,[System.ComponentModel.Description("api/Account/SaveCloudDataAuth")] SaveCloudDataAuth = 416        // 雲端資料庫資料 - 儲存單一同意選項
        ,[System.ComponentModel.Description("api/MainBoard/Save")] MainBoardSave = 417        // 主版資料 - 儲存
        #endregion

        #region 加入民眾服務
        ,[System.ComponentModel.Description("api/Register/CheckValidateEmail")] CheckValidateEmail = 420             // 檢查信箱是否驗證成功
        ,[System.ComponentModel.Description("api/Register/ValidateEmail")] ValidateEmailCode = 421             // 驗證使用者信箱
        ,[System.ComponentModel.Description("api/Register/SendValidateEmail")] SendValidateEmail = 422         // 發送信箱驗證信
        #endregion

        #region 系統消息服務
        ,[System.ComponentModel.Description("api/AppNotice/")] AppNoticeList = 500            // 系統消息 - 列表
        ,[System.ComponentModel.Description("api/AppNotice/Read")] AppNoticeRead = 501            // 系統消息 - 設定已讀
        #endregion

        #region 穿戴式設備服務
        // 走路
        ,[System.ComponentModel.Description("api/Walk/Instant")] WalkInstant = 2410             // 走路 - 即時資料
        ,[System.ComponentModel.Description("api/Walk/Trend")] WalkTrend = 2411           // 走路 - 趨勢
        ,[System.ComponentModel.Description("api/Walk/DateInterval")] WalkDateInterval = 2412     // 走路 - 取得區間資料
        ,[System.ComponentModel.Description("api/Walk/SaveRecords")] SaveWalkRecords = 2413     // 走路 - 存取資料
        // 睡眠
        ,[System.ComponentModel.Description("api/Sleep/Instant")] SleepInstant = 2420              // 睡眠 - 即時資料
        ,[System.ComponentModel.Description("api/Sleep/Trend")] SleepTrend = 2421              // 睡眠 - 趨勢
        ,[System.ComponentModel.Description("api/Sleep/AddOrUpdate")] SleepAddOrUpdate = 2422    // 睡眠 - 新增/修改
        ,[System.ComponentModel.Description("api/Sleep/Delete")] SleepDelete = 2423        // 睡眠 - 刪除
        ,[System.ComponentModel.Description("api/Sleep/Get")] SleepGet = 2424       // 睡眠 - 依據日期取得睡眠資料
        // 飲食
        ,[System.ComponentModel.Description("api/Diet/Instant")] DietInstant = 2430        // 飲食 - 即時資料
        ,[System.ComponentModel.Description("api/Diet/Trend")] DietTrend = 2431          // 飲食 - 趨勢
        ,[System.ComponentModel.Description("api/Diet/Description")] DietDescription = 2432   // 飲食 - 整日描述
        ,[System.ComponentModel.Description("api/Diet/AddDiet")] DietAdd = 2433               // 飲食 - 新增飲食記錄
        ,[System.ComponentModel.Description("api/Diet/CategoryList")] DietCategoryList = 2434 // 飲食 - 飲食分類列表
        ,[System.ComponentModel.Description("api/Diet/DateData")] DietDateData = 2435         // 飲食 - 取得日期區間飲食資料
        ,[System.ComponentModel.Description("api/Diet/UpdateDiet")] DietUpdate = 2436     // 飲食 - 更新飲食
        ,[System.ComponentModel.Description("api/Diet/GetDiet")] DietGet = 2437     // 飲食 - 取得飲食
        ,[System.ComponentModel.Description("api/Diet/DeleteDiet")] DietDelete = 2438     // 飲食 - 刪除飲食
        ,[System.ComponentModel.Description("api/Diet/GetFood")] DietGetFood = 2439     // 飲食 - 取得飲食
        // 用藥
        ,[System.ComponentModel.Description("api/Medicine/AlarmList")] MedAlarmList = 2440        // 用藥 - 取得用藥鬧鐘列表
        ,[System.ComponentModel.Description("api/Medicine/Alarm")] MedAlarm = 2441     // 用藥 - 更新用藥鬧鐘
        ,[System.ComponentModel.Description("api/Medicine/Update")]MedUpdate = 2442      // 用藥 - 用藥回報
        ,[System.ComponentModel.Description("api/Medicine/AlarmUpdate")]MedAlarmUpdate = 2443 // 用藥 - 修改藥單鬧鐘
        ,[System.ComponentModel.Description("api/Medicine/MedicineList")]MedicineList = 2444 // 用藥 - 藥單列表
        ,[System.ComponentModel.Description("api/Medicine/Medicine")]Medicine = 2445   // 用藥 - 藥單明細
        ,[System.ComponentModel.Description("api/Medicine/Delete")]MedDelete = 2446  // 刪除藥單
        ,[System.ComponentModel.Description("api/Medicine/RelativeList")]RelativeList = 2447  // 查詢有用藥資料的民眾
        ,[System.ComponentModel.Description("api/Medicine/DeleteAlarm")]DeleteMedicineAlarm = 2448  // 刪除用藥時間
        ,[System.ComponentModel.Description("api/Medicine/UpdateStatus")]UpdateMedicineStatus = 2508  // 民眾本人刪除全部藥單

        // 飲食之食物搜尋
        ,[System.ComponentModel.Description("api/Diet/FoodListByKeyword")]DietFoodListByKeyword = 2449 // 飲食 - 食物查詢
        ,[System.ComponentModel.Description("api/Diet/FoodList")]DietFoodList = 2450 // 飲食 - 食物資訊列表
        #endregion

        #region 媒合服務
        ,[System.ComponentModel.Description("api/Match/MemberList")] MatchMemberList = 2501 // 機構頁面 - 民眾媒合列表
        ,[System.ComponentModel.Description("api/Match/OrganizationList")] MatchOrganizationList = 2502 // 民眾頁面 - 機構媒合列表
        ,[System.ComponentModel.Description("api/Match/DoMatchMember")] DoMatchMember = 2503 // 機構頁面 - 執行媒合民眾
        ,[System.ComponentModel.Description("api/Match/DoMatchOrganization")] DoMatchOrganization = 2504 // 民眾頁面 - 執行媒合機構
        ,[System.ComponentModel.Description("api/Match/AreaList")] MatchAreaList = 2505 // 媒合 - 地區連動列表
        ,[System.ComponentModel.Description("api/Match/GetMatchMember")] GetMatchMember = 2506 // 機構頁面 - 取得媒合民眾資料
        ,[System.ComponentModel.Description("api/Match/CancelMatchMember")] CancelMatchMember = 2507 // 機構頁面 - 取消媒合關係

        #endregion

        #region 健康檢測
        ,[System.ComponentModel.Description("api/StandardSetting/MemberStandardSettingData")] GetMemberStandardSettingData = 2801 // 標準值設定 - 取得民眾的標準設定資料
        ,[System.ComponentModel.Description("api/StandardSetting/UpdateExamineStandardEnabled")] StandardSettingUpdateEnabled = 2802 // 標準值設定 - 執行標準值客製化開啟 or 關閉 (每項檢測X有自當新增後才會執行)
        ,[System.ComponentModel.Description("api/StandardSetting/MemberStandardSettingItemAdd")] MemberStandardSettingItemAdd = 2803 // 標準值設定 - 執行檢測新增儲存 (客製化檢測項目新增)
        ,[System.ComponentModel.Description("api/StandardSetting/StandardSettingItemRemove")] StandardSettingItemRemove = 2804 // 標準值設定 - 執行檢測移除儲存
        ,[System.ComponentModel.Description("api/StandardSetting/StandardSettingData")] GetStandardSettingData = 2805 // 標準值設定 - 機構取得某一民眾設定值
        ,[System.ComponentModel.Description("api/StandardSetting/StandardSettingItemAdd")] StandardSettingItemAdd = 2806 // 標準值設定 - 機構執行檢測新增儲存
        ,[System.ComponentModel.Description("api/StandardSetting/GetDayNoticeRuleItem")] DayNoticeRuleItem = 2807 // 標準值設定 - 取得每日提醒活動量的行為規則
        #endregion

        #region 通卡相關
        ,[System.ComponentModel.Description("api/EvrivexMember/List")] EvrivexMemberList = 3001 // 市民卡相關 - 取得民眾列表
        ,[System.ComponentModel.Description("api/MainBoard/EvrivexMainBoard")] EvrivexMainBoard = 3002 // 市民卡相關 - 取得市民卡主版資料
        ,[System.ComponentModel.Description("api/EvrivexMember/UpdateAdministratorStatus")] EvrivexUpdateAdministratorStatus = 3003 // 市民卡相關 - 執行改變管理者狀態關係
        #endregion

        #region 統計相關
        ,[System.ComponentModel.Description("api/Statistics/MemberCount")] MemberCount = 3100 // 被服務民眾能見人數
        ,[System.ComponentModel.Description("api/Statistics/MemberTrend")] MemberTrend = 3101 // 被服務民眾趨勢
        ,[System.ComponentModel.Description("api/Statistics/MemberGroup")] MemberGroup = 3102 // 被服務民眾分群

        ,[System.ComponentModel.Description("api/Statistics/UsageRate")] UsageRateStatistics = 3110 // 使用率統計
		,[System.ComponentModel.Description("api/Statistics/SatisfactionScore")] SatisfactionScore = 3120 // 結構滿意度統計
		,[System.ComponentModel.Description("api/Statistics/SatisfactionCount")] SatisfactionCount = 3121 // 結構滿意度統計

        #endregion

        // Version Infomation
        ,[System.ComponentModel.Description("api/VersionInformation")] VersionInformationData = 3130 // 取得版本資訊
        ,[System.ComponentModel.Description("api/VersionInformation/List")] VersionInformationListData = 3131 // 取得版本資訊

        ,[System.ComponentModel.Description("api/Member/HospMemberData")] GetHospMember = 3132 // 取得民眾資訊(for醫院有宣告時使用的)

        #region Logger
        ,[System.ComponentModel.Description("api/Logger/Exception")] LogOfException = 9001 // 例外紀錄
        ,[System.ComponentModel.Description("api/Logger/Trace")] LogOfTrace = 9002 // 追蹤紀錄
        ,[System.ComponentModel.Description("api/Logger/TimeSpan")] LogOfTimeSpan = 9003 // TimeSpan
        #endregion

        #region HealthKit
        ,[System.ComponentModel.Description("api/HealthKit/Upload/Step")] UploadHealthKitStep = 9004 // HealthKit 上傳 Steop 資料
        #endregion
    }

    /// <summary>
    /// This enum has no access modifier, so it is internal to the assembly.
    /// CareCircleSettingTabButtonType below has the same two members and is public.
    /// </summary>
    enum SettingTabButtonType
    {
        TraceList,
        TraceMeList
    }

    /// <summary>
    /// TraceList is 0 and TraceMeList is 1 here and in the internal enum above, so an integer cast
    /// between the two keeps the same member name.
    /// </summary>
    public enum CareCircleSettingTabButtonType
    {
        TraceList,
        TraceMeList
    }

    /// <summary>
    /// Reminder, Dynamic and Setting are 0, 1 and 2 in declaration order. Reminder is therefore
    /// what an unset value of this type holds.
    /// </summary>
    public enum CareCircleTabButtonType
    {
        Reminder,

        Dynamic,

        Setting
    }

    /// <summary>
    /// 檢查拍照權限結果
    /// </summary>
    public enum CameraPermissionCheckResult
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknow = 0,

        /// <summary>
        /// 允許
        /// </summary>
        Allow,
        /// <summary>
        /// 拒絕
        /// </summary>
        Deny,
        /// <summary>
        /// 不支援
        /// </summary>
        Unsupport,
    }

    /// <summary>
    /// 檢查拍照權限結果
    /// </summary>
    public enum PhotoPermissionCheckResult
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknow = 0,

        /// <summary>
        /// 允許
        /// </summary>
        Allow,
        /// <summary>
        /// 拒絕
        /// </summary>
        Deny,
        /// <summary>
        /// 不支援
        /// </summary>
        Unsupport,
    }

    //關懷圈狀態
    public enum MemberStatus {
        /// <summary> 未知 </summary>
        [System.ComponentModel.Browsable(false)]
        None,
        /// <summary> 全部 </summary>
        [System.ComponentModel.Description("全部")]
        All,
        /// <summary> 新申請 </summary>
        [System.ComponentModel.Description("新申請")]
        NewMember,
        /// <summary> 已加入 </summary>
        [System.ComponentModel.Description("已加入")]
        Member
    }

    /// <summary>
    /// 首次使用步驟
    /// </summary>
    public enum FirstTimeUseStep
    {
        /// <summary>
        /// The steps are 0 to 2 in the order shown, so PrivacyPolicy comes first and is the
        /// default. Comparing or incrementing these values follows the step order only while the
        /// members stay in this sequence.
        /// </summary>
        PrivacyPolicy,
        BasicData,
        CloudDataSet
    }

    /// <summary>
    /// Default is 0, so an unset ImageName means Default. The other three members carry no assigned
    /// numbers and take 1 to 3.
    /// </summary>
    public enum ImageName
    {
        Default,
        MasIcon,
        MasAndroid,
        MasIos
    }

    /// <summary>
    /// No Flags attribute is set, yet Left is 1, Right is 2 and LeftAndRight is 3. Left | Right
    /// therefore produces 3, which equals LeftAndRight, and ToString on that result prints
    /// "LeftAndRight".
    /// </summary>
    public enum PageMenuMode
    {
        None,
        Left,
        Right,
        LeftAndRight
    }

    public interface IAppHandler
    {
        /// <summary>
        /// Takes the URI as a plain string, and awaiting it gives true or false. The interface sets
        /// no rule for a malformed uri, so that outcome depends on each implementation.
        /// </summary>
        Task<bool> LaunchAppAsync(string uri);
    }

    /// <summary>
    /// IsAvailable is a synchronous check, and the other three members are async. A caller can read
    /// IsAvailable before starting LoginAsync.
    /// </summary>
    public interface IAppleSignInService
    {
        bool IsAvailable { get; }

        /// <summary>
        /// Takes a user id string and yields a LoginStatus from DralaTix.OAuth.Login, so a stored
        /// sign-in can be checked without starting a new login.
        /// </summary>
        Task<DralaTix.OAuth.Login.LoginStatus> GetCredentialStateAsync(string ByUserId);

        /// <summary>
        /// Yields a DralaTix.OAuth.Account. The id passed to GetCredentialStateAsync is a plain
        /// string, so whatever the caller keeps from this account has to be turned into that
        /// string.
        /// </summary>
        Task<DralaTix.OAuth.Account> LoginAsync();

        Task LogoutAsync();
    }

    /// <summary>
    /// Mixes synchronous properties (Identifier, IPAddress, GpsEnabled) with async checks that can
    /// wait on the platform. GpsEnabled is marked Obsolete, so every use of it draws a compiler
    /// warning, while CheckGpsEnabledAsync covers the same setting by name.
    /// </summary>
    public interface IDeviceInfoManager
    {
        string Identifier { get; }

        /// <summary>
        /// This is an array, so a device with several network addresses can report all of them.
        /// </summary>
        string[] IPAddress { get; }

        [Obsolete]
        bool GpsEnabled { get; }

        /// <summary>
        /// The result uses the BluetoothState type from Plugin.BLE, so callers compare it against
        /// that library's state values instead of a type declared in this app.
        /// </summary>
        Task<Plugin.BLE.Abstractions.Contracts.BluetoothState> CheckBluetoothPermissionAsync();

        /// <summary>
        /// The return type is Xamarin.Essentials.Location. That library's own last-known lookup
        /// yields null when no fix is cached, so callers should allow for a null result.
        /// </summary>
        Task<Xamarin.Essentials.Location> GetLastKnownLocationAsync();

        /// <summary>
        /// The HttpClient comes from the device layer, so each platform decides how it is built.
        /// This interface does not fix whether the same instance is returned on every call.
        /// </summary>
        System.Net.Http.HttpClient GetHttpClient();

        Task<bool> CheckGpsEnabledAsync();
    }

    /// <summary>
    /// CurrentStep is a synchronous long giving a running count. IPedometer.QueryAsync instead
    /// takes a start and end time and returns a HealthKitStep.
    /// </summary>
    public interface IDroidPedometer
    {
        long CurrentStep { get; }
    }

    /// <summary>
    /// Both WriteBytesAsync overloads return a string. OpenFileAsync and two of the ThumbnailImage
    /// overloads take a file path string, so these members are tied together by paths rather than
    /// by a shared file object.
    /// </summary>
    public interface IFileManager
    {
        Task<string> WriteBytesAsync(string ByFileName, byte[] ByFile);

        /// <summary>
        /// Compared with the two-argument overload, this one adds a subdirectory ahead of the path.
        /// Overload resolution picks between them by the number of string arguments.
        /// </summary>
        Task<string> WriteBytesAsync(string BySubDirectory, string ByFilePath, byte[] ByFile);

        Task OpenFileAsync(string ByFilePath);

        /// <summary>
        /// Every ThumbnailImage overload takes a float percentage and an int quantity. This one
        /// works on bytes already in memory, while the string overloads start from a file path.
        /// </summary>
        Task<byte[]> ThumbnailImage(byte[] ByFile, float ByPercentage, int ByQuantity);

        Task<byte[]> ThumbnailImage(string ByFilePath, float ByPercentage, int ByQuantity);

        /// <summary>
        /// This is the only overload with a SaveFile flag. The three-argument path overload has no
        /// such flag and leaves that choice to the implementation.
        /// </summary>
        Task<byte[]> ThumbnailImage(string ByFilePath, float ByPercentage, int ByQuantity, bool SaveFile);
    }

    /// <summary>
    /// Puts two Firebase Crashlytics calls behind an interface, so shared code can call them
    /// without referencing a platform library.
    /// </summary>
    public interface IFirebaseCrashlytics
    {
        void SetUserId(string ById);

        void SendUnsentReports();
    }

    /// <summary>
    /// Authorization is read as a property, while RequestAuthorization returns void. A caller that
    /// requests access cannot await the answer through this interface and has to read Authorization
    /// again afterwards.
    /// </summary>
    public interface IHealthKitManager
    {
        /// <summary>
        /// The status type is declared in the NorreDor.HealthSteward namespace, not in this app's
        /// namespace.
        /// </summary>
        NorreDor.HealthSteward.iOSHealthKitAuthorizationStatus Authorization { get; }

        void RequestAuthorization();

        /// <summary>
        /// Returns a list of HealthKitStep for a date range, while IPedometer.QueryAsync returns a
        /// single HealthKitStep for a range.
        /// </summary>
        Task<List<HealthKitStep>> FindStep(DateTime ByBeginDate, DateTime ByEndDate);
    }

    /// <summary>
    /// ConverterImage returns object, which keeps any platform image type out of this signature, so
    /// the caller has to cast the result. CropImage stays in Stream form on both input and output.
    /// </summary>
    public interface IMageConverter
    {
        object ConverterImage(System.IO.Stream stream);

        System.IO.Stream CropImage(System.IO.Stream stream);
    }

    public interface IPedometer
    {
        Task<HealthKitStep> QueryAsync(DateTime ByStart, DateTime ByEnd);
    }

    /// <summary>
    /// Returns object, so the caller must cast it to whatever type the platform supplies.
    /// </summary>
    public interface IPhotoOverlay
    {
        object GetImageOverlay();
    }

    /// <summary>
    /// Lets a holder hand out its StandardPage through a read-only property, without the caller
    /// knowing the holder's concrete type.
    /// </summary>
    public interface IStandardParent
    {
        StandardPage StandardPage { get; }
    }
}
