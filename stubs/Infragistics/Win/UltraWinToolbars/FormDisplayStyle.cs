// Stand-in for the missing rest of the control library: how the toolbars manager draws its form's frame.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>How the toolbars manager draws its form's frame and caption.</summary>
	public enum FormDisplayStyle
	{
		/// <summary>As the manager's style decides.</summary>
		Default,
		/// <summary>The standard Windows frame.</summary>
		Standard,
		/// <summary>The frame drawn by the ribbon.</summary>
		RoundedSizable,
		/// <summary>The frame drawn by the ribbon, fixed size.</summary>
		RoundedFixed,
		/// <summary>Only the ribbon's tabs in the caption.</summary>
		RibbonTabsOnly,
		/// <summary>The standard frame of a help dialog.</summary>
		StandardHelpDialog,
		/// <summary>Drawn by another component.</summary>
		External,
	}
}
