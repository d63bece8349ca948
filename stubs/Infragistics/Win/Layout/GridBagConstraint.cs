// Stand-in for the missing rest of the control library: where an item sits in a grid bag layout.
using System;
using System.ComponentModel;

namespace Infragistics.Win.Layout
{
	/// <summary>Where an item sits in a grid bag layout: its cell, span, weights, fill and insets.</summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GridBagConstraint
	{
		/// <summary>Creates a constraint for the next cell, spanning one cell.</summary>
		public GridBagConstraint()
		{
			this.OriginX = -1;
			this.OriginY = -1;
			this.SpanX = 1;
			this.SpanY = 1;
			this.Insets = new Insets();
		}

		/// <summary>Creates a constraint for a cell and span.</summary>
		public GridBagConstraint(int originX, int originY, int spanX, int spanY) : this()
		{
			this.OriginX = originX;
			this.OriginY = originY;
			this.SpanX = spanX;
			this.SpanY = spanY;
		}

		/// <summary>The column (-1: after the previous item).</summary>
		public int OriginX { get; set; }
		/// <summary>The row (-1: the previous item's row).</summary>
		public int OriginY { get; set; }
		/// <summary>The columns spanned.</summary>
		public int SpanX { get; set; }
		/// <summary>The rows spanned.</summary>
		public int SpanY { get; set; }
		/// <summary>How extra width is shared.</summary>
		public float WeightX { get; set; }
		/// <summary>How extra height is shared.</summary>
		public float WeightY { get; set; }
		/// <summary>How the item fills its cell.</summary>
		public FillType Fill { get; set; }
		/// <summary>The space around the item.</summary>
		public Insets Insets { get; set; }
	}
}
