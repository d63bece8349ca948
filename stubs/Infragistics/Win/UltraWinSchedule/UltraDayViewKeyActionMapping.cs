// Stand-in for the missing rest of the control library: one key to action mapping of the day view.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>One key to action mapping of the day view.</summary>
	public class UltraDayViewKeyActionMapping : KeyActionMappingBase
	{
		/// <summary>Creates a mapping.</summary>
		public UltraDayViewKeyActionMapping( Keys keyCode, UltraDayViewAction actionCode, UltraDayViewState stateDisallowed, UltraDayViewState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired )
			: base( keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired )
		{
		}

		/// <summary>The action.</summary>
		public new UltraDayViewAction ActionCode
		{
			get { return (UltraDayViewAction)base.ActionCode; }
		}
	}
}
