/*
 * Collects one new standard-setting entry and submits it through StandardSettingServices; the
 * entry is either a limit-value rule for a measurement item or a day-after notice rule. The
 * constructor keeps the caller's request model, and Initialize binds it as the page's context,
 * loads the notice-rule choices, fills both pickers and shows the form section matching the
 * model's SourceType. On confirm, the chosen picker item is written into the model, DataVerify
 * checks it, and IsMemberLink selects the member or non-member add call. On an OK response
 * AddCompleted is raised and the page pops itself.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using System;
using System.Collections.Generic;
using System.Net;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StandardSettingAddPage : StandardButtonPage
    {
        /// <summary>
        /// Raised only after a successful add; because the pop at the end of OnConfirmClicked also
        /// requires a subscriber, the page stays open when no handler is attached.
        /// </summary>
        public event EventHandler AddCompleted;
        /// <summary>
        /// Reset to false at the start of each confirm click and set true only when the add call
        /// returns OK.
        /// </summary>
        private bool IsSuccess;  //判斷資料是否完成的判斷

        /// <summary>
        /// Serves as the BindingContext, so values from the XAML fields land here, and
        /// OnConfirmClicked also writes the picker selections into it before validation.
        /// </summary>
        private NorreDor.HealthSteward.ViewModels.StandardSettingAddRequestViewModel _RequestData; //請求檢查資料
        /// <summary>
        /// Stays null when the authorization check fails, and is left unchanged (null on first
        /// load) when the fetch returns a non-OK status, so the notice picker then has no items.
        /// </summary>
        private List<ExamineNoticeRuleMasterResponseViewModel> DayNoticeRuleItem; //提醒天數類型清單

        /// <summary>
        /// Name is the text shown in the picker; Value is the code copied into ExamineCode on
        /// confirm.
        /// </summary>
        public class PickerStringViewModel
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }
        public class PickerBigIntViewModel
        {
            public string Name { get; set; }
            public long Value { get; set; }
        }


        //檢查項目類別選擇
        private readonly List<PickerStringViewModel> ExamineCodeItem = new List<PickerStringViewModel>()
        {
            new PickerStringViewModel(){ Name = "收縮壓", Value = "BP_01" },
            new PickerStringViewModel(){ Name = "舒張壓", Value = "BP_02" },
            new PickerStringViewModel(){ Name = "空腹血糖", Value = "BG_AC" },
            new PickerStringViewModel(){ Name = "飯後血糖", Value = "BG_PC" },
            new PickerStringViewModel(){ Name = "總膽固醇", Value = "TC" },
            new PickerStringViewModel(){ Name = "三酸甘油酯", Value = "TG" },
            new PickerStringViewModel(){ Name = "高密度脂蛋白膽固醇", Value = "HDL-C" },
            new PickerStringViewModel(){ Name = "低密度脂蛋白膽固醇", Value = "LDL" },
            new PickerStringViewModel(){ Name = "AST(GOT)", Value = "9" },
            new PickerStringViewModel(){ Name = "ALT(GPT)", Value = "10" },
            new PickerStringViewModel(){ Name = "尿蛋白質", Value = "11" },
            new PickerStringViewModel(){ Name = "肌酸酐", Value = "12" },
            new PickerStringViewModel(){ Name = "腎絲球過濾率", Value = "13" },
            new PickerStringViewModel(){ Name = "醣化血色素", Value = "HbA1c" },
            new PickerStringViewModel(){ Name = "空腹血脂", Value = "15" },
            new PickerStringViewModel(){ Name = "腰圍", Value = "19" },
            new PickerStringViewModel(){ Name = "BMI", Value = "BMI" },
            new PickerStringViewModel(){ Name = "體脂肪", Value = "BF" },
        };

        //建構子
        public StandardSettingAddPage(StandardSettingAddRequestViewModel ByModel)
        {
            // Stored before InitializeComponent and Initialize because Initialize binds and reads
            // this model.
            _RequestData = ByModel;

            this.InitializeComponent();

            // Must follow InitializeComponent, since Initialize uses the pickers and content views
            // created by the XAML load; being async void, it is not awaited, so the constructor
            // returns before the rule list arrives.
            Initialize();
        }

        //初始化
        private async void Initialize()
        {
            ButtonText = "存檔";

            //資料綁定
            this.BindingContext = this._RequestData;

            //抓取量測項目資料
            var DataResponse = await StandardSettingServices.GetDayNoticeRuleItemData();
            // Only a passed authorization check followed by an OK status supplies the rule list;
            // any other status shows a failure message instead.
            if (!await CheckAuthorization(DataResponse, true))
            {
                DayNoticeRuleItem = null;
            }
            else if (DataResponse.StatusCode == HttpStatusCode.OK)
            {
                DayNoticeRuleItem = DataResponse.Data;
            }
            else
            {
                await ShowMessage("量測類別項目取得失敗！");
            }
            //選項設定
            Picker_DayNoticeRule.ItemsSource = DayNoticeRuleItem;
            // The examine picker is not bound to the model; its selected Value is copied into
            // ExamineCode in OnConfirmClicked.
            Picker_StandardExamineItem.ItemsSource = ExamineCodeItem;

            // Shows exactly one of the two input sections; any other SourceType leaves both as the
            // XAML set them.
            switch (this._RequestData.SourceType)
            {
                case StandardSettingSourceType.LimitValue:
                    this.ContentView_AddStandard.IsVisible = true;
                    this.ContentView_AddDayNotice.IsVisible = false;
                    this._RequestData.SourceType = StandardSettingSourceType.LimitValue;
                    break;
                case StandardSettingSourceType.DayAfterNotice:
                    this.ContentView_AddStandard.IsVisible = false;
                    this.ContentView_AddDayNotice.IsVisible = true;
                    this._RequestData.SourceType = StandardSettingSourceType.DayAfterNotice;
                    break;
                default:
                    break;
            }
        }

        //資料檢查
        private bool DataVerify(StandardSettingAddRequestViewModel ByModel, out string ErrorMessage)
        {
            // Every failed check appends its own line instead of stopping, so the user sees all
            // problems at once; for example, LimitValue with an empty ExamineCode and ExamineRank
            // 0 returns false with two lines.
            bool Result = true;
            ErrorMessage = string.Empty;

            if (ByModel.SourceType == StandardSettingSourceType.LimitValue)
            {
                if (ByModel.ExamineCode == null || ByModel.ExamineCode == string.Empty)
                {
                    ErrorMessage += "請選擇量測項目\n";
                    Result = false;
                }
                // A rank of 0 counts as not chosen.
                if (ByModel.ExamineRank == 0)
                {
                    ErrorMessage += "請選擇警告等級\n";
                    Result = false;
                }
                // A limit and its operator must be given together: LowerOperator set with
                // LowerLimit null asks for the value, while LowerOperator None with LowerLimit 5
                // asks for the operator; None with null passes, so either side may be left open.
                if (ByModel.LowerOperator != (int)ExamineStandardLowerOperatorType.None)
                {
                    if (ByModel.LowerLimit == null)
                    {
                        ErrorMessage += "請輸入下限值\n";
                        Result = false;
                    }
                }
                if (ByModel.UpperOperator != (int)ExamineStandardUpperOperatorType.None)
                {
                    if (ByModel.UpperLimit == null)
                    {
                        ErrorMessage += "請輸入上限值\n";
                        Result = false;
                    }
                }
                if (ByModel.LowerOperator == (int)ExamineStandardLowerOperatorType.None)
                {
                    if (ByModel.LowerLimit != null)
                    {
                        ErrorMessage += "請選擇下限值的判斷方式\n";
                        Result = false;
                    }
                }
                if (ByModel.UpperOperator == (int)ExamineStandardUpperOperatorType.None)
                {
                    if (ByModel.UpperLimit != null)
                    {
                        ErrorMessage += "請選擇上限值的判斷方式\n";
                        Result = false;
                    }
                }
            }
            // SourceType values other than these two skip every check and return true with an
            // empty message.
            if (ByModel.SourceType == StandardSettingSourceType.DayAfterNotice)
            {
                if (ByModel.DayNoticeMinorCode == DayNoticeExamineType.None)
                {
                    ErrorMessage += "請選擇量測項目類別\n";
                    Result = false;
                }
                // Seq 0 means no notice rule was picked, since the picker selection is only copied
                // into the model when an item is selected.
                if (ByModel.NoticeRuleMasterSeq == 0)
                {
                    ErrorMessage += "請選擇提醒天數\n";
                    Result = false;
                }
            }
            return Result ;
        }

        //確認按下後做的動作
        protected async override void OnConfirmClicked(object sender, EventArgs e)
        {
            string MessageString = string.Empty;
            IsSuccess = false;
            // Each branch below turns the loading indicator off before showing a message or
            // finishing.
            ShowLoadingUI = true;

            switch (_RequestData.SourceType)
            {
                //檢查該加種類是哪一種
                case StandardSettingSourceType.LimitValue:
                    // Copied only when an item is selected; otherwise the model keeps its earlier
                    // ExamineCode, and DataVerify reports it if empty.
                    var data = Picker_StandardExamineItem.SelectedItem as PickerStringViewModel;
                    if (data != null)
                    {
                        this._RequestData.ExamineCode = data.Value;
                    }
                    if (!DataVerify(_RequestData, out MessageString))
                    {
                        await ShowMessage(MessageString);
                        ShowLoadingUI = false;
                        return;
                    }
                    DataResponse response;
                    // IsMemberLink chooses between the member and non-member add endpoints; both
                    // receive the same model.
                    if (_RequestData.IsMemberLink)
                    {
                        response = await StandardSettingServices.AddMemberStandardSettingItem(_RequestData);
                    }
                    else
                    {
                        response = await StandardSettingServices.AddStandardSettingItem(_RequestData);
                    }
                    ShowLoadingUI = false;
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        IsSuccess = true;
                    }
                    else
                    {
                        // The server's message is appended so the user sees the reason for the
                        // failure.
                        await ShowMessage("新增失敗！" + response.Message);
                    }
                    break;
                case StandardSettingSourceType.DayAfterNotice:
                    // Only the rule's Seq is stored; the rest of the selected rule is not used.
                    var data2 = Picker_DayNoticeRule.SelectedItem as ExamineNoticeRuleMasterResponseViewModel;

                    if (data2 != null)
                    {
                        this._RequestData.NoticeRuleMasterSeq = data2.Seq;
                    }
                    if (!DataVerify(_RequestData, out MessageString))
                    {
                        await ShowMessage(MessageString);
                        ShowLoadingUI = false;
                        return;
                    }
                    // The response variable declared in the LimitValue section is in scope here
                    // because all switch sections share one scope; it is assigned in this section
                    // before being read.
                    if (_RequestData.IsMemberLink)
                    {
                        response = await StandardSettingServices.AddMemberStandardSettingItem(_RequestData);
                    }
                    else
                    {
                        response = await StandardSettingServices.AddStandardSettingItem(_RequestData);
                    }
                    ShowLoadingUI = false;
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        IsSuccess = true;
                    }
                    else
                    {
                        await ShowMessage("新增失敗！" + response.Message);
                    }
                    break;
                // A model with any other SourceType cannot be submitted and only gets a generic
                // failure message.
                default:
                    ShowLoadingUI = false;
                    await ShowMessage("新增失敗！");
                    break;
            }
            if (IsSuccess && AddCompleted != null)
            {
                // Subscribers run before the page is popped, so they can refresh the previous page
                // while this one is still on the stack.
                AddCompleted(this, EventArgs.Empty);
                await Navigation.PopAsync();
            }
        }
    }
}
