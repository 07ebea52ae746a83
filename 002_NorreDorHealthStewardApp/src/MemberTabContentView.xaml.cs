/*
 * Serves as the member tab on the home page, where each button opens one member health page: blood
 * pressure, blood glucose, BMI, electrocardiogram, sleep or diet. Each handler builds a new
 * MemberRequestViewModel with the same fixed RowId and pushes the page with Navigation.PushAsync.
 * The constructor loads the XAML before calling Initialize, and RefreshData loads nothing.
 */
namespace NorreDor.HealthStewardApp
{
    #region 使用套件
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    #endregion

    /// <summary>
    /// 會員Tab內容檢視。
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberTabContentView : TabContentView
    {
    #region 函式
        /// <summary>
        /// 建構函式。
        /// </summary>
       public MemberTabContentView(HomePage ByPage) : base(ByPage)
        {
            // This must run before anything uses the XAML controls, because it creates them and
            // attaches the Clicked handlers below.
            InitializeComponent();
            Initialize();
        }
        /// <summary>
        /// 初始化。
        /// </summary>
       private void Initialize()
        {
            ;
        }
        /// <summary>
        /// 刷新資料。
        /// </summary>
        public override Task RefreshData()
        {
            // Returning a completed task lets callers await the base refresh and go on at once.
            return Task.FromResult(true);
        }
        /// <summary>
        /// The handlers are async void because Clicked expects a void delegate, and nothing runs
        /// after the await.
        /// </summary>
        private async void Button_BP_H_Clicked(object sender, EventArgs e)
        {
            // Each tap builds a new page and view model, so tapping twice pushes two pages.
            await Navigation.PushAsync(new MemberBloodPressurePage(
                new HealthSteward.ViewModels.MemberRequestViewModel() {
                    RowId = "YWClBRLsdvIA"
                }
                ));
        }

        /// <summary>
        /// Follows the same pattern as the blood pressure handler but opens the blood glucose page.
        /// </summary>
        private async void Button_BG_H_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new MemberBloodGlucosePage(
                new HealthSteward.ViewModels.MemberRequestViewModel() {
                    RowId = "YWClBRLsdvIA"
                }
                ));
        }

        private async void Button_BMI_H_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new MemberBmiPage(
                new HealthSteward.ViewModels.MemberRequestViewModel() {
                    RowId = "YWClBRLsdvIA"
                }
                ));
        }

        private async void Button_ED_H_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new MemberElectrocardiogramPage(
                new HealthSteward.ViewModels.MemberRequestViewModel() {
                    RowId = "YWClBRLsdvIA"
                }
                ));
        }

        private async void Button_Sleep_H_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new MemberSleepPage(
                new HealthSteward.ViewModels.MemberRequestViewModel() {
                    RowId = "YWClBRLsdvIA"
                }
                ));
        }

        private async void Button_Diet_H_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new MemberDietPage(
                new HealthSteward.ViewModels.MemberRequestViewModel() {
                    RowId = "YWClBRLsdvIA"
                }
                ));
        }
    #endregion
    }
    #region 自訂類別
    #endregion
}
