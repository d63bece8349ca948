// Stand-in for the missing rest of the control library: members of UltraGridOverride that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridOverride that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridOverride
	{
		/// <summary>ActiveAppearancesEnabled (kept as set).</summary>
		internal DefaultableBoolean ActiveAppearancesEnabled { get; set; }

		/// <summary>ClearSelectionStrategies.</summary>
		internal void ClearSelectionStrategies(  )
		{
			
		}

		/// <summary>GetAppearanceIfAllocated.</summary>
		internal Infragistics.Win.AppearanceBase GetAppearanceIfAllocated( object a0 = null )
		{
			return default( Infragistics.Win.AppearanceBase );
		}

		/// <summary>GroupByRowSpacingAfter (kept as set).</summary>
		internal int GroupByRowSpacingAfter { get; set; }

		/// <summary>GroupByRowSpacingBefore (kept as set).</summary>
		internal int GroupByRowSpacingBefore { get; set; }

		/// <summary>HasAppearance.</summary>
		internal bool HasAppearance( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>RowSelectorWidth (kept as set).</summary>
		internal int RowSelectorWidth { get; set; }

		/// <summary>RowSizingAutoMaxLines (kept as set).</summary>
		internal int RowSizingAutoMaxLines { get; set; }

		/// <summary>RowSpacingAfter (kept as set).</summary>
		internal int RowSpacingAfter { get; set; }

		/// <summary>RowSpacingBefore (kept as set).</summary>
		internal int RowSpacingBefore { get; set; }

		/// <summary>SelectTypeCell (kept as set).</summary>
		internal SelectType SelectTypeCell { get; set; }

		/// <summary>SelectTypeCol (kept as set).</summary>
		internal SelectType SelectTypeCol { get; set; }

		/// <summary>SelectTypeGroupByRow (kept as set).</summary>
		internal SelectType SelectTypeGroupByRow { get; set; }

		/// <summary>SelectTypeRow (kept as set).</summary>
		internal SelectType SelectTypeRow { get; set; }

		/// <summary>SelectedAppearancesEnabled (kept as set).</summary>
		internal DefaultableBoolean SelectedAppearancesEnabled { get; set; }

		/// <summary>ShouldSerializeActiveAppearancesEnabled.</summary>
		internal bool ShouldSerializeActiveAppearancesEnabled(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeGroupByRowSpacingAfter.</summary>
		internal bool ShouldSerializeGroupByRowSpacingAfter(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeGroupByRowSpacingBefore.</summary>
		internal bool ShouldSerializeGroupByRowSpacingBefore(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeRowSelectorWidth.</summary>
		internal bool ShouldSerializeRowSelectorWidth(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeRowSizingAutoMaxLines.</summary>
		internal bool ShouldSerializeRowSizingAutoMaxLines(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeRowSpacingAfter.</summary>
		internal bool ShouldSerializeRowSpacingAfter(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeRowSpacingBefore.</summary>
		internal bool ShouldSerializeRowSpacingBefore(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeSelectTypeCell.</summary>
		internal bool ShouldSerializeSelectTypeCell(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeSelectTypeCol.</summary>
		internal bool ShouldSerializeSelectTypeCol(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeSelectTypeGroupByRow.</summary>
		internal bool ShouldSerializeSelectTypeGroupByRow(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeSelectTypeRow.</summary>
		internal bool ShouldSerializeSelectTypeRow(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeSelectedAppearancesEnabled.</summary>
		internal bool ShouldSerializeSelectedAppearancesEnabled(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeTipStyleRowConnector.</summary>
		internal bool ShouldSerializeTipStyleRowConnector(  )
		{
			return default( bool );
		}

		/// <summary>TipStyleRowConnector (kept as set).</summary>
		internal TipStyle TipStyleRowConnector { get; set; }
	}
}
