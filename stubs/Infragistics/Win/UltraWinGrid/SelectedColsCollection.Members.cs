// Stand-in for the missing rest of the control library: members of SelectedColsCollection that its callers use (generated scaffold, defaults only).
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
	/// Members of SelectedColsCollection that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class SelectedColsCollection
	{
		/// <summary>All (kept as set).</summary>
		internal bool All { get; set; }

		/// <summary>Dispose.</summary>
		internal void Dispose(  )
		{
			
		}

		/// <summary>GetItem.</summary>
		internal HeaderBase GetItem( object a0 = null )
		{
			return default( HeaderBase );
		}

		/// <summary>Remove.</summary>
		internal void Remove( object a0 = null )
		{
			
		}
	}
}
