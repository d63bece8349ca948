// Stand-in for the missing rest of the control library: the embeddable date editor: shows an owner's date value as text.
using System;

namespace Infragistics.Win
{
	/// <summary>
	/// The embeddable date editor: shows an owner's date value as text.
	/// </summary>
	public class DateTimeEditor : EditorWithText
	{
		/// <summary>Creates the editor.</summary>
		public DateTimeEditor()
		{
		}

		/// <summary>Creates the editor with a default owner.</summary>
		public DateTimeEditor( EmbeddableEditorOwnerBase defaultOwner ) : base( defaultOwner )
		{
		}
	}
}
