// Stand-in for the missing rest of the control library: the element of a progress bar.
namespace Infragistics.Win.UltraWinProgressBar
{
	/// <summary>The element of a progress bar; its children are the fill and the text.</summary>
	public class ProgressBarUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public ProgressBarUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
