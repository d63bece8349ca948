// Stand-in for the missing rest of the control library: a laid-out line of report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A laid-out line: its pieces, size, base line, indent, and how much of it counts (ActiveWidth, ActiveCount: trailing blanks do not).</summary>
	internal class Line
	{
		private UnitCollection units = new UnitCollection();
		private System.Collections.Generic.List<Target> targets = new System.Collections.Generic.List<Target>();

		/// <summary>Creates an empty line.</summary>
		public Line()
		{
			this.LastTabIndex = -1;
		}

		/// <summary>The pieces.</summary>
		public UnitCollection Units { get { return this.units; } }
		/// <summary>The named places in the line.</summary>
		public System.Collections.Generic.List<Target> Targets { get { return this.targets; } }
		/// <summary>Width of all pieces.</summary>
		public float Width { get; set; }
		/// <summary>Width of the pieces that count.</summary>
		public float ActiveWidth { get; set; }
		/// <summary>Number of pieces that count.</summary>
		public int ActiveCount { get; set; }
		/// <summary>Height.</summary>
		public float Height { get; set; }
		/// <summary>Height above the base line.</summary>
		public float Ascent { get; set; }
		/// <summary>Left offset.</summary>
		public float Indent { get; set; }
		/// <summary>True when the line ends with a line end.</summary>
		public bool Wrapped { get; set; }
		/// <summary>Index of the last tab, or -1.</summary>
		public int LastTabIndex { get; set; }
	}
}
