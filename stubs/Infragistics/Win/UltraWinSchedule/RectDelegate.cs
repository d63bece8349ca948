// Stand-in for the missing rest of the control library: a method that draws a band over a rectangle (used while resizing).

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A method that draws (or erases) a band over a rectangle of the control while resizing.</summary>
	public delegate void RectDelegate( System.Drawing.Rectangle rect );
}
