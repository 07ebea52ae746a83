/*
 * Describes one main board block: a type string, a sort value, column and row spans, row height, a
 * title, a binding property name, an enabled flag, a RowId and a validation type.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MainBoardBlockViewModel : ViewModelBase
    {
        [DataMember]
        public string Type { get; set; }
        /// <summary>
        /// A double, so fractional values such as 1.5 are allowed.
        /// </summary>
        [DataMember]
        public double Sort { get; set; }
        [DataMember]
        public int ColumnSpan { get; set; }
        [DataMember]
        public int RowSpan { get; set; }
        /// <summary>
        /// A property name held as a plain string, so nothing here checks that it exists.
        /// </summary>
        [DataMember]
        public string BindingProperty { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public int RowHeight { get; set; }
        [DataMember]
        public bool Enabled { get; set; }
        [DataMember]
        public string RowId { get; set; }
        [DataMember]
        public MainBoardBlockValidationType ValidationType { get; set; }
    }

}
