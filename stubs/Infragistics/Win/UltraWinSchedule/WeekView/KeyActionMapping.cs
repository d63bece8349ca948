// Stand-in for the missing rest of the control library: a key of the week view mapped to one of its actions in given states.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>A key of the week view mapped to one of its actions in given states.</summary>
	public class KeyActionMapping : KeyActionMappingBase
	{
		/// <summary>Creates the mapping.</summary>
		public KeyActionMapping(Keys keyCode, UltraWeekViewAction actionCode, UltraWeekViewState stateDisallowed, UltraWeekViewState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
			: base(keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired)
		{
		}
	}
}
