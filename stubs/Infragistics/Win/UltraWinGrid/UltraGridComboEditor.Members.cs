// Stand-in for the missing rest of the control library: members of UltraGridComboEditor that its callers use (generated scaffold, defaults only).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Members of UltraGridComboEditor that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridComboEditor
	{
		/// <summary>InternalIsValueProvidedByCheckedItems (kept as set).</summary>
		internal bool InternalIsValueProvidedByCheckedItems { get; set; }

		/// <summary>InternalRaiseValueChangedEvent.</summary>
		internal void InternalRaiseValueChangedEvent(  )
		{
			
		}
	}
}
