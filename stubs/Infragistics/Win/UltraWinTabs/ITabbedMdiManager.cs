// Stand-in for the missing rest of the control library: a component that shows the MDI children of a form as tabs.
namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>A component that shows the MDI child forms of an MDI parent as tabs.</summary>
	public interface ITabbedMdiManager
	{
		/// <summary>Whether the component shows the tabs (when false, the children are plain MDI children).</summary>
		bool Enabled { get; }
	}
}
