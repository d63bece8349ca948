// Stand-in for the missing rest of the control library: a fixed height of a report element.
namespace Infragistics.Documents.Report
{
	/// <summary>A height of a fixed number of points.</summary>
	internal class FixedHeight : Height
	{
		/// <summary>Creates the height.</summary>
		public FixedHeight( float value )
		{
			this.Value = value;
		}

		/// <summary>Points.</summary>
		public float Value { get; private set; }
		/// <summary>Fixed.</summary>
		public override HeightType Type { get { return HeightType.Fixed; } }
	}
}
