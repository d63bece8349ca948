// Stand-in for the missing rest of the control library: the embeddable masked text editor: shows and edits an owner's value as text with a mask.
using System;

namespace Infragistics.Win
{
	/// <summary>
	/// The embeddable masked text editor: shows and edits an owner's value as text with a mask.
	/// </summary>
	public class EditorWithMask : EditorWithText
	{
		/// <summary>Handles a character the mask refuses.</summary>
		public delegate void InvalidCharEventHandler(object sender, EventArgs e);

		/// <summary>Handles an operation the mask refuses (e.g. deleting a literal).</summary>
		public delegate void InvalidOperationEventHandler(object sender, EventArgs e);

		/// <summary>Raised when a typed character does not fit the mask.</summary>
		public event InvalidCharEventHandler InvalidChar;

		/// <summary>Raised when an edit operation does not fit the mask.</summary>
		public event InvalidOperationEventHandler InvalidOperation;

		/// <summary>Raises <see cref="InvalidChar"/>.</summary>
		protected void RaiseInvalidChar() { if (this.InvalidChar != null) this.InvalidChar(this, EventArgs.Empty); }

		/// <summary>Raises <see cref="InvalidOperation"/>.</summary>
		protected void RaiseInvalidOperation() { if (this.InvalidOperation != null) this.InvalidOperation(this, EventArgs.Empty); }

		/// <summary>Creates the editor.</summary>
		public EditorWithMask()
		{
		}

		/// <summary>Creates the editor with a default owner.</summary>
		public EditorWithMask( EmbeddableEditorOwnerBase defaultOwner ) : base( defaultOwner )
		{
		}
	}
}
