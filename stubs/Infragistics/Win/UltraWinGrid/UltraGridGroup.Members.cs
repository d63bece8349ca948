// Stand-in for the missing rest of the control library: members of UltraGridGroup that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridGroup that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridGroup
	{
		/// <summary>ActivationResolved (kept as set).</summary>
		internal Activation ActivationResolved { get; set; }

		/// <summary>AllowSizing (kept as set).</summary>
		internal bool AllowSizing { get; set; }

		/// <summary>AllowSwapping (kept as set).</summary>
		internal bool AllowSwapping { get; set; }

		/// <summary>ChildGroupsResolved (kept as set).</summary>
		internal System.Collections.Generic.IEnumerable<Infragistics.Win.UltraWinGrid.UltraGridGroup> ChildGroupsResolved { get; set; }

		/// <summary>Columns (kept as set).</summary>
		internal ColumnsCollection Columns { get; set; }

		/// <summary>ColumnsResolved (kept as set).</summary>
		internal List<UltraGridColumn> ColumnsResolved { get; set; }

		/// <summary>CreateSwapList.</summary>
		internal void CreateSwapList( object a0 = null )
		{
			
		}

		/// <summary>Extent (kept as set).</summary>
		internal int Extent { get; set; }

		/// <summary>FirstItem (kept as set).</summary>
		internal bool FirstItem { get; set; }

		/// <summary>FirstSelectableColumn (kept as set).</summary>
		internal UltraGridColumn FirstSelectableColumn { get; set; }

		/// <summary>GetActualWidth.</summary>
		internal int GetActualWidth( object a0 = null )
		{
			return default( int );
		}

		/// <summary>GetColumnAtOffset.</summary>
		internal UltraGridColumn GetColumnAtOffset( object a0 = null, object a1 = null, object a2 = null, object a3 = null, object a4 = null )
		{
			return default( UltraGridColumn );
		}

		/// <summary>GetDescendantColumns.</summary>
		internal UltraGridColumn[] GetDescendantColumns( object a0 = null )
		{
			return default( UltraGridColumn[] );
		}

		/// <summary>GetRelatedVisibleGroup.</summary>
		internal UltraGridGroup GetRelatedVisibleGroup( object a0 = null )
		{
			return default( UltraGridGroup );
		}

		/// <summary>GetResizeRange.</summary>
		internal void GetResizeRange<T0, T1>( ref T0 a0, ref T1 a1 )
		{
			
		}

		/// <summary>Grid (kept as set).</summary>
		internal UltraGrid Grid { get; set; }

		/// <summary>GroupLayoutItemCellContent (kept as set).</summary>
		internal Infragistics.Win.Layout.ILayoutItem GroupLayoutItemCellContent { get; set; }

		/// <summary>GroupLayoutItemHeaderContent (kept as set).</summary>
		internal Infragistics.Win.Layout.ILayoutItem GroupLayoutItemHeaderContent { get; set; }

		/// <summary>GroupLayoutItemSummaryContent (kept as set).</summary>
		internal Infragistics.Win.Layout.ILayoutItem GroupLayoutItemSummaryContent { get; set; }

		/// <summary>HasRowLayoutGroupInfo (kept as set).</summary>
		internal bool HasRowLayoutGroupInfo { get; set; }

		/// <summary>Header (kept as set).</summary>
		internal GroupHeader Header { get; set; }

		/// <summary>HiddenResolved (kept as set).</summary>
		internal bool HiddenResolved { get; set; }

		/// <summary>Index (kept as set).</summary>
		internal int Index { get; set; }

		/// <summary>InternalGetVisiblePosition.</summary>
		internal int InternalGetVisiblePosition(  )
		{
			return default( int );
		}

		/// <summary>IsClone (kept as set).</summary>
		internal bool IsClone { get; set; }

		/// <summary>IsDescendantOfGroup.</summary>
		internal static bool IsDescendantOfGroup( object a0 = null, object a1 = null )
		{
			return default( bool );
		}

		/// <summary>IsVisibleInLayout (kept as set).</summary>
		internal bool IsVisibleInLayout { get; set; }

		/// <summary>LastItem (kept as set).</summary>
		internal object LastItem { get; set; }

		/// <summary>LastSelectableColumn (kept as set).</summary>
		internal UltraGridColumn LastSelectableColumn { get; set; }

		/// <summary>ReCalculateColumnOrigins.</summary>
		internal void ReCalculateColumnOrigins(  )
		{
			
		}

		/// <summary>RowLayoutGroupInfo (kept as set).</summary>
		internal RowLayoutColumnInfo RowLayoutGroupInfo { get; set; }

		/// <summary>SetOrderedCols.</summary>
		internal void SetOrderedCols( object a0 = null )
		{
			
		}

		/// <summary>SetWidth.</summary>
		internal void SetWidth( object a0 = null, object a1 = null, object a2 = null, object a3 = null, object a4 = null )
		{
			
		}

		/// <summary>Swap.</summary>
		internal void Swap( object a0 = null )
		{
			
		}

		/// <summary>VerifyRowLayoutCache.</summary>
		internal void VerifyRowLayoutCache(  )
		{
			
		}
	}
}
