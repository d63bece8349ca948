// Stand-in for the missing rest of the control library: a place on a laid-out page.
namespace Infragistics.Documents.Report.Projection
{
	/// <summary>A point on a laid-out page (for bookmarks and links).</summary>
	public class Destination
	{
		/// <summary>Creates the destination.</summary>
		public Destination( ProjectionPage page, float x, float y )
		{
			this.Page = page;
			this.X = x;
			this.Y = y;
		}

		/// <summary>The page.</summary>
		public ProjectionPage Page { get; set; }
		/// <summary>X in points.</summary>
		public float X { get; set; }
		/// <summary>Y in points from the top.</summary>
		public float Y { get; set; }
	}
}
