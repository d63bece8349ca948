// Stand-in for the missing rest of the control library: a hatch pattern document brush.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// A brush of an 8 by 8 two-color hatch pattern.
	/// </summary>
	public class HatchBrush : Brush
	{
		private byte[] pattern;

		/// <summary>Creates the brush; each pattern byte is one row, the high bit leftmost.</summary>
		public HatchBrush( byte[] pattern, Color foreColor, Color backColor )
		{
			this.pattern = pattern;
			this.ForeColor = foreColor;
			this.BackColor = backColor;
		}

		/// <summary>Color of set bits.</summary>
		public Color ForeColor { get; set; }
		/// <summary>Color of clear bits.</summary>
		public Color BackColor { get; set; }

		/// <summary>The pattern rows.</summary>
		public byte[] GetStylePattern()
		{
			return this.pattern;
		}

		/// <summary>Hatch.</summary>
		public override BrushType Type { get { return BrushType.Hatch; } }
	}
}
