// Stand-in for the missing rest of the control library: the owner of a hidden text box that passes its keys on.
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The owner of a hidden text box that passes its keys on.</summary>
	public interface ISilentTextBoxOwner
	{
		/// <summary>A key went down in the text box.</summary>
		void OnKeyDown(KeyEventArgs e);

		/// <summary>A key was pressed in the text box.</summary>
		void OnKeyPress(KeyPressEventArgs e);

		/// <summary>A key went up in the text box.</summary>
		void OnKeyUp(KeyEventArgs e);

		/// <summary>Whether the text box lets a dialog key through.</summary>
		bool ShouldProcessDialogKey(Keys keyData);
	}
}
