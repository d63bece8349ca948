// Stand-in for the missing rest of the control library: the space above and below a report element.
namespace Infragistics.Documents.Report
{
	/// <summary>The space above and below an element, in points.</summary>
	public class VerticalMargins
	{
		/// <summary>Creates zero margins.</summary>
		public VerticalMargins()
		{
		}

		/// <summary>Creates the margins.</summary>
		public VerticalMargins( float top, float bottom )
		{
			this.Top = top;
			this.Bottom = bottom;
		}

		/// <summary>Space above.</summary>
		public float Top { get; set; }
		/// <summary>Space below.</summary>
		public float Bottom { get; set; }
	}
}
