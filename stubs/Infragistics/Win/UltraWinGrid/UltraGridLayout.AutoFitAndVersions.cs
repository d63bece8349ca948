// Stand-in for the missing rest of the control library: members of UltraGridLayout that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridLayout that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridLayout
	{
		/// <summary>The strategy for selecting columns (extended selection).</summary>
		public ISelectionStrategy SelectionStrategyColumn
		{
			get
			{
				if ( this.selectionStrategyColumn == null )
					this.selectionStrategyColumn = new SelectionStrategyExtended( this.Grid as ISelectionManager );
				return this.selectionStrategyColumn;
			}
		}

		/// <summary>Whether the columns are stretched to fill the grid's width (the layout's own setting, also saved and loaded).</summary>
		internal AutoFitStyle AutoFitStyle { get { return this.autoFitStyle; } set { this.autoFitStyle = value; } }

		/// <summary>BandsOverallExtent (kept as set).</summary>
		internal double BandsOverallExtent { get; set; }

		/// <summary>BumpColumnHeaderHeightVersionNumber.</summary>
		internal void BumpColumnHeaderHeightVersionNumber(  )
		{
			
		}

		/// <summary>CaptionVisible (kept as set).</summary>
		internal DefaultableBoolean CaptionVisible { get; set; }

		/// <summary>EnsureAllFormulasCalculated.</summary>
		internal void EnsureAllFormulasCalculated(  )
		{
			
		}

		/// <summary>ExtractDataStructureOnly (kept as set).</summary>
		internal bool ExtractDataStructureOnly { get; set; }

		/// <summary>GrandVerifyVersion (kept as set).</summary>
		internal int GrandVerifyVersion { get; set; }

		/// <summary>ThemesBeingUsed (kept as set).</summary>
		internal bool ThemesBeingUsed { get; set; }

		/// <summary>ValidateSynchronizedColLists.</summary>
		internal void ValidateSynchronizedColLists(  )
		{
			
		}
	}
}
