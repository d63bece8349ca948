// Stand-in for the missing rest of the control library: the look of the toolbars.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The look of the toolbars.</summary>
	public enum ToolbarStyle
	{
		/// <summary>As the application style decides (Office 2003).</summary>
		Default,
		/// <summary>Office 2000.</summary>
		Office2000,
		/// <summary>Office XP.</summary>
		OfficeXP,
		/// <summary>Office 2003.</summary>
		Office2003,
		/// <summary>Office 2007.</summary>
		Office2007,
		/// <summary>Windows Vista.</summary>
		WindowsVista,
		/// <summary>The scenic (Windows 7) ribbon.</summary>
		ScenicRibbon,
	}
}
