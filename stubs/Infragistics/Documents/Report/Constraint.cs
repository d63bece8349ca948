// Stand-in for the missing rest of the control library: the limits of a relative width or height.
namespace Infragistics.Documents.Report
{
	/// <summary>Lower and upper limits of a relative size, in points.</summary>
	internal class Constraint
	{
		/// <summary>Creates the limits.</summary>
		public Constraint( float min, float max )
		{
			this.Min = min;
			this.Max = max;
		}

		/// <summary>Lower limit.</summary>
		public float Min { get; private set; }
		/// <summary>Upper limit.</summary>
		public float Max { get; private set; }

		/// <summary>The value kept within the limits.</summary>
		public float Apply( float value )
		{
			if ( value < this.Min )
				return this.Min;
			return value > this.Max ? this.Max : value;
		}
	}
}
