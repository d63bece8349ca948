// Stand-in for the missing rest of the control library: the design-time editor of a control's About property.
namespace Infragistics.Shared
{
	/// <summary>The design-time editor of a control's About property (no dialog at run time).</summary>
	public class AboutDialogEditor : System.Drawing.Design.UITypeEditor
	{
	}
}
