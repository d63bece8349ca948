// Stand-in for the missing rest of the control library: an editor told of what happens in its edit text box.
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>An editor that is told of what happens in its <see cref="EmbeddableTextBox"/>.</summary>
	public interface IEmbeddableTextBoxListener
	{
		/// <summary>The text changed.</summary>
		void OnTextChanged();

		/// <summary>The focus left the text box.</summary>
		void OnLeave();

		/// <summary>A key went down in the text box.</summary>
		void OnKeyDown(KeyEventArgs e);
	}
}
