using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A picker of the members of an enum. ValueType is the enum's full type name (such as
    /// "NorreDor.HealthSteward.Sex"), looked up in the loaded assemblies; the items are the members
    /// that TransEnum lists, shown by their Description. SelectedValue is the picked member, kept in
    /// step with SelectedIndex; a pick sets it before SelectedIndexChanged reaches other handlers.
    /// </summary>
    public class EnumPicker : Picker
    {
        public static readonly BindableProperty ValueTypeProperty = BindableProperty.Create(
            nameof(ValueType), typeof(string), typeof(EnumPicker), null,
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) => ((EnumPicker)ByBindable).LoadItems());

        public static readonly BindableProperty SelectedValueProperty = BindableProperty.Create(
            nameof(SelectedValue), typeof(object), typeof(EnumPicker), null, BindingMode.TwoWay,
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) => ((EnumPicker)ByBindable).SelectValue());

        private readonly List<object> _Values = new List<object>();
        private Type _EnumType;

        public string ValueType
        {
            get { return (string)GetValue(ValueTypeProperty); }
            set { SetValue(ValueTypeProperty, value); }
        }

        public object SelectedValue
        {
            get { return GetValue(SelectedValueProperty); }
            set { SetValue(SelectedValueProperty, value); }
        }

        public EnumPicker()
        {
            this.SelectedIndexChanged += OnSelectedIndexChanged;
        }

        private void LoadItems()
        {
            this._Values.Clear();
            this.Items.Clear();
            this._EnumType = string.IsNullOrEmpty(this.ValueType) ? null : Type.GetType(this.ValueType)
                ?? AppDomain.CurrentDomain.GetAssemblies().Where(m => !m.IsDynamic)
                    .Select(m => m.GetType(this.ValueType)).FirstOrDefault(m => m != null);
            if (this._EnumType == null || !this._EnumType.IsEnum)
                return;
            var Members = (Dictionary<int, string>)typeof(TransEnum).GetMethod(nameof(TransEnum.ToDictionary))
                .MakeGenericMethod(this._EnumType).Invoke(null, null);
            foreach (var Member in Members)
            {
                this._Values.Add(Enum.ToObject(this._EnumType, Member.Key));
                this.Items.Add(Member.Value);
            }
            this.SelectValue();
        }

        private void SelectValue()
        {
            // A value bound from a number property (such as an int) stands for the member of that number.
            var Value = this.SelectedValue;
            if (Value != null && !(Value is Enum) && this._EnumType != null && this._EnumType.IsEnum)
                Value = Enum.ToObject(this._EnumType, Value);
            this.SelectedIndex = this._Values.IndexOf(Value);
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SelectedIndex >= 0 && this.SelectedIndex < this._Values.Count)
                this.SelectedValue = this._Values[this.SelectedIndex];
        }
    }
}
