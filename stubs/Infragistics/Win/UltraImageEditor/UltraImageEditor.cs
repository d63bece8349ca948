// Stand-in for the missing rest of the control library: the image editor component (its type locates the editor's resources).
using System.ComponentModel;

namespace Infragistics.Win.UltraImageEditor
{
	/// <summary>The image editor component; its type is used to locate the editor's embedded resources.</summary>
	public class UltraImageEditor : Component
	{
	}
}
