// Stand-in for the missing rest of the control library: members of HeaderBase that its callers use (generated scaffold, defaults only).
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
	/// Members of HeaderBase that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class HeaderBase
	{
		/// <summary>The caption: as set, or the default caption (the column's caption or key).</summary>
		internal string Caption { get { return this.captionValue ?? this.DefaultHeaderCaption ?? string.Empty; } set { this.captionValue = value; } }
		private string captionValue;

		/// <summary>DeserializeHelper.</summary>
		internal void DeserializeHelper( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>Whether the header is enabled: its activation is not Disabled.</summary>
		internal bool Enabled { get { return this.ActivationResolved != Activation.Disabled; } }

		/// <summary>ExclusiveColScrollRegionResolved (kept as set).</summary>
		internal ColScrollRegion ExclusiveColScrollRegionResolved { get; set; }

		/// <summary>FixOnRight (kept as set).</summary>
		internal int FixOnRight { get; set; }

		/// <summary>FixedHeaderIndicatorResolved (kept as set).</summary>
		internal FixedHeaderIndicator FixedHeaderIndicatorResolved { get; set; }

		/// <summary>GetHeadersForSelection.</summary>
		internal HeadersCollection GetHeadersForSelection( object a0 = null, object a1 = null )
		{
			return default( HeadersCollection );
		}

		/// <summary>GetObjectData.</summary>
		internal void GetObjectData( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>InitAppearanceHolder.</summary>
		internal void InitAppearanceHolder(  )
		{
			
		}

		/// <summary>InternalSetFixOnRight.</summary>
		internal void InternalSetFixOnRight( object a0 = null )
		{
			
		}

		/// <summary>InternalSetFixed.</summary>
		internal void InternalSetFixed( object a0 = null )
		{
			
		}

		/// <summary>InvalidateItem.</summary>
		internal void InvalidateItem(  )
		{
			
		}

		/// <summary>IsDisabled (kept as set).</summary>
		internal bool IsDisabled { get; set; }

		/// <summary>Layout (kept as set).</summary>
		internal UltraGridLayout Layout { get; set; }

		/// <summary>Origin (kept as set).</summary>
		internal int Origin { get; set; }

		/// <summary>SerializedVisiblePosition (kept as set).</summary>
		internal int SerializedVisiblePosition { get; set; }

		/// <summary>TextOrientationResolved (kept as set).</summary>
		internal TextOrientationInfo TextOrientationResolved { get; set; }

		/// <summary>appearanceHolder (kept as set).</summary>
		internal object appearanceHolder { get; set; }

		/// <summary>selectedValue (kept as set).</summary>
		internal bool selectedValue { get; set; }

		/// <summary>visiblePos (kept as set).</summary>
		internal int visiblePos { get; set; }
	}
}
