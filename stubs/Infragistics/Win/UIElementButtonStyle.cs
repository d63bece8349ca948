// Stand-in for the missing rest of the control library: button styles.
namespace Infragistics.Win
{
	/// <summary>button styles.</summary>
	public enum UIElementButtonStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Borderless.</summary>
		Borderless,
		/// <summary>ButtonSoft.</summary>
		ButtonSoft,
		/// <summary>Flat.</summary>
		Flat,
		/// <summary>SoftFlat.</summary>
		SoftFlat,
		/// <summary>Office2007RibbonButton.</summary>
		Office2007RibbonButton,
		/// <summary>ScenicRibbonButton.</summary>
		ScenicRibbonButton,
		/// <summary>WindowsVistaRibbonOrbButton.</summary>
		WindowsVistaRibbonOrbButton,
		/// <summary>WindowsXPCommandButton.</summary>
		WindowsXPCommandButton,
	}
}
