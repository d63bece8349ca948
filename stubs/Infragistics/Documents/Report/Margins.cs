// Stand-in for the missing rest of the control library: the space around a report area.
namespace Infragistics.Documents.Report
{
	/// <summary>The space around an area, in points.</summary>
	public class Margins
	{
		/// <summary>Creates zero margins.</summary>
		public Margins()
		{
		}

		/// <summary>Creates the margins.</summary>
		public Margins( float left, float right, float top, float bottom )
		{
			this.Left = left;
			this.Right = right;
			this.Top = top;
			this.Bottom = bottom;
		}

		/// <summary>Left.</summary>
		public float Left { get; set; }
		/// <summary>Right.</summary>
		public float Right { get; set; }
		/// <summary>Top.</summary>
		public float Top { get; set; }
		/// <summary>Bottom.</summary>
		public float Bottom { get; set; }
	}
}
