// Stand-in for the missing rest of the control library: one side of the borders of a report area.
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.Report
{
	/// <summary>One side of an area's borders: the pen it is drawn with.</summary>
	internal class Border
	{
		/// <summary>Creates the side drawn with the pen.</summary>
		public Border( Pen pen )
		{
			this.Pen = pen;
		}

		/// <summary>The pen, or null for none.</summary>
		public Pen Pen { get; set; }
	}
}
