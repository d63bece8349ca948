// Stand-in for the missing rest of the control library: the group-by box settings the program's list grids set (kept as set).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The group-by box settings the list grids set; each keeps its value.</summary>
	partial class GroupByBox
	{
		private AppearanceBase appearance, bandLabelAppearance, promptAppearance;

		/// <summary>Appearance of the box.</summary>
		public AppearanceBase Appearance { get { return this.appearance ?? ( this.appearance = new Infragistics.Win.Appearance() ); } set { this.appearance = value; } }
		/// <summary>Appearance of the band labels.</summary>
		public AppearanceBase BandLabelAppearance { get { return this.bandLabelAppearance ?? ( this.bandLabelAppearance = new Infragistics.Win.Appearance() ); } set { this.bandLabelAppearance = value; } }
		/// <summary>Appearance of the prompt.</summary>
		public AppearanceBase PromptAppearance { get { return this.promptAppearance ?? ( this.promptAppearance = new Infragistics.Win.Appearance() ); } set { this.promptAppearance = value; } }
		/// <summary>Border style of the box.</summary>
		public UIElementBorderStyle BorderStyle { get; set; }
		/// <summary>The prompt shown in the empty box.</summary>
		public string Prompt { get; set; }
		/// <summary>Style of the box.</summary>
		public GroupByBoxStyle Style { get; set; }
	}
}
