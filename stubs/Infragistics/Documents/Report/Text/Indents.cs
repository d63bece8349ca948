// Stand-in for the missing rest of the control library: the indents of report text and pictures.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>Indents in points: left, right, top, bottom and the first line's extra indent.</summary>
	public class Indents
	{
		/// <summary>Creates zero indents.</summary>
		public Indents()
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
		/// <summary>Extra indent of the first line.</summary>
		public float First { get; set; }
	}
}
