// Stand-in for the missing rest of the control library: members of CellUIElementBase that its callers use (generated scaffold, defaults only).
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
	/// Members of CellUIElementBase that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class CellUIElementBase
	{
		/// <summary>CanMergeBorderSide.</summary>
		internal bool CanMergeBorderSide( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>Cell (kept as set).</summary>
		internal UltraGridCell Cell { get; set; }

		/// <summary>CellDisplayStyle (kept as set).</summary>
		internal CellDisplayStyle CellDisplayStyle { get { return this.cellDisplayStyle; } set { this.cellDisplayStyle = value; } }

		/// <summary>How the cell is drawn.</summary>
		internal CellDisplayStyle cellDisplayStyle;

		/// <summary>FindEmbeddableUIElement.</summary>
		internal Infragistics.Win.EmbeddableUIElementBase FindEmbeddableUIElement( object a0 = null )
		{
			return default( Infragistics.Win.EmbeddableUIElementBase );
		}

		/// <summary>GetEmbeddableEditorElementHelper.</summary>
		internal Infragistics.Win.EmbeddableUIElementBase GetEmbeddableEditorElementHelper( object a0 = null, object a1 = null, object a2 = null, object a3 = null, object a4 = null, object a5 = null )
		{
			return default( Infragistics.Win.EmbeddableUIElementBase );
		}

		/// <summary>GetResolvedClipSelfRect.</summary>
		internal Rectangle GetResolvedClipSelfRect(  )
		{
			return default( Rectangle );
		}

		/// <summary>Row (kept as set).</summary>
		internal UltraGridRow Row { get; set; }

		/// <summary>embeddableEditorLastUsed (kept as set).</summary>
		internal object embeddableEditorLastUsed { get; set; }
	}
}
