// Stand-in for the missing rest of the control library: keeps track of the drop-down shown by a control.
namespace Infragistics.Win
{
	/// <summary>
	/// Keeps track of the drop-down shown by a control; closing on focus loss can be suspended while a caller works.
	/// </summary>
	public static class DropDownManager
	{
		private static int suspendAutoCloseUpCount;

		/// <summary>Whether the drop-down closes by itself when it loses focus.</summary>
		public static bool AutoCloseUpSuspended { get { return suspendAutoCloseUpCount > 0; } }

		/// <summary>Keeps the drop-down open when it loses focus, until <see cref="ResumeAutoCloseUp"/>.</summary>
		public static void SuspendAutoCloseUp()
		{
			suspendAutoCloseUpCount++;
		}

		/// <summary>Undoes one <see cref="SuspendAutoCloseUp"/>.</summary>
		public static void ResumeAutoCloseUp()
		{
			if ( suspendAutoCloseUpCount > 0 )
				suspendAutoCloseUpCount--;
		}
	}
}
