// Stand-in for the missing rest of the control library: a print preview window with a print button, a WinForms PrintPreviewDialog.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// A print preview window; printing from it raises <see cref="Printing"/> first (a cancel stops it).
	/// </summary>
	public class UltraPrintPreviewDialog : PrintPreviewDialog
	{
		/// <summary>Creates a dialog.</summary>
		public UltraPrintPreviewDialog() { }

		/// <summary>Creates a dialog in a component container.</summary>
		public UltraPrintPreviewDialog(IContainer container) : this() { if (container != null) container.Add(this); }

		/// <summary>Raised before the document is printed from the preview.</summary>
		public event PrintingEventHandler Printing;

		/// <summary>Raised after the document has been printed from the preview.</summary>
		public event EventHandler Printed;

		/// <summary>Prints the document, unless a <see cref="Printing"/> handler cancels.</summary>
		public void Print()
		{
			PrintingEventArgs e = new PrintingEventArgs();
			if (this.Printing != null)
				this.Printing(this, e);
			if (e.Cancel || this.Document == null)
				return;
			this.Document.Print();
			if (this.Printed != null)
				this.Printed(this, EventArgs.Empty);
		}
	}
}
