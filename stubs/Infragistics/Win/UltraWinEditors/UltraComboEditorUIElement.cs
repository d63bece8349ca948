// Stand-in for the missing rest of the control library: the main UI element of a combo editor control.
using System;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// The main element of an <see cref="UltraComboEditor"/>.
	/// </summary>
	public class UltraComboEditorUIElement : ControlUIElementBase
	{
		/// <summary>Creates the element of a combo editor.</summary>
		/// <param name="comboEditor">The combo editor.</param>
		public UltraComboEditorUIElement(UltraComboEditor comboEditor) : base(comboEditor)
		{
		}
	}
}
