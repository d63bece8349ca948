// Stand-in for the missing rest of the control library: the colours shared by the Visual Studio looks.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>The colours shared by the Visual Studio looks.</summary>
	public abstract class VisualStudioBaseColorTable
	{
		/// <summary>Back colour of toolbox group headers.</summary>
		public Color ToolboxGroupHeaderBackColor { get { return Color.FromArgb(221, 221, 221); } }
	}
}
