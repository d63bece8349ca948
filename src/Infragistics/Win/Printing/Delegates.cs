using System;


namespace Infragistics.Win.Printing
{
    /// <summary>
    /// Triggered immediately before the PageSetupDialog is displayed.
    /// </summary>
    public delegate void PageSetupDialogDisplayingEventHandler(object sender, PageSetupDialogDisplayingEventArgs e);

    /// <summary>
    /// Notification method for events related to notifying when printing is about to occur or has just ended.
    /// </summary>
    /// <param name="sender">Object that send the event.</param>
    /// <param name="e"><see cref="PrintingEventArgs"/> for the event.</param>
    public delegate void PrintingEventHandler(object sender, PrintingEventArgs e);
}
