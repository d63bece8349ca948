// Stand-in for the missing rest of the control library: an MDI child form that shows itself in a tab its own way.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>An MDI child form that knows whether it is shown as an MDI tab.</summary>
	public interface ICustomMdiTab
	{
		/// <summary>Whether the form is shown as an MDI tab.</summary>
		bool IsMdiTab { get; set; }
	}
}
