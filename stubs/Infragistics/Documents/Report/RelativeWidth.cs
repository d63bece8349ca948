// Stand-in for the missing rest of the control library: a width of a report element relative to the space.
namespace Infragistics.Documents.Report
{
	/// <summary>A width as a percentage of the space, optionally kept within a constraint.</summary>
	internal class RelativeWidth : Width
	{
		/// <summary>Creates the width.</summary>
		public RelativeWidth( float value )
		{
			this.Value = value;
		}

		/// <summary>Percent.</summary>
		public float Value { get; private set; }
		/// <summary>The limits, or null.</summary>
		public Constraint Constraint { get; set; }
		/// <summary>Relative.</summary>
		public override WidthType Type { get { return WidthType.Relative; } }
	}
}
