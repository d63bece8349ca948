// Stand-in for the missing rest of the control library: a dialog that edits part of a formatted text through settings in and results out.
using System;
using System.Collections;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>A dialog of the formatted text editor: it takes settings by name and gives its results by name.</summary>
	public interface ISupportDialog
	{
		/// <summary>Takes the settings (and a callback that applies the results).</summary>
		void Initialize(Hashtable settings, EventHandler applyCallback);

		/// <summary>Shows the dialog over an owner window.</summary>
		System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner);

		/// <summary>Gets the results.</summary>
		Hashtable Result { get; }
	}
}
