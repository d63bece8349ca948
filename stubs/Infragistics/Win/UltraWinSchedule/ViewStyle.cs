// Stand-in for the missing rest of the control library: the overall drawing style of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The overall drawing style of the schedule controls.</summary>
	public enum ViewStyle
	{
		/// <summary>The default style.</summary>
		Default,
		/// <summary>Plain style.</summary>
		Standard,
		/// <summary>Office 2003 style.</summary>
		Office2003,
		/// <summary>Visual Studio 2005 style.</summary>
		VisualStudio2005,
		/// <summary>Office 2007 style.</summary>
		Office2007,
		/// <summary>Outlook 2007 style.</summary>
		MicrosoftOutlook2007
	}
}
