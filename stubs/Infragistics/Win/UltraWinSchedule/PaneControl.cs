// Stand-in for the missing rest of the control library: holder of the special action codes a schedule print document uses.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Holder of the special action codes a schedule print document uses.</summary>
	public class PaneControl
	{
		/// <summary>Special action codes used while a print document draws a control.</summary>
		public enum _SpecialActionCodeForPrintDocument
		{
			/// <summary>None.</summary>
			None,
		}
	}
}
