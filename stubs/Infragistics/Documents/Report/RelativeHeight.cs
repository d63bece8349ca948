// Stand-in for the missing rest of the control library: a height of a report element relative to the space.
namespace Infragistics.Documents.Report
{
	/// <summary>A height as a percentage of the space, optionally kept within a constraint.</summary>
	internal class RelativeHeight : Height
	{
		/// <summary>Creates the height.</summary>
		public RelativeHeight( float value )
		{
			this.Value = value;
		}

		/// <summary>Percent.</summary>
		public float Value { get; private set; }
		/// <summary>The limits, or null.</summary>
		public Constraint Constraint { get; set; }
		/// <summary>Relative.</summary>
		public override HeightType Type { get { return HeightType.Relative; } }
	}
}
