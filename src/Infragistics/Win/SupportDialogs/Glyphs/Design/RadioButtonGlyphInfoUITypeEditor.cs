namespace Infragistics.Win.SupportDialogs.Glyphs.Design
{
	/// <summary>
	/// Used to define the UITypeEditor used by the <see cref="RadioButtonGlyphInfo"/> Appearance properties of the form 
	/// <see cref="GlyphInfoEditorForm"/>.
	/// </summary>
	public class RadioButtonGlyphInfoUITypeEditor : GlyphInfoUITypeEditorBase
	{
		#region Public Properties

		/// <summary>
		/// Gets the type of glyph to edit.
		/// </summary>
		public override GlyphType GlyphType
		{
			// Selects radio-button glyphs for the shared editor form; all other behaviour comes
			// from the base class.
			get { return GlyphType.RadioButton; }
		}

		#endregion //Public Properties
	}
}
