/*
 * Visit schedule states coded 1, 2, 4 and 8 with Description labels; Browsable(false) hides None
 * and Cancel from designers.
 */
namespace NorreDor.HealthSteward
{
	using System.ComponentModel;

	public enum VisitScheduleStatus
	{
		[Browsable(false)]
		[Description("無")]
		None = 0,

		[Description("已完成")]
		Finish = 1,

		[Browsable(false)]
		[Description("已取消")]
		Cancel = 2,

		/// <summary>
		/// v1.6.4
		/// </summary>
		[Description("未完成")]
		NotFinish = 4,

		/// <summary>
		/// v1.6.5
		/// </summary>
		[Description("全部")]
		All = 8
	}
}
