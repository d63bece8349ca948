// Stand-in for the missing rest of the control library: the steps of an element's resumable measuring.
namespace Infragistics.Documents.Report
{
	/// <summary>The step an element's measuring resumes from.</summary>
	internal enum MeasureState
	{
		/// <summary>Not started.</summary>
		Start,
		/// <summary>Resuming on a new page after a break the element asked for.</summary>
		FreshBreak,
		/// <summary>Checking that the element fits.</summary>
		CheckOffset,
		/// <summary>Creating the element's areas.</summary>
		Create,
		/// <summary>Placing the areas.</summary>
		Layout,
		/// <summary>Placing what is left at the end.</summary>
		Flush,
		/// <summary>Done.</summary>
		End,
	}
}
