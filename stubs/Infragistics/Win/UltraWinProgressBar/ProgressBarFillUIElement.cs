// Stand-in for the missing rest of the control library: the filled part of a progress bar.
namespace Infragistics.Win.UltraWinProgressBar
{
	/// <summary>The filled part of a progress bar.</summary>
	public class ProgressBarFillUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public ProgressBarFillUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
