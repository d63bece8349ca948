// Stand-in for the missing rest of the control library: the off-screen container a control container editor draws its rendering control in.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>The off-screen container a control container editor draws its rendering control in.</summary>
	public class RenderingControlHost : ContainerControl
	{
		private ControlContainerEmbeddableUIElement embeddableElement;

		/// <summary>The element being drawn; null between drawings.</summary>
		public ControlContainerEmbeddableUIElement EmbeddableElement
		{
			get { return this.embeddableElement; }
		}

		/// <summary>Sets the element being drawn.</summary>
		internal void SetEmbeddableElement(ControlContainerEmbeddableUIElement element)
		{
			this.embeddableElement = element;
		}
	}
}
