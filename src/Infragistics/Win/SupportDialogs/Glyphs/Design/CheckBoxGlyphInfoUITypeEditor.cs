using Infragistics.Win.AppStyling;

namespace Infragistics.Win.SupportDialogs.Glyphs.Design
{
    /// <summary>
    /// Used to define the UITypeEditor used by the <see cref="CheckBoxGlyphInfo"/> Appearance properties of the form <see cref="GlyphInfoEditorForm"/>.
    /// </summary>
    public class CheckBoxGlyphInfoUITypeEditor : GlyphInfoUITypeEditorBase
    {
		#region Public Properties

		/// <summary>
		/// Gets the type of glyph to edit.
		/// </summary>
		public override GlyphType GlyphType
		{
			// Tells the shared editor form to edit checkbox glyphs; the base class handles dialog
			// and style loading.
			get { return GlyphType.CheckBox; }
		}

		#endregion //Public Properties
	}
}
