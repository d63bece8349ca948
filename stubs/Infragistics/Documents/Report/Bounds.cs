// Stand-in for the missing rest of the control library: the narrowest and widest widths of a report element.
namespace Infragistics.Documents.Report
{
	/// <summary>The narrowest (Min) and widest (Max) width an element can take.</summary>
	internal struct Bounds
	{
		private float min;
		private float max;

		/// <summary>Creates the bounds.</summary>
		public Bounds( float min, float max )
		{
			this.min = min;
			this.max = max;
		}

		/// <summary>The narrowest width.</summary>
		public float Min { get { return this.min; } }
		/// <summary>The widest width.</summary>
		public float Max { get { return this.max; } }

		/// <summary>The width taken in the space offered: Max when it fits, else the space, but never less than Min.</summary>
		public float Fit( float width )
		{
			if ( width >= this.max )
				return this.max;
			return width < this.min ? this.min : width;
		}
	}
}
