// Stand-in for the missing rest of the control library: a fixed width of a report element.
namespace Infragistics.Documents.Report
{
	/// <summary>A width of a fixed number of points.</summary>
	internal class FixedWidth : Width
	{
		/// <summary>Creates the width.</summary>
		public FixedWidth( float value )
		{
			this.Value = value;
		}

		/// <summary>Points.</summary>
		public float Value { get; private set; }
		/// <summary>Fixed.</summary>
		public override WidthType Type { get { return WidthType.Fixed; } }
	}
}
