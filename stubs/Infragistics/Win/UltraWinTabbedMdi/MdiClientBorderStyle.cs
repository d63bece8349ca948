// Stand-in for the missing rest of the control library: the border of the MDI client area.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>The border of the MDI client area.</summary>
	public enum MdiClientBorderStyle { Default, None, Single, Inset, Solid }
}
