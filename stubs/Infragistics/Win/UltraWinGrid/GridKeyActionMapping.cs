// Stand-in for the missing rest of the control library: a key of the grid mapped to a grid action in given grid states.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>A key mapped to a grid action, applying only in some grid states and with some modifier keys.</summary>
	public class GridKeyActionMapping : KeyActionMappingBase
	{
		/// <summary>Creates the mapping.</summary>
		public GridKeyActionMapping( Keys keyCode, UltraGridAction actionCode, UltraGridState stateDisallowed, UltraGridState stateRequired,
			SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired )
			: base( keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired )
		{
		}
	}
}
