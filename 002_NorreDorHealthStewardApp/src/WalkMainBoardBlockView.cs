namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 儀表板-走路: today's steps on the phone (WalkStepView), and a tap to the walk record.
    /// </summary>
    public class WalkMainBoardBlockView : DataBlockView
    {
        public WalkMainBoardBlockView()
        {
            this.Value = "今日步數";
            this.Right = new WalkStepView();
        }

        protected override async void OnTapped()
        {
            await this.HomePage.Navigation.PushAsync(new WalkPage());
        }
    }
}
