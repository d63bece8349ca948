// Stand-in for the missing rest of the control library: handles the disposal of a desktop alert window's info.
namespace Infragistics.Win.Misc
{
	/// <summary>Handles the disposal of a desktop alert window's info.</summary>
	internal delegate void DesktopAlertWindowInfoDisposedHandler(UltraDesktopAlertWindowInfo windowInfo);
}
