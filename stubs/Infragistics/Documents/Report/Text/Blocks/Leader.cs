// Stand-in for the missing rest of the control library: a leader of report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A leader: a character repeated over the rest of the line (at least FixedWidth wide).</summary>
	internal class Leader : Unit
	{
		/// <summary>Creates it.</summary>
		public Leader( Style style, Hyperlink hyperlink, char ch, float charWidth )
			: base( style, hyperlink )
		{
			this.Char = ch;
			this.CharWidth = charWidth;
		}

		/// <summary>The character.</summary>
		public char Char { get; private set; }
		/// <summary>The character's width.</summary>
		public float CharWidth { get; private set; }
		/// <summary>The narrowest width.</summary>
		public float FixedWidth { get; set; }
		/// <summary>Leader.</summary>
		public override UnitType Type { get { return UnitType.Leader; } }

		/// <summary>Back to the narrowest width; the layout widens it to the line's end.</summary>
		public override void Reset()
		{
			base.Reset();
			this.Width = this.FixedWidth;
		}
	}
}
