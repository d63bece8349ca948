// Stand-in for the missing rest of the control library: a named place in laid-out report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A named place; the layout sets where it lies.</summary>
	internal class Target : Unit
	{
		/// <summary>Creates it for the destination.</summary>
		public Target( Projection.Destination destination )
			: base( null, null )
		{
			this.Destination = destination;
		}

		/// <summary>Where it lies.</summary>
		public Projection.Destination Destination { get; private set; }
		/// <summary>Target.</summary>
		public override UnitType Type { get { return UnitType.Target; } }
	}
}
