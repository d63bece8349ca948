// Stand-in for the missing rest of the control library: the size of a picture in a report.
namespace Infragistics.Documents.Report
{
	/// <summary>A width and height in points.</summary>
	public class Size
	{
		/// <summary>Creates the size.</summary>
		public Size( float width, float height )
		{
			this.Width = width;
			this.Height = height;
		}

		/// <summary>Width.</summary>
		public float Width { get; set; }
		/// <summary>Height.</summary>
		public float Height { get; set; }
	}
}
