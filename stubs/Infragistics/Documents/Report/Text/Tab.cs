// Stand-in for the missing rest of the control library: a tab stop of report text.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>A tab stop: its offset from the left and what fills the gap before it.</summary>
	public class Tab
	{
		/// <summary>Creates the stop.</summary>
		public Tab( float offset, LeaderFormat leader )
		{
			this.Offset = offset;
			this.Leader = leader;
		}

		/// <summary>Offset in points.</summary>
		public float Offset { get; private set; }
		/// <summary>What fills the gap.</summary>
		public LeaderFormat Leader { get; private set; }
	}
}
