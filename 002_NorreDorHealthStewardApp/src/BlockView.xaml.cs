using System;
using DralaTix.MaterialDesign.Typography;
using NorreDor.HealthSteward.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 儀表板-區塊: a dashboard block with a title bar (MainBoardTitleView: title, icon, unit) over
    /// its DataContent.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlockView : MainBoardBlockView
    {
        public string Title
        {
            get => MainBoardTitleView.Title;
            set => MainBoardTitleView.Title = value;
        }

        public ImageSource SvgIcon
        {
            get => MainBoardTitleView.SvgIcon;
            set => MainBoardTitleView.SvgIcon = value;
        }

        public string Unit
        {
            get => MainBoardTitleView.Unit;
            set => MainBoardTitleView.Unit = value;
        }

        /// <summary>
        /// 取得或設定區塊的資料內容。
        /// </summary>
        public View DataContent
        {
            get => ContentView_Data.Content;
            set => ContentView_Data.Content = value;
        }

        /// <summary>
        /// 區塊內按鈕文字的大小。
        /// </summary>
        public double ButtonFontSize => MaterialTypography.Button.Size;

        public BlockView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On the dashboard the cell hands its block the board, the block's data and the home page;
        /// the title bar then shows the block's title unless the block set one.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext is Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage> Source && string.IsNullOrEmpty(Title))
            {
                Title = Source.Item2.Title;
            }
        }
    }
}
