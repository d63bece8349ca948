// Stand-in for the missing rest of the control library: what a task offers to the views.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>What a task offers to the views.</summary>
	public interface ITask
	{
		/// <summary>Name of the task.</summary>
		string Name { get; }

		/// <summary>The start.</summary>
		DateTime StartDateTime { get; }

		/// <summary>The end.</summary>
		DateTime EndDateTime { get; }
	}
}
