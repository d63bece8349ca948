// Stand-in for the missing rest of the control library: the user or code action that caused a change.
namespace Infragistics.Win.UIActionNotification
{
	/// <summary>The user or code action that caused a change.</summary>
	public enum UIAction
	{
		/// <summary>None.</summary>
		None,
		/// <summary>NotSet.</summary>
		NotSet,
		/// <summary>Unknown.</summary>
		Unknown,
		/// <summary>Code.</summary>
		Code,
		/// <summary>ProgrammaticOperation.</summary>
		ProgrammaticOperation,
		/// <summary>SetSetting.</summary>
		SetSetting,
		/// <summary>KeyActionHandling.</summary>
		KeyActionHandling,
		/// <summary>MouseDown.</summary>
		MouseDown,
		/// <summary>MouseUp.</summary>
		MouseUp,
		/// <summary>MouseMove.</summary>
		MouseMove,
		/// <summary>MouseDrag.</summary>
		MouseDrag,
		/// <summary>MouseSelect.</summary>
		MouseSelect,
		/// <summary>MouseWheel.</summary>
		MouseWheel,
		/// <summary>MouseWheelScroll.</summary>
		MouseWheelScroll,
		/// <summary>MousePan.</summary>
		MousePan,
		/// <summary>LeftClickDown.</summary>
		LeftClickDown,
		/// <summary>LeftClickUp.</summary>
		LeftClickUp,
		/// <summary>WidgetClick.</summary>
		WidgetClick,
		/// <summary>NavigateViaScrollbar.</summary>
		NavigateViaScrollbar,
		/// <summary>ScrollBar.</summary>
		ScrollBar,
		/// <summary>DragScroll.</summary>
		DragScroll,
		/// <summary>Resize.</summary>
		Resize,
		/// <summary>Cancel.</summary>
		Cancel,
		/// <summary>AbortAdjustment.</summary>
		AbortAdjustment,
		/// <summary>TimelineView.</summary>
		TimelineView,
		/// <summary>TimelineView_NavigateDateNavigation_ButtonClick.</summary>
		TimelineView_NavigateDateNavigation_ButtonClick,
		/// <summary>TimelineView_NavigateDateNavigation_DoDefaultAction.</summary>
		TimelineView_NavigateDateNavigation_DoDefaultAction,
		/// <summary>TimelineView_ResizeOwner_Begin.</summary>
		TimelineView_ResizeOwner_Begin,
		/// <summary>TimelineView_ResizeOwner_Continue.</summary>
		TimelineView_ResizeOwner_Continue,
		/// <summary>TimelineView_ResizeOwner_End.</summary>
		TimelineView_ResizeOwner_End,
		/// <summary>TimelineView_ResizeOwner_Cancel.</summary>
		TimelineView_ResizeOwner_Cancel,
	}
}
