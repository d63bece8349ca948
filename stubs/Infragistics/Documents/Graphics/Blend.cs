// Stand-in for the missing rest of the control library: the color stops of a gradient.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// The color stops of a gradient brush.
	/// </summary>
	public class Blend
	{
		/// <summary>Creates a two-color blend.</summary>
		public Blend( Color start, Color end )
		{
			this.Start = start;
			this.End = end;
		}

		/// <summary>First color.</summary>
		public Color Start { get; set; }
		/// <summary>Last color.</summary>
		public Color End { get; set; }

		/// <summary>The blend with both ends set (a missing end takes the other end's color).</summary>
		public Blend Complete()
		{
			return new Blend( this.Start ?? this.End ?? Colors.Black, this.End ?? this.Start ?? Colors.Black );
		}
	}
}
