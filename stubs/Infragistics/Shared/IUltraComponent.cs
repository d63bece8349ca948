// Stand-in for the missing rest of the control library: a component that can suspend designer change notifications.
namespace Infragistics.Shared
{
	/// <summary>A component that can suspend designer change notifications.</summary>
	public interface IUltraComponent
	{
		/// <summary>True while change notifications go to the designer.</summary>
		bool DesignerChangeNotificationsEnabled { get; set; }
	}
}
