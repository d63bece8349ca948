// Stand-in for the missing rest of the control library: the embeddable color editor: shows an owner's color value as its name.
using System;

namespace Infragistics.Win
{
	/// <summary>
	/// The embeddable color editor: shows an owner's color value as its name.
	/// </summary>
	public class ColorPickerEditor : EditorWithText
	{
		/// <summary>Creates the editor.</summary>
		public ColorPickerEditor()
		{
		}

		/// <summary>Creates the editor with a default owner.</summary>
		public ColorPickerEditor( EmbeddableEditorOwnerBase defaultOwner ) : base( defaultOwner )
		{
		}
	}
}
