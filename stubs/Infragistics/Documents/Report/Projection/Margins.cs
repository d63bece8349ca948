// Stand-in for the missing rest of the control library: the margins of a laid-out report area.
namespace Infragistics.Documents.Report.Projection
{
	/// <summary>The margins of a laid-out area (left, right, top, bottom).</summary>
	internal class Margins : Infragistics.Documents.Report.Margins
	{
		/// <summary>Creates the margins.</summary>
		public Margins( float left, float right, float top, float bottom )
			: base( left, right, top, bottom )
		{
		}
	}
}
