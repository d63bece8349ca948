// Stand-in for the missing rest of the control library: the container that holds a control container editor's editing control while in edit mode.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>The container that holds the editing control of a control container editor while in edit mode.</summary>
	public class ControlContainerEditorHost : ContainerControl
	{
		private ControlContainerEditor editor;

		/// <summary>Creates the host of the editor.</summary>
		public ControlContainerEditorHost(ControlContainerEditor editor)
		{
			this.editor = editor;
		}

		/// <summary>The editor the host belongs to.</summary>
		public ControlContainerEditor Editor
		{
			get { return this.editor; }
		}
	}
}
