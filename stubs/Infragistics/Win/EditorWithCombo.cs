// Stand-in for the missing rest of the control library: the embeddable combo editor: shows an owner's value as text and drops down its value list.
using System;

namespace Infragistics.Win
{
	/// <summary>
	/// The embeddable combo editor: shows an owner's value as text and drops down its value list.
	/// </summary>
	public class EditorWithCombo : EditorWithText
	{
		/// <summary>Creates the editor.</summary>
		public EditorWithCombo()
		{
		}

		/// <summary>Creates the editor with a default owner.</summary>
		public EditorWithCombo( EmbeddableEditorOwnerBase defaultOwner ) : base( defaultOwner )
		{
		}
	}
}
