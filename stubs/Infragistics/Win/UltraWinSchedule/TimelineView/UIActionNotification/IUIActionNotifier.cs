// Stand-in for the missing rest of the control library: a control that reports user actions (resizing, auto-sizing, key actions, scrolling) through notifications.

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>A control that reports user actions (resizing, auto-sizing, key actions, scrolling) through notifications.</summary>
	public interface IUIActionNotifier
	{
		/// <summary>Raised while a column is resized.</summary>
		event ColumnResizingHandler ColumnResizing;
		/// <summary>Raised after a column was resized.</summary>
		event ColumnResizedHandler ColumnResized;
		/// <summary>Raised before a column is auto-sized.</summary>
		event ColumnAutoSizingHandler ColumnAutoSizing;
		/// <summary>Raised after a column was auto-sized.</summary>
		event ColumnAutoSizedHandler ColumnAutoSized;
		/// <summary>Raised while rows are resized.</summary>
		event RowResizingHandler RowResizing;
		/// <summary>Raised after rows were resized.</summary>
		event RowResizedHandler RowResized;
		/// <summary>Raised before a key action is performed.</summary>
		event KeyActionPerformingHandler KeyActionPerforming;
		/// <summary>Raised after a key action was performed.</summary>
		event KeyActionPerformedHandler KeyActionPerformed;
		/// <summary>Raised when the view scrolls.</summary>
		event ScrollHandler Scroll;
		/// <summary>The vertical scroll position.</summary>
		int VerticalScrollPosition { get; }
	}
}
