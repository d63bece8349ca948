// Stand-in for the missing rest of the control library: the tab stops of report text.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>The tab stops of a text: one every Interval points.</summary>
	public class Tabs
	{
		/// <summary>Creates stops every 36 points.</summary>
		public Tabs()
		{
			this.Interval = 36f;
		}

		/// <summary>Distance of the stops.</summary>
		public float Interval { get; set; }

		/// <summary>The first stop after the position.</summary>
		public Tab GetTab( float position )
		{
			float step = this.Interval > 0f ? this.Interval : 36f;
			float offset = ( (float)System.Math.Floor( position / step ) + 1f ) * step;
			return new Tab( offset, LeaderFormat.Spaces );
		}
	}
}
