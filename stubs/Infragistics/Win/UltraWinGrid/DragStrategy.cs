// Stand-in for the missing rest of the control library: the base of the grid's drag strategies: dragging headers to move, swap or group them.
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
	/// The base of the grid's drag strategies: dragging headers to move, swap or group them.
	/// </summary>
	internal abstract partial class DragStrategy
	{
		/// <summary>The band dragged in.</summary>
		internal UltraGridBand band;

		/// <summary>The grid dragged in.</summary>
		internal UltraGrid grid;

		/// <summary>Creates the strategy for the band of the grid.</summary>
		protected DragStrategy( UltraGridBand band, UltraGrid grid )
		{
			this.band = band;
			this.grid = grid;
		}

		/// <summary>The band dragged in.</summary>
		internal UltraGridBand Band { get { return this.band; } }

		/// <summary>The grid dragged in.</summary>
		internal UltraGrid Grid { get { return this.grid; } }

		/// <summary>BeginDrag; the derived item supplies its own.</summary>
		internal virtual bool BeginDrag( HeaderBase header )
		{
			return default( bool );
		}

		/// <summary>GetGridItem; the derived item supplies its own.</summary>
		protected virtual object GetGridItem( Point point, ref Rectangle bounds )
		{
			return default( object );
		}

		/// <summary>IsLocationValid; the derived item supplies its own.</summary>
		internal virtual bool IsLocationValid( Point point, DropLocationInfo dropLocationInfo, ref Rectangle itemBounds )
		{
			return default( bool );
		}

		/// <summary>IsDropValid; the derived item supplies its own.</summary>
		internal virtual bool IsDropValid( Point mouseLoc, DropLocationInfo dropLocationInfo, Rectangle itemBounds )
		{
			return default( bool );
		}

		/// <summary>Drop; the derived item supplies its own.</summary>
		internal virtual bool Drop( Point point, DropLocationInfo dropLocationInfo, Rectangle itemBounds )
		{
			return default( bool );
		}

		/// <summary>CreateDragItemsList; the derived item supplies its own.</summary>
		internal virtual bool CreateDragItemsList( HeaderBase headerItem )
		{
			return default( bool );
		}

		/// <summary>IsExtendedLocationValid; the derived item supplies its own.</summary>
		internal virtual bool IsExtendedLocationValid( Point point, DropLocationInfo dropLocationInfo, ref Rectangle itemBounds )
		{
			return default( bool );
		}

		/// <summary>IsGridItemValid; the derived item supplies its own.</summary>
		protected virtual bool IsGridItemValid( GridItemBase gridItem )
		{
			return default( bool );
		}

		/// <summary>GetDropLocation; the derived item supplies its own.</summary>
		internal virtual void GetDropLocation( DropLocationInfo dropLocationInfo, Point point, Rectangle itemBounds )
		{
			
		}

	}
}
