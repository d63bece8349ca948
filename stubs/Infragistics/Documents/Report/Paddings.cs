// Stand-in for the missing rest of the control library: the space inside the borders of a report area.
namespace Infragistics.Documents.Report
{
	/// <summary>The space between an area's borders and its content, in points.</summary>
	public class Paddings
	{
		/// <summary>Creates zero paddings.</summary>
		public Paddings()
		{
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
