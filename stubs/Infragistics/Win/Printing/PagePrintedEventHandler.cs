// Stand-in for the missing rest of the control library: the handler of the event raised after a page has printed.
namespace Infragistics.Win.Printing
{
	/// <summary>Handles the event raised after a page has printed.</summary>
	public delegate void PagePrintedEventHandler(object sender, PagePrintedEventArgs e);
}
