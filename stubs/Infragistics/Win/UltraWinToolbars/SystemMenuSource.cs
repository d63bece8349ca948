// Stand-in for the missing rest of the control library: where a system menu comes from.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Where a system menu comes from.</summary>
	public enum SystemMenuSource
	{
		/// <summary>The form's own window menu.</summary>
		Form,
		/// <summary>The active MDI child's window menu.</summary>
		MdiChild,
	}
}
