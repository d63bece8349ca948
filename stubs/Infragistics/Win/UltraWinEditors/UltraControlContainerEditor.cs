// Stand-in for the missing rest of the control library: an editor that hosts a control for editing and one for rendering.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A component naming the control that edits a value and the control that renders it.
	/// </summary>
	public class UltraControlContainerEditor : Component, System.ComponentModel.ISupportInitialize
	{
		/// <summary>Creates an editor.</summary>
		public UltraControlContainerEditor() { }

		/// <summary>Creates an editor in a component container.</summary>
		public UltraControlContainerEditor(IContainer container) { if (container != null) container.Add(this); }

		/// <summary>Gets or sets the control that edits the value.</summary>
		public Control EditingControl { get; set; }

		/// <summary>Gets or sets the control that renders the value.</summary>
		public Control RenderingControl { get; set; }

		/// <summary>Gets or sets the control that contains the editor.</summary>
		public Control ContainingControl { get; set; }

		/// <summary>Gets or sets the name.</summary>
		public string Name { get; set; }

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
