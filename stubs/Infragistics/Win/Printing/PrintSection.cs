// Stand-in for the missing rest of the control library: a header, footer or body section of a printed page.
namespace Infragistics.Win.Printing
{
	/// <summary>A header, footer or body section of a printed page: texts at the left, centre and right.</summary>
	public class PrintSection
	{
		private AppearanceBase appearance;

		/// <summary>Gets or sets the text at the left.</summary>
		public string TextLeft { get; set; } = string.Empty;

		/// <summary>Gets or sets the text at the centre.</summary>
		public string TextCenter { get; set; } = string.Empty;

		/// <summary>Gets or sets the text at the right.</summary>
		public string TextRight { get; set; } = string.Empty;

		/// <summary>Gets or sets the height; 0 sizes the section to its text.</summary>
		public int Height { get; set; }

		/// <summary>Gets or sets the appearance (font, colours, background image).</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) this.appearance = new Infragistics.Win.Appearance(); return this.appearance; }
			set { this.appearance = value; }
		}

		internal bool HasAppearance { get { return this.appearance != null; } }

		internal bool IsEmpty
		{
			get { return this.TextLeft.Length == 0 && this.TextCenter.Length == 0 && this.TextRight.Length == 0; }
		}
	}
}
