/*
 * To-do state; None is 0 and Browsable(false) hides it from designers.
 */
namespace NorreDor.HealthSteward
{
	using DralaTix;
	using System.ComponentModel;

	public enum ToDoStatus
	{
		[Browsable(false)]
		None = 0,
		NotFinish = 1,
		Finish = 2
	}
}
