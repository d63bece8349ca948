// Stand-in for the missing rest of the control library: shows message boxes (through the WinForms MessageBox).
using System.Windows.Forms;

namespace Infragistics.Win.UltraMessageBox
{
	/// <summary>Shows message boxes and returns the button the user chose.</summary>
	public class UltraMessageBoxManager
	{
		/// <summary>Shows a message.</summary>
		public static DialogResult Show(string text) { return MessageBox.Show(text); }

		/// <summary>Shows a message with a caption.</summary>
		public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }

		/// <summary>Shows a message with a caption and buttons.</summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }

		/// <summary>Shows a message with a caption, buttons and icon.</summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }

		/// <summary>Shows a message with a caption, buttons, icon and default button.</summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }

		/// <summary>Shows a message over an owner window.</summary>
		public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }

		/// <summary>Shows a message with a caption over an owner window.</summary>
		public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }

		/// <summary>Shows a message with a caption and buttons over an owner window.</summary>
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }

		/// <summary>Shows a message with a caption, buttons and icon over an owner window.</summary>
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }

		/// <summary>Shows a message with a caption, buttons, icon and default button over an owner window.</summary>
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
	}
}
