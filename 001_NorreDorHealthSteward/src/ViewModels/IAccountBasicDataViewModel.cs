/*
 * Contract for an account's basic profile and its daily step and calorie goals. Every member is a
 * DataMember for data-contract serialization, and the interface requires INotifyPropertyChanged.
 * The range, pairing and linked-field rules are declared through Validation attributes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DralaTix;
using Validation = DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    public interface IAccountBasicDataViewModel : IViewModel, INotifyPropertyChanged
    {
		[System.Runtime.Serialization.DataMember]
		bool Enabled { get; set; }
		[System.Runtime.Serialization.DataMember]
		[Validation.BirthDateValidation()]
		[DisplayName("生日")]
		DateTime BirthDate { get; set; }
		/// <summary>
		/// Height and Weight share the upper argument 230 of their range validation but take the
		/// lower arguments 100 and 30.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		[Validation.NumericRangeValidation(100, 230)]
		[DisplayName("身高")]
		double Height { get; set; }
		[System.Runtime.Serialization.DataMember]
		[Validation.NumericRangeValidation(30, 230)]
		[DisplayName("體重")]
		double Weight { get; set; }
		/// <summary>
		/// Sex is a plain int here. Its pairing validation is given 0 and 1, which match Female and
		/// Male in the Sex enum; Unknow's -1 is not among those arguments.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		[Validation.NumericPaireValidation(0, 1, ErrorMessage = "{0}值無效")]
		[DisplayName("性別")]
		int Sex { get; set; }
		[System.Runtime.Serialization.DataMember]
		string IdNo { get; set; }
		[System.Runtime.Serialization.DataMember]
		string Phone { get; set; }
		/// <summary>
		/// StepsGoal and StepsGoalBeginDate each name the other in AppendRequiredValidation, and
		/// Sort puts the minimum-value check before it. The end date has no such link and may be
		/// null; the calorie members below repeat this pattern.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		[Validation.NumericMinimumValueValidation(1, Sort = 1)]
		[Validation.AppendRequiredValidation("StepsGoalBeginDate", Sort = 2)]
		[DisplayName("目標步數")]
		double StepsGoal { get; set; }
		[System.Runtime.Serialization.DataMember]
		[Validation.AppendRequiredValidation("StepsGoal")]
		[DisplayName("使用目標步數開始日期")]
		DateTime StepsGoalBeginDate { get; set; }
		[System.Runtime.Serialization.DataMember]
		[DisplayName("使用目標步數結束日期")]
		DateTime? StepsGoalEndDate { get; set; }
		[System.Runtime.Serialization.DataMember]
		[Validation.NumericMinimumValueValidation(1, Sort = 1)]
		[Validation.AppendRequiredValidation("CalorieGoalBeginDate", Sort = 2)]
		[DisplayName("目標卡路里")]
		double CalorieGoal { get; set; }
		[System.Runtime.Serialization.DataMember]
		[Validation.AppendRequiredValidation("CalorieGoal")]
		[DisplayName("使用目標卡路里開始日期")]
		DateTime CalorieGoalBeginDate { get; set; }
		[System.Runtime.Serialization.DataMember]
		[DisplayName("使用目標卡路里結束日期")]
		DateTime? CalorieGoalEndDate { get; set; }
    }
}
