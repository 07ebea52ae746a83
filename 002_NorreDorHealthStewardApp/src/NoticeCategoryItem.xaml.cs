/*
 * A tappable view for one notice category, showing its label and active state. Changes to Text and
 * Active are pushed straight into the BorderBottomView child through their property-changed
 * callbacks. Category has no callback and is only stored, so a Tapped handler can tell which
 * category the item stands for. OnTapped re-raises the tap as Tapped with this item as the sender.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Control;


namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoticeCategoryItem : ContentView
    {
        /// <summary>
        /// Category: AppNoticeCategory
        /// </summary>
        public static readonly BindableProperty CategoryProperty = 
            BindableProperty.Create(nameof(Category), typeof(AppNoticeCategory), typeof(NoticeCategoryItem), default(AppNoticeCategory)); 
        /// <summary>
        /// Text: string
        /// </summary>
        public static readonly BindableProperty TextProperty = 
            BindableProperty.Create(nameof(Text), typeof(string), typeof(NoticeCategoryItem), string.Empty, BindingMode.OneWay, null,
                (sender, oldvalue, newvalue) => {
                    ((NoticeCategoryItem)sender).BorderBottomView.Text = newvalue?.ToString();
                }); 
        /// <summary>
        /// Active: bool
        /// </summary>
        public static readonly BindableProperty ActiveProperty = 
            BindableProperty.Create(nameof(Active), typeof(bool), typeof(NoticeCategoryItem), false, BindingMode.OneWay, null,
                (sender, oldvalue, newvalue) => {
                    ((NoticeCategoryItem)sender).BorderBottomView.Active = (bool)newvalue;
                }); 


        /// <summary>
        /// Category: AppNoticeCategory
        /// </summary>
        public AppNoticeCategory Category
        { 
            // Changing Category updates nothing on screen; it is read back by whoever handles
            // Tapped.
            get { return (AppNoticeCategory)GetValue(CategoryProperty); }
            set { SetValue(CategoryProperty, value); }
        }

        /// <summary>
        /// Text: string
        /// </summary>
        public String Text
        { 
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Active: bool
        /// </summary>
        public bool Active
        { 
            get { return (bool)GetValue(ActiveProperty); }
            set { SetValue(ActiveProperty, value); }
        }


        public event EventHandler Tapped; 


        public NoticeCategoryItem(AppNoticeCategory ByCategory, string ByCategoryText)
        {
            // Must run before Text is set, because a changed Text fires the callback that writes
            // to BorderBottomView, which the XAML creates.
            InitializeComponent();

            Category = ByCategory;
            // A null text is stored as is, and the callback's null-conditional passes null on to
            // BorderBottomView.Text.
            Text = ByCategoryText;
        }


        void OnTapped(object sender, EventArgs e)
        {
            // Skips raising when no handler is attached; sending this item rather than the
            // original sender lets handlers cast it and read Category.
            if (Tapped != null)
                Tapped(this, e);
        }


    }
}
