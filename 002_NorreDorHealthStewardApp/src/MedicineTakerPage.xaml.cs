/*
 * Lets the user choose who takes a medicine: themself, a relative, or another person named by
 * hand. The constructor reads the given view model to tick the matching option. A relative picked
 * on MedicineRelativeListPage is kept in _RelativeId and _RelativeName, so the view model stays
 * untouched until 完成. DoWork checks the choice, writes it into that same view model, raises
 * UpdateCompleted with it as sender and closes the page.
 */
using System;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 服用者：我、親友 (picked from MedicineRelativeListPage) or someone else by name. 完成 hands
    /// the taker back through UpdateCompleted, the view model being the sender.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MedicineTakerPage : StandardButtonPage
    {
        public event EventHandler UpdateCompleted;

        private readonly MedicineTakerViewModel _ViewModel;
        /// <summary>
        /// The picked relative is held apart from the view model, so ticking another option and
        /// then Relative again keeps the earlier pick.
        /// </summary>
        private string _RelativeId;
        private string _RelativeName;

        public MedicineTakerPage(MedicineTakerViewModel ByViewModel)
        {
            InitializeComponent();
            this.ButtonText = "完成";

            this._ViewModel = ByViewModel;
            switch (ByViewModel.TakerType)
            {
                case MedicineTakerType.Relative:
                    this._RelativeId = ByViewModel.TakerId;
                    this._RelativeName = ByViewModel.TakerName;
                    this.RadioBoxView_Relative.Checked = true;
                    break;
                case MedicineTakerType.AddressBook:
                    this.Entry_OtherName.Text = ByViewModel.TakerName;
                    this.RadioBoxView_Other.Checked = true;
                    break;
                // Self and any other taker type tick the Self option.
                default:
                    this.RadioBoxView_Self.Checked = true;
                    break;
            }
            // Runs for every type; the name is null unless the taker was a relative.
            this.Label_RelativeName.Text = this._RelativeName;
        }

        private async void OnRelativeClicked(object sender, EventArgs e)
        {
            var Page = new MedicineRelativeListPage();
            Page.SelectRelative += (ByRelative, ByArgs) =>
            {
                // The sender must be a MedicineTakerViewModel, or the cast throws.
                var Relative = (MedicineTakerViewModel)ByRelative;
                this._RelativeId = Relative.TakerId;
                this._RelativeName = Relative.TakerName;
                this.Label_RelativeName.Text = Relative.TakerName;
                // Picking a relative also ticks the Relative option.
                this.RadioBoxView_Relative.Checked = true;
            };
            await this.Navigation.PushAsync(Page);
        }

        protected override async Task DoWork()
        {
            if (this.RadioBoxView_Relative.Checked)
            {
                // If Relative is ticked with nothing picked, a message is shown and the page stays
                // open without touching the view model.
                if (string.IsNullOrEmpty(this._RelativeId))
                {
                    await this.ShowMessage("請選擇親友");
                    return;
                }
                this._ViewModel.TakerType = MedicineTakerType.Relative;
                this._ViewModel.TakerId = this._RelativeId;
                this._ViewModel.TakerName = this._RelativeName;
            }
            else if (this.RadioBoxView_Other.Checked)
            {
                // A blank or whitespace-only name is refused. A valid one is stored trimmed, with
                // no id.
                if (string.IsNullOrWhiteSpace(this.Entry_OtherName.Text))
                {
                    await this.ShowMessage("請輸入服用者的姓名");
                    return;
                }
                this._ViewModel.TakerType = MedicineTakerType.AddressBook;
                this._ViewModel.TakerId = null;
                this._ViewModel.TakerName = this.Entry_OtherName.Text.Trim();
            }
            else
            {
                this._ViewModel.TakerType = MedicineTakerType.Self;
                this._ViewModel.TakerId = null;
                this._ViewModel.TakerName = "我";
            }

            // Raised before the page is popped, with the updated view model as sender, so the
            // subscriber gets back the same object it passed in.
            this.UpdateCompleted?.Invoke(this._ViewModel, EventArgs.Empty);
            await this.Navigation.PopAsync();
        }
    }
}
