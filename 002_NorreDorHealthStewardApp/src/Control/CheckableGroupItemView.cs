/*
 * Collects checkable item views from its content layout and keeps them in step with a two-way
 * SelectedValue. When content is added, the layout tree is walked, and each item found has its
 * Clicked event hooked. A tap rebuilds SelectedValue. For CheckBoxView items it is a bitwise OR of
 * enum values or a "|"-joined string; otherwise it is the single checked item's value. A new
 * SelectedValue, from a tap or a binding, is first coerced to the enum named by ValueType. It then
 * re-applies every item's checked state and raises SelectedValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// 註解
    /// * 必須是一個ContentView且包含CheckableItemView內容，如：
    ///       <local:CheckableGroupItemView x:Name="Group_1" ValueType="myApp.MyEnum">
    ///           <local:CheckableGroupItemView.Content>
    ///               <StackLayout>
    ///                   <local:CheckableItemView Text="第一個"  ItemValue="3" Checked="True" />
    ///                   <local:CheckableItemView Text="第二個"  ItemValue="7" />
    ///                   <local:CheckableItemView Text="第三個"  ItemValue="9" />
    ///               </StackLayout>
    ///           </local:CheckableGroupItemView.Content>
    ///       </local:CheckableGroupItemView>
    /// * ValueType必須是型別的全名稱，如: myApp.MyEnum，預設是System.String
    /// * CheckableItemView.ItemValue可以為Enum, Int32, Int64, String
    /// * SelectedValue可綁定指定的物件
    ///   如果值符合CheckableItemView的項目ItemValue值，則會自動將該物件的Checked屬性設為true
    ///   如果UI上使用者勾選了某個項目，SelectedValue會先判斷ValueType是否與項目ItemValue相容，如果不相容則會轉換該值
    /// * 如果使用CheckBoxView容器，SelectedValue可接受Int32, Int64整數累積值或是String型別多個項目
    ///   如果是使用字串表示，多個值以「|」分隔，如：
    ///   SelectedValue="val1|val2|val3"
    /// </summary>
    public class CheckableGroupItemView : ContentView
    {
        /// <summary>
        /// 值屬性名稱定義
        /// </summary>
        public static readonly BindableProperty ValueTypeProperty = BindableProperty.Create(
            nameof(ValueType),
            typeof(string),
            typeof(CheckableGroupItemView),
            typeof(string).FullName,
            BindingMode.TwoWay,
            OnValueTypePropertyValidate);

        /// <summary>
        /// 值屬性，可為整數、字串、列舉、或型別有實作IConvertible
        /// </summary>
        public static readonly BindableProperty SelectedValueProperty = BindableProperty.Create(
            propertyName: "SelectedValue",
            returnType: typeof(object),
            declaringType: typeof(CheckableGroupItemView),
            defaultValue: default(object),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnSelectedValuePropertyChanged,
            coerceValue: OnSelectedValuePropertySet
            );

        Layout<View> _ContentLayout = null;

        /// <summary>
        /// 內部可選項目的值類型
        /// </summary>
        public string ValueType {
            get => (string)GetValue(ValueTypeProperty);
            set => SetValue(ValueTypeProperty, value);
        }

        /// <summary>
        /// 被勾選的值
        /// </summary>
        public object SelectedValue {
            get => GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        /// <summary>
        /// ValueType屬性值轉換為型別
        /// </summary>
        internal Type InternalValueType {
            // Resolved again on each access, not cached. Type.GetType finds only
            // assembly-qualified names or types in the executing assembly and core library. A
            // plain name like myApp.MyEnum therefore falls through to a scan of the exported types
            // of loaded non-dynamic, non-GAC assemblies, taking the first full-name match, or null
            // if none matches.
            get {
                if (string.IsNullOrEmpty(ValueType)) {
                    return null;
                }
                var ResultType = Type.GetType(ValueType);
                if (ResultType == null) {
                    var Assemblies = AppDomain.CurrentDomain.GetAssemblies().Where((m) => !m.IsDynamic && !m.GlobalAssemblyCache);
                    foreach (var Assemblie in Assemblies) {
                        foreach (var Type in Assemblie.GetExportedTypes()) {
                            if (Type.FullName.Equals(ValueType)) {
                                ResultType = Type;
                                break;
                            }
                        }
                        if (ResultType != null) break;
                    }
                }
                return ResultType;
            }
        }

        /// <summary>
        /// Items in layout order; the first item's runtime type decides single or multiple
        /// selection.
        /// </summary>
        List<CheckableItemView> _Items;

        public event EventHandler SelectedValueChanged;

        public CheckableGroupItemView() : base()
        {
            _Items = new List<CheckableItemView>();
        }

        /// <summary>
        /// Rejects any non-null value that is not a string; a string passes unless Type.GetType
        /// throws on it, so a name that resolves to null is still accepted.
        /// </summary>
        static bool OnValueTypePropertyValidate(BindableObject ByBindableObject, object ByValue)
        {
            if (ByValue == null) return true;
            var Result = false;
            try {
                if (ByValue.GetType().Equals(typeof(string))) {
                    System.Type.GetType(ByValue.ToString());
                    Result = true;
                }
            } catch { }
            return Result;
        }

        /// <summary>
        /// Coerce step before the value is stored: when ValueType names an enum, the value's string
        /// form is parsed case-insensitively, so "red" becomes MyEnum.Red and 5 becomes the enum
        /// value 5; if parsing fails the raw value is kept.
        /// </summary>
        static object OnSelectedValuePropertySet(BindableObject ByBindableObject, object ByValue)
        {
            var Control = ByBindableObject as CheckableGroupItemView;
            if (Control == null || ByValue == null) return ByValue;
            var Result = ByValue;
            if (Control.InternalValueType != null && Control.InternalValueType.IsEnum) {
                try {
                    Result = Enum.Parse(Control.InternalValueType, ByValue.ToString(), true);
                } catch { }
            }
            return Result;
        }

        /// <summary>
        /// Runs only when the stored value actually changes, so setting an equal value neither
        /// re-syncs the items nor raises SelectedValueChanged.
        /// </summary>
        static void OnSelectedValuePropertyChanged(BindableObject ByBindableObject, object ByOldValue, object ByNewValue)
        {
            var Control = ByBindableObject as CheckableGroupItemView;
            if (Control == null) return;
            Control.SetItemCheckedFromSelectedValue();
        }

        /// <summary>
        /// For an enum type only string, int and long inputs are parsed, case-insensitively, e.g. 7
        /// or "seven" to the matching member, and a parse failure becomes an InvalidCastException
        /// wrapping the original. For other types the value comes back unchanged, since ChangeType
        /// runs only when it already has that type.
        /// </summary>
        object GetValue(Type ByType, object ByValue)
        {
            if (ByType == null || ByValue == null) return ByValue;
            Type ObjectType = ByValue.GetType();
            object Result = ByValue;
            if (ByType.IsEnum) {
                if (ObjectType.Equals(typeof(string)) || ObjectType.Equals(typeof(int)) || ObjectType.Equals(typeof(long))) {
                    try {
                        Result = Enum.Parse(ByType, ByValue.ToString(), true);
                    } catch (Exception Ex) {
                        throw new InvalidCastException(string.Format("無法將 {0} 轉換為 {1} 的物件", ByValue, ByType.FullName), Ex);
                    }
                }
            } else if (ByType.Equals(ObjectType)) {
                Result = Convert.ChangeType(ByValue, ByType);
            }
            return Result;
        }

        /// <summary>
        /// Content must be a Layout&lt;View&gt; such as StackLayout, otherwise this throws; its
        /// tree is then scanned for items.
        /// </summary>
        protected override void OnChildAdded(Element ByElement)
        {
            base.OnChildAdded(ByElement);
            if (!(ByElement is Layout<View>)) {
                throw new InvalidOperationException("必須是 " + typeof(Layout<View>).FullName);
            }
            _ContentLayout =  ByElement as Layout<View>;
            this.AddCheckableItem(_ContentLayout);
        }

        /// <summary>
        /// Depth-first walk: nested layouts are recursed into, a ContentView is looked through to
        /// its Content, and a CheckableItemView found directly or as a ContentView's content is
        /// collected.
        /// </summary>
        void AddCheckableItem(Layout<View> ByLayout)
        {
            foreach (var i in ByLayout.Children) {
                CheckableItemView Item = null;
                if (i is CheckableItemView) {
                    Item = i as CheckableItemView;
                }
                else {
                    if (i is Layout<View>) {
                        var View = i as Layout<View>;
                        this.AddCheckableItem(View);
                    }
                    if (i is ContentView) {
                        var View = i as ContentView;
                        if (((i as ContentView).Content) is Layout<View>) {
                            var InnerLayout = View.Content as Layout<View>;
                            this.AddCheckableItem(InnerLayout);
                        }
                        if (View.Content is CheckableItemView) {
                            Item = View.Content as CheckableItemView;
                        }
                    }
                }
                // Each item must have the exact runtime type of the first one collected, so
                // CheckBoxView cannot be mixed with another item type in one group.
                if (Item != null) {
                    if (_Items.Count > 0) {
                        var First = _Items[0].GetType();
                        var Current = Item.GetType();
                        if(First.Equals(Current) == false) {
                            throw new InvalidOperationException("內部容器必須是同一個型別");
                        }
                    }
                    // This subscription is the only path by which user taps reach SelectedValue.
                    Item.Clicked += this.OnCheckableItemViewClicked;
                    _Items.Add(Item);
                }
            }
        }

        /// <summary>
        /// Nothing is written to SelectedValue when ValueType does not resolve to a type.
        /// </summary>
        void OnCheckableItemViewClicked(object sender, EventArgs e)
        {
            if (_Items.Count == 0) return;
            // Multi-select only when the first item is exactly CheckBoxView; a subclass counts as
            // single-select.
            var MultiSelect = _Items[0].GetType().Equals(typeof(CheckBoxView));
            var Control = sender as CheckableItemView;
            if (MultiSelect) {
                if (InternalValueType != null) {
                    long Integer = 0;
                    List<string> Values = new List<string>();
                    foreach (var item in _Items) {
                        if (item.Checked && item.ItemValue != null) {
                            // Enum flags are OR-ed into a long, e.g. checked items 1 and 4 give 5,
                            // which coercion turns into enum value 5.
                            if (InternalValueType.IsEnum) {
                                var Treated = GetValue(InternalValueType, item.ItemValue);
                                Integer = Integer | Convert.ToInt64(Treated);
                            }
                            else {
                                Values.Add(item.ItemValue.ToString());
                            }
                        }
                    }
                    // Values is filled only for non-enum types, so an enum group always stores the
                    // combined integer, 0 when nothing is checked.
                    if(Values.Count > 0 || !InternalValueType.IsEnum) {
                        // Non-enum types store a "|"-joined string, which is empty when nothing
                        // is checked.
                        SelectedValue = string.Join("|", Values);
                    }
                    else {
                        SelectedValue = Integer;
                    }
                }
            }
            else {
                // Radio behaviour: every item other than the tapped one is cleared before the
                // checked one is sought.
                foreach (var item in _Items) {
                    if (item.Equals(Control) == false) {
                        item.Checked = false;
                    }
                }
                if (InternalValueType != null) {
                    CheckableItemView Checked = null;
                    foreach (var Item in _Items) {
                        if (Item.Checked) {
                            Checked = Item;
                            break;
                        }
                    }
                    // If the tapped item ends up unchecked, no item is checked and SelectedValue
                    // keeps its old value.
                    if(Checked != null) {
                        SelectedValue = Checked.ItemValue;
                    }
                }
            }
        }

        protected virtual void OnSelectedValueChanged()
        {
            if (SelectedValueChanged != null) {
                SelectedValueChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Returns without raising SelectedValueChanged when no items were collected; a null value
        /// clears every item.
        /// </summary>
        void SetItemCheckedFromSelectedValue()
        {
            if (_Items.Count == 0) {
                return;
            }
            if (SelectedValue == null) {
                foreach (var Item in _Items) {
                    Item.Checked = false;
                }
                this.OnSelectedValueChanged();
                return;
            }
            // Multi-select with an enum checks an item when all its bits are in the selection,
            // e.g. selection 5 checks items 1 and 4 but not 2.
            if (_Items[0].GetType().Equals(typeof(CheckBoxView))) {
                if (InternalValueType.IsEnum) {
                    var Selected = Convert.ToInt64(GetValue(InternalValueType, this.SelectedValue));
                    foreach (var Item in _Items) {
                        if (Item.ItemValue == null) {
                            Item.Checked = false;
                            continue;
                        }
                        var CkeckedValue = Convert.ToInt64(GetValue(InternalValueType, Item.ItemValue));
                        Item.Checked = ((Selected & CkeckedValue) == CkeckedValue);
                    }
                }
                else {
                    // Otherwise the value's text is split on "|", so "val1|val3" checks the items
                    // whose ItemValue text is val1 or val3.
                    var SelectedList = this.SelectedValue.ToString().Split('|');
                    foreach (var Item in _Items) {
                        if (Item.ItemValue == null) {
                            Item.Checked = false;
                            continue;
                        }
                        Item.Checked = SelectedList.Contains(Item.ItemValue.ToString());
                    }
                }
            }
            else {
                // Single-select compares the coerced SelectedValue with each item value; for
                // non-enum types both go through Convert.ChangeType, so with ValueType
                // System.Int32 a selection "7" matches ItemValue 7, and if conversion throws the
                // raw values are compared.
                foreach (var Item in _Items) {
                    if (InternalValueType.IsEnum) {
                        var ItemValue = GetValue(InternalValueType, Item.ItemValue);
                        Item.Checked = object.Equals(SelectedValue, ItemValue);
                    }
                    else {
                        try {
                            var SelectedObject    = Convert.ChangeType(SelectedValue, InternalValueType);
                            var TreatedItemObject = Convert.ChangeType(Item.ItemValue, InternalValueType);
                            Item.Checked = object.Equals(SelectedObject, TreatedItemObject);
                        }
                        catch {
                            Item.Checked = object.Equals(SelectedValue, Item.ItemValue);
                        }
                    }
                }
            }
            // Raised after every item's state is set, so handlers see the updated items.
            this.OnSelectedValueChanged();
        }
    }
}
