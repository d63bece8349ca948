// Stand-in for the missing rest of the control library: members of UltraGridCell that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridCell that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridCell
	{
		/// <summary>HasCell.</summary>
		internal bool HasCell( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>Makes the cell the active one.</summary>
		/// <returns>False (the activation was not cancelled).</returns>
		public bool Activate()
		{
			this.IsActiveCell = true;
			return false;
		}
	

		/// <summary>The cell's value as the data source holds it (the same as Value here).</summary>
		public object DataValue
		{
			get { return this.Value; }
			set { this.Value = value; }
		}
	}
}
