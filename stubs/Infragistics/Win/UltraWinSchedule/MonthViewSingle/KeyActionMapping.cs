// Stand-in for the missing rest of the control library: a key of the single-month view mapped to one of its actions in given states.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>A key of the single-month view mapped to one of its actions in given states.</summary>
	public class KeyActionMapping : KeyActionMappingBase
	{
		/// <summary>Creates a mapping.</summary>
		public KeyActionMapping(Keys keyCode, UltraMonthViewSingleAction actionCode, UltraMonthViewSingleState stateDisallowed, UltraMonthViewSingleState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
			: base(keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired)
		{
		}
	}
}
