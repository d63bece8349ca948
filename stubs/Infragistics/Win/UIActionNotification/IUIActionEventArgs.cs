// Stand-in for the missing rest of the control library: event arguments that tell which user or code action caused a change.

namespace Infragistics.Win.UIActionNotification
{
	/// <summary>Event arguments that tell which user or code action caused a change.</summary>
	public interface IUIActionEventArgs
	{
		/// <summary>The action that caused the change.</summary>
		UIAction Action { get; }
	}
}
