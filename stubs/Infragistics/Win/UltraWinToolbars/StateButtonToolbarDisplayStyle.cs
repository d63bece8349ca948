// Stand-in for the missing rest of the control library: how a state button shows on a toolbar.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>How a state button shows on a toolbar.</summary>
	public enum StateButtonToolbarDisplayStyle
	{
		/// <summary>As a button that stays pressed while checked.</summary>
		Button,
		/// <summary>As a check glyph beside its caption.</summary>
		Glyph,
	}
}
