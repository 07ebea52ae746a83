/*
 * Abstract base for panels hosted by HomePage: each subclass must supply RefreshData for
 * pull-to-refresh and may override DoAdd for the add button, whose base version does nothing. The
 * parent page reference is fixed at construction and has no setter. Every badge assignment raises
 * BadgeChanged.
 */
using System.Threading.Tasks;

using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 首頁頁面類別內容
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public abstract partial class TabContentView : ContentView
    {
        private HomePage _HomePage;
        private int _Badge = 0;

        /// <summary>
        /// 下拉刷新時會執行的資料刷新函式
        /// </summary>
        public abstract Task RefreshData();

        /// <summary>
        /// 父頁面
        /// </summary>
        public HomePage HomePage
        {
            get
            {
                return _HomePage;
            }
        }

        public int Badge
        {
            get
            {
                return _Badge;
            }
            set
            {
                _Badge = value;
                // Raised on every set, even when the new value equals the old one.
                BadgeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler BadgeChanged;

        /// <summary>
        /// 初始化，須設置父頁面為空白，否則內嵌頁面顯示時會引發錯誤。
        /// XAML綁訂無法傳入該參數
        /// </summary>
        internal TabContentView() : this(null)
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="ByPage">父頁面</param>
        protected TabContentView(HomePage ByPage)
        {
            InitializeComponent();
            // Stays null for instances made through the parameterless constructor, so code reading
            // HomePage must handle null.
            _HomePage = ByPage;
        }

        /// <summary>
        /// 新增按鈕被按下觸發事件
        /// </summary>
        public virtual void DoAdd()
        {
        }
    }
}
