/*
 * Adds lazily created helpers, an appearance store and phase-driven resizing and navigation logic
 * to the timeline view control. The visible-interval cache, the UI action notifier, the scroll
 * manager and the selection manager are each built on first read and then reused. Appearances live
 * in a fixed array of seven holders, created as they are asked for and torn down together. Owner
 * and column resizing helpers are called once per drag phase: each phase raises a cancelable
 * notification and moves indicator rectangles through a caller-supplied delegate, and only the
 * Ending phase writes MaximumOwnersInView or ColumnWidth. Navigation helpers work out a target
 * date from the scroll manager's visible range and then ask that scroll manager to bring the date
 * into view.
 */
namespace Infragistics.Win.UltraWinSchedule
{
    #region Using Directives

    using System;


	using System.Drawing;


    using System.Globalization;

    using Infragistics.Win.UltraWinSchedule.Timeline;
    using Infragistics.Win.UltraWinSchedule.TimelineView;

    using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;

    using Infragistics.Win.UIActionNotification;
    using Infragistics.Win.UltraWinSchedule.Timeline.UIActionNotification;
    using System.ComponentModel;
    using PropChangeEventHandler = Infragistics.Shared.SubObjectPropChangeEventHandler;



    #endregion Using Directives
    public partial class UltraTimelineView : ControlWithActivityBase, Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl, Infragistics.Shared.IUltraLicensedComponent, ISelectionManager, ISupportInitialize, Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.IUIActionNotifier, IEmbeddableEditorOwner
    {
        #region Public Properties

        #region VisibleIntervals

        /// <summary>
        /// Gets the collection of intervals that are currently displayed in the control. If no intervals are visible, this will return a reference to the primary interval.
        /// </summary>
        /// <value>A read-only <see cref="DateTimeIntervalsCollectionBase"/> collection of intervals that are  currently visible in the control. A given <b>Interval</b> in the collection is only included if its <see cref="DateTimeInterval.Visible"/> property is set to true and has a larger <see cref="DateTimeInterval.NormalSpan"/> property value than the <see cref="PrimaryInterval"/>. The primary interval is also included in the collection.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTimeIntervalsCollectionBase VisibleIntervals
        {
            // The collection is rebuilt only when it is missing or empty. Once built it always
            // holds at least the primary interval, so an empty collection only occurs after
            // ResetVisibleIntervals has cleared it.
            get
            {
                // Clearing and refilling the same instance means a reference obtained earlier is
                // the one that gets refilled here.
                if (this.visibleIntervals == null || this.visibleIntervals.Count == 0)
                {
                    if (this.visibleIntervals == null)
                        this.visibleIntervals = new DateTimeIntervalsCollectionBase(this);

                    DateTimeInterval primaryInterval = this.PrimaryInterval;

                    // An additional interval is kept when it is not the primary, is Visible, and
                    // has a NormalSpan at least as long as the primary's, equal spans included.
                    // With a one-hour primary, a visible one-day interval is added and a 15-minute
                    // interval is skipped.
                    foreach (DateTimeInterval interval in this.AdditionalIntervals)
                    {
                        if (interval != primaryInterval && interval.Visible)
                        {
                            //  NormalSpan larger than or equal to primaryInterval.NormalSpan
                            if (interval.NormalSpan.CompareTo(primaryInterval.NormalSpan) >= 0)
                            {
                                this.visibleIntervals.InternalAdd(interval);
                            }
                        }
                    }

                    // Add the primaryInterval last 
                    this.visibleIntervals.InternalAdd(primaryInterval);
                }

                return this.visibleIntervals;
            }
        }

        /// <summary>
        /// Empties the cached collection but keeps the instance. The next read of VisibleIntervals
        /// sees Count == 0 and rebuilds it from the current intervals.
        /// </summary>
        internal void ResetVisibleIntervals()
        {
            if (this.visibleIntervals != null)
            {
                this.visibleIntervals.ClearCollection();
            }
        }

        #endregion // VisibleIntervals

        #endregion Public Properties

        #region Internal Properties

        #region BorderStyle

        /// <summary>
        /// The fallback style depends on the resolved view style: Solid for Office2007 and Inset
        /// for any other. It is passed as the second argument to GetResolvedControlBorderStyle.
        /// </summary>
        internal UIElementBorderStyle BorderStyle
        {
            get
            {
                UIElementBorderStyle defaultBorderStyle = this.ViewStyleResolved == ViewStyle.Office2007 ? UIElementBorderStyle.Solid : UIElementBorderStyle.Inset;

                return this.GetResolvedControlBorderStyle(UIElementBorderStyle.Default, defaultBorderStyle);
            }
        }

        #endregion // BorderStyle

        #endregion // Internal Properties

        #region Internal Methods

        #region SetAppearance/GetAppearance helpers

        // SetAppearance/GetAppearance helpers.
        //
        internal AppearanceBase GetAppearance(int index)
        {
            // Seven slots, one per index 0 to 6, matching the cases in PropIdFromAppearanceIndex.
            // Any other index returns null and leaves the array untouched.
            int appearancesCount = 7;

            if (index < 0 || index >= appearancesCount)
                return null;

            // The array is only allocated on the first call. Later calls reuse it whatever count
            // they pass.
            this.CreateAppearanceHolderArray(appearancesCount);

            // Holders are created on demand. Each new holder is hooked to
            // SubObjectPropChangeHandler so changes to its appearance reach the control.
            // DisposeAppearances removes that same handler.
            if (this.appearanceHolders[index] == null)
            {
                this.appearanceHolders[index] = new AppearanceHolder();
                this.appearanceHolders[index].SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
            }

            // Links the holder to the control's Appearances collection if it has none yet.
            this.SetCollection(this.appearanceHolders[index]);

            return this.appearanceHolders[index].Appearance;
        }

        /// <summary>
        /// Returns true only when the given value differs from the appearance already held and has
        /// been stored. An out-of-range index or an unchanged value returns false.
        /// </summary>
        internal bool SetAppearance(int index, AppearanceBase value)
        {
            int appearancesCount = 7;

            if (index < 0 || index >= appearancesCount)
                return false;

            this.CreateAppearanceHolderArray(appearancesCount);

            if (this.appearanceHolders[index] == null)
            {
                this.appearanceHolders[index] = new AppearanceHolder();
                this.appearanceHolders[index].SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
            }

            this.SetCollection(this.appearanceHolders[index]);

            // Assigning the same appearance again changes nothing and reports false.
            if (value != this.appearanceHolders[index].Appearance)
            {
                this.appearanceHolders[index].Appearance = value;
                return true;
            }

            return false;
        }

        /// <summary>
        /// The size is fixed by whichever call allocates first. Every caller in this document
        /// passes 7.
        /// </summary>
        internal void CreateAppearanceHolderArray(int propertyCount)
        {
            if (this.appearanceHolders == null)
                this.appearanceHolders = new AppearanceHolder[propertyCount];
        }

        /// <summary>
        /// Unlike GetAppearance, this never creates the array or a holder. Checking a slot that was
        /// never touched just yields false.
        /// </summary>
        internal bool GetHasAppearance(int index)
        {
            int appearancesCount = 7;

            if (index < 0 || index >= appearancesCount)
                return false;

            return (this.appearanceHolders != null &&
                this.appearanceHolders[index] != null &&
                this.appearanceHolders[index].HasAppearance);
        }

        /// <summary>
        /// True only when the slot already holds an appearance and that holder's ShouldSerialize
        /// also agrees.
        /// </summary>
        internal bool GetShouldSerializeAppearance(int index)
        {
            int appearancesCount = 7;

            if (index < 0 || index >= appearancesCount)
                return false;

            return (this.GetHasAppearance(index) && this.appearanceHolders[index].ShouldSerialize());
        }

        /// <summary>
        /// Only a slot that already has an appearance is reset. The change is then reported under
        /// the matching property id, so index 1 notifies ColumnHeaderAppearance.
        /// </summary>
        internal void ResetAppearance(int index)
        {
            int appearancesCount = 7;

            if (index < 0 || index >= appearancesCount)
                return;

            if (this.GetHasAppearance(index))
            {
                this.appearanceHolders[index].Reset();
                this.NotifyPropChange(PropIdFromAppearanceIndex(index));
            }
        }

        /// <summary>
        /// An existing Collection on the holder is never replaced.
        /// </summary>
        private void SetCollection(AppearanceHolder appearanceHolder)
        {
            if (appearanceHolder != null && appearanceHolder.Collection == null)
                appearanceHolder.Collection = this.Appearances;
        }

        /// <summary>
        /// Each of the seven slots is unhooked from SubObjectPropChangeHandler, has its appearance
        /// disposed if one exists, and is set to null. The array itself is kept, so a later
        /// GetAppearance starts with a fresh holder.
        /// </summary>
        internal void DisposeAppearances()
        {
            if (this.appearanceHolders != null)
            {
                int propertyCount = 7;

                for (int i = 0; i < propertyCount; i++)
                {
                    AppearanceHolder appearanceHolder = this.appearanceHolders[i];
                    if (appearanceHolder != null)
                    {
                        appearanceHolder.SubObjectPropChanged -= new PropChangeEventHandler(this.SubObjectPropChangeHandler);

                        if (appearanceHolder.HasAppearance)
                            appearanceHolder.Appearance.Dispose();

                        this.appearanceHolders[i] = null;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a slot index to its property id. Any index outside 0 to 6 gives
        /// TimelineViewPropertyIds.None.
        /// </summary>
        private static TimelineViewPropertyIds PropIdFromAppearanceIndex(int index)
        {
            switch (index)
            {
                case 0:
                    return TimelineViewPropertyIds.Appearance;
                case 1:
                    return TimelineViewPropertyIds.ColumnHeaderAppearance;
                case 2:
                    return TimelineViewPropertyIds.OwnerHeaderAppearance;
                case 3:
                    return TimelineViewPropertyIds.NonWorkingHourAppearance;
                case 4:
                    return TimelineViewPropertyIds.SelectedDateTimeRangeAppearance;
                case 5:
                    return TimelineViewPropertyIds.WorkingHourAppearance;
                case 6:
                    return TimelineViewPropertyIds.ActiveOwnerHeaderAppearance;
                default:
                    return TimelineViewPropertyIds.None;
            }
        }

        #endregion // SetAppearance/GetAppearance helpers 

        #region UIActionNotifier

        /// <summary>
        /// Created on first access. Every later read returns that same notifier, so all events in
        /// this document go through one instance.
        /// </summary>
        internal TimelineViewUIActionNotifier UIActionNotifier
        {
            get
            {
                if ( null == this.uIActionNotifier )
                    this.uIActionNotifier = new TimelineViewUIActionNotifier(this);

                return this.uIActionNotifier;
            }
        }

        #endregion // UIActionNotifier

        #region ScrollManager

        /// <summary>
        /// Returns <see cref="TimelineViewScrollManager"/>.
        /// </summary>
        internal TimelineViewScrollManager ScrollManager
        {
            // Created on first access and then reused. The navigation helpers reach it through
            // ITimelineControl.ScrollManager.
            get
            {
                if (this.scrollManager == null)
                    this.scrollManager = new TimelineViewScrollManager(this);

                return this.scrollManager;
            }
        }

        #endregion // ScrollManager

        #region OwnerResizingHelper

        /// <summary>
        /// Passes a null delta. With no delta the Continuing phase returns false at once; the other
        /// phases never read it.
        /// </summary>
        internal bool OwnerResizingHelper(AdjustableUIElement element, RectDelegate invertRectImpl, _OwnerResizeInfo resizeInfo, TimelineViewAdjustableElementResizingPhase phase, UIAction action)
        {
            return this.OwnerResizingHelper(element, invertRectImpl, resizeInfo, phase, action, null);
        }

        /// <summary>
        /// Called once per drag phase. Returns false when a RowResizing handler cancels, or when
        /// Continuing has no delta. Returns true otherwise, including moves that are ignored
        /// because they fall below the minimum height or fit too many owners.
        /// </summary>
        internal bool OwnerResizingHelper(AdjustableUIElement element, RectDelegate invertRectImpl, _OwnerResizeInfo resizeInfo, TimelineViewAdjustableElementResizingPhase phase, UIAction action, int? delta)
        {
            TimelineViewUIActionNotifier notifier = this.UIActionNotifier;

            switch (phase)
            {
                case TimelineViewAdjustableElementResizingPhase.Beginning:
                    {
                        // Fire RowResizing
                        RowResizingEventArgs e = new RowResizingEventArgs(action, element, phase, this.MaximumOwnersInView);
                        // At Beginning the event carries the current MaximumOwnersInView. A cancel
                        // returns before resizeInfo.Start, so no indicator state is set up.
                        notifier.FireEvent(TimelineViewUINotification.RowResizing, e);

                        // Stop if the client wants to cancel
                        if (e.Cancel == true)
                            return false;

                        resizeInfo.Start(invertRectImpl);

                        break;
                    }
                case TimelineViewAdjustableElementResizingPhase.Continuing:
                    {
                        // Without a delta there is no new height to work out.
                        if (!delta.HasValue)
                            return false;

                        // Get the area used by the client where owners are displayed.
                        TimelineViewMetrics metrics = this.Metrics;

                        Rectangle startRect = Rectangle.Empty;
                        int currOwnersInView;
                        // The value from GetOwnerWidth is used as the current row height. The call
                        // also fills the owner area rectangle and the number of owners now shown.
                        // For example, an area 300 high with rows 100 high and a delta of +50
                        // gives newHeight 150.
                        int newHeight = metrics.GetOwnerWidth(out startRect, out currOwnersInView) + delta.Value;

                        // Stop if the amount to be applied results in a height less than the minimum row resize height.
                        if (newHeight < this.MinimumRowResizeHeightResolved)
                            return true;

                        // Determine new max rows at 'height' and exit early if we're not supposed to continue.
                        int newOwnersInView = Math.Max(startRect.Height / newHeight, 1);

                        int yPos = startRect.Top;
                        // Compares against the count the indicators last showed, falling back to
                        // the count laid out now before the first change.
                        int ownersInView = resizeInfo.LastOwnersInView.HasValue ? resizeInfo.LastOwnersInView.Value : currOwnersInView;

                        // Rows beyond the number of visible owners would be empty. Such a move
                        // returns true and keeps the current indicators.
                        int numOwners = this.CalendarInfo.VisibleOwners.Count;

                        // Stop early if the number of owners that can be displayed exceeds the number of visible owners.
                        if (newOwnersInView > numOwners)
                            return true;

                        // Nothing is raised or redrawn while the drag stays within the same owner
                        // count.
                        if (newOwnersInView != ownersInView)
                        {
                            RowResizingEventArgs e = new RowResizingEventArgs(action, element, phase, newOwnersInView);
                            notifier.FireEvent(TimelineViewUINotification.RowResizing, e);

                            // Stop if the client wants to cancel
                            if (e.Cancel == true)
                                return false;

                            // Recalculate the new height based on revised Max owners.
                            newHeight = startRect.Height / newOwnersInView;

                            // Remembered so the next move compares against it and Ending can
                            // commit it.
                            resizeInfo.LastOwnersInView = newOwnersInView;

                            // Undraw current indicators
                            resizeInfo.InvertRects(invertRectImpl, true);

                            // The loop runs newOwnersInView + 1 times: one 2-pixel line at the top
                            // edge and one at the bottom of each row. With 2 owners, height 150
                            // and a top of 20, lines fall at 20, 170 and 320.
                            for (int i = 0; i <= newOwnersInView; i++)
                            {   
                                Rectangle rect = new Rectangle(startRect.Left, yPos, startRect.Width, 2 );

                                yPos += newHeight;

                                resizeInfo.InvertedRects.Add(rect);
                            }

                            // Redraw the new indicators
                            resizeInfo.InvertRects(invertRectImpl, false);
                        }
                        break;
                    }
                // Canceling raises RowResizing with the unchanged MaximumOwnersInView and ignores
                // its Cancel flag. It then ends the resize, which takes the indicators down.
                case TimelineViewAdjustableElementResizingPhase.Canceling:
                    {
                        // Fire RowResizing
                        RowResizingEventArgs e = new RowResizingEventArgs(action, element, phase, this.MaximumOwnersInView);
                        notifier.FireEvent(TimelineViewUINotification.RowResizing, e);
                        
                        resizeInfo.End(invertRectImpl);
                        
                        break;
                    }
                case TimelineViewAdjustableElementResizingPhase.Ending:
                    {
                        // Nothing happens unless a resize was started. If the count never changed
                        // during the drag, LastOwnersInView has no value and nothing is committed
                        // or raised.
                        if (resizeInfo.InProgress)
                        {
                            int? lastOwnersInView = resizeInfo.LastOwnersInView;

                            // Remove the indicators and finish the resize before applying.
                            resizeInfo.End(invertRectImpl);

                            if (lastOwnersInView.HasValue)
                            {
                                // Minimum of one owner
                                int ownersInView = Math.Max(lastOwnersInView.Value, 1);

                                // Fire RowResizing
                                RowResizingEventArgs e = new RowResizingEventArgs(action, element, phase, ownersInView);
                                notifier.FireEvent(TimelineViewUINotification.RowResizing, e);

                                // Stop if the client wants to cancel
                                if (e.Cancel == true)
                                    return false;

                                // Committed only after RowResizing was not cancelled, and before
                                // RowResized is raised with the same count.
                                this.MaximumOwnersInView = ownersInView;

                                // Fire RowResized
                                RowResizedEventArgs e2 = new RowResizedEventArgs(action, element, ownersInView);
                                notifier.FireEvent(TimelineViewUINotification.RowResized, e2);
                            }
                        }
                        break;
                    }
            }

            return true;
        }

        #endregion // OwnerResizingHelper

        #region ColumnResizingHelper

        /// <summary>
        /// Forwards to the static overload with this control.
        /// </summary>
        internal bool ColumnResizingHelper(AdjustableUIElement element, RectDelegate invertRectImpl,
            TimelineViewAdjustableElementResizingPhase phase, UIAction action, int? lastWidth, int? newWidth)
        {
            return UltraTimelineView.ColumnResizingHelper(this, element, invertRectImpl, phase, action, lastWidth, newWidth);
        }

        /// <summary>
        /// The indicator is a vertical line one pixel wide, as tall as
        /// TimelineColumnHeaderResizeArea, drawn at element.Rect.X plus a width. Widths are
        /// therefore measured from the header element's left edge. With element X at 100 and a
        /// width of 80, the line sits at x = 180.
        /// </summary>
        internal static bool ColumnResizingHelper(ITimelineControl timelineControl, AdjustableUIElement element,
            RectDelegate invertRectImpl, TimelineViewAdjustableElementResizingPhase phase, UIAction action, int? lastWidth, int? newWidth)
        {
            Rectangle timelineColumnHeaderResizeArea = timelineControl.Metrics.TimelineColumnHeaderResizeArea;
            Rectangle rect = Rectangle.Empty;
            TimelineUIActionNotifierBase notifier = timelineControl.UIActionNotifier;

            switch (phase)
            {
                // Beginning reads lastWidth.Value, so the caller must supply lastWidth in this
                // phase. A cancel returns before any line is drawn.
                case TimelineViewAdjustableElementResizingPhase.Beginning:
                    {
                        // Fire ColumnResizing
                        ColumnResizingEventArgs e = new ColumnResizingEventArgs(action, element, phase, timelineControl.ColumnWidthResolved );
                        notifier.FireEvent(TimelineViewUINotification.ColumnResizing, e);

                        // Stop if the client wants to cancel
                        if (e.Cancel == true)
                            return false;

                        rect = new Rectangle(element.Rect.X + lastWidth.Value, timelineColumnHeaderResizeArea.Top,
                            1, timelineColumnHeaderResizeArea.Height);
                        invertRectImpl(rect);

                        break;
                    }
                case TimelineViewAdjustableElementResizingPhase.Continuing:
                    {
                        // Both widths are needed to move the line from its old spot to its new
                        // one.
                        if (!newWidth.HasValue || !lastWidth.HasValue)
                            return false;

                        // A width below the minimum returns true without touching the indicator,
                        // so the line stays where it last was.
                        if (newWidth < timelineControl.MinimumColumnResizeWidthResolved)
                            return true;

                        // ColumnResizing is only raised when the width actually changes. A cancel
                        // returns before the indicator is touched.
                        if (newWidth.Value != lastWidth.Value)
                        {
                            // Fire ColumnResizing
                            ColumnResizingEventArgs e = new ColumnResizingEventArgs(action, element, phase, newWidth.Value);
                            notifier.FireEvent(TimelineViewUINotification.ColumnResizing, e);

                            // Stop if the client wants to cancel
                            if (e.Cancel == true)
                                return false;
                        }

                        // The line at the previous width is passed to invertRectImpl again, and
                        // then the line at the new width, which moves the indicator when the
                        // delegate inverts pixels.
                        rect = new Rectangle(element.Rect.X + lastWidth.Value, timelineColumnHeaderResizeArea.Top,
                            1, timelineColumnHeaderResizeArea.Height);
                        invertRectImpl(rect);

                        rect = new Rectangle(element.Rect.X + newWidth.Value, timelineColumnHeaderResizeArea.Top,
                            1, timelineColumnHeaderResizeArea.Height);
                            invertRectImpl(rect);

                            break;
                        }
                    // Canceling raises ColumnResizing with the current ColumnWidthResolved and
                    // does not check Cancel. No rectangle is passed to invertRectImpl in this
                    // phase.
                    case TimelineViewAdjustableElementResizingPhase.Canceling:
                        {
                            // Fire ColumnResizing
                            ColumnResizingEventArgs e = new ColumnResizingEventArgs(action, element, phase, timelineControl.ColumnWidthResolved );
                            notifier.FireEvent(TimelineViewUINotification.ColumnResizing, e);

                            break;
                        }
                    // Ending needs both widths. The committed width is clamped to at least 1
                    // pixel, and that clamped value is what both events report and what
                    // ColumnWidth receives.
                    case TimelineViewAdjustableElementResizingPhase.Ending:
                        {
                            if (!newWidth.HasValue || !lastWidth.HasValue)
                                return false;

                            int colWidth = Math.Max(newWidth.Value, 1);

                            // Fire ColumnResizing
                            ColumnResizingEventArgs e = new ColumnResizingEventArgs(action, element, phase, colWidth);
                            notifier.FireEvent(TimelineViewUINotification.ColumnResizing, e);

                            // Stop if the client wants to cancel
                            if (e.Cancel == true)
                                return false;

                            timelineControl.ColumnWidth = colWidth;

                            ColumnResizedEventArgs e2 = new ColumnResizedEventArgs(action, element, colWidth);

                            // Fire ColumnResized
                            notifier.FireEvent(TimelineViewUINotification.ColumnResized, e2);

                            break;
                        }
                }

                return true;
            }

            #endregion // ColumnResizingHelper

            #region ColumnAutoSizingHelper

            /// <summary>
            /// Forwards to the static overload with this control.
            /// </summary>
            internal bool ColumnAutoSizingHelper(ColumnHeaderUIElement element, TimelineViewColumnAutoSizing columnAutoSizing, UIAction action)
            {
                return UltraTimelineView.ColumnAutoSizingHelper(this, element, columnAutoSizing, action);
            }

            /// <summary>
            /// The result starts at the primary interval's ideal header width. With
            /// AllVisibleIntervals it is widened until each other visible interval's header, plus
            /// its navigation buttons, fits across the primary columns it covers. The result never
            /// falls below the primary's ideal width.
            /// </summary>
            internal static bool ColumnAutoSizingHelper(ITimelineControl timelineControl, ColumnHeaderUIElement element, TimelineViewColumnAutoSizing columnAutoSizing, UIAction action)
            {
                TimelineMetricsBase metrics = timelineControl.Metrics;

                // The timeline column area used by the client
                Rectangle rect = metrics.TimelineColumnHeaderResizeArea;

                DateTimeInterval displayedInterval = timelineControl.PrimaryInterval;
                int idealWidth = metrics.ColumnMetrics[displayedInterval].IdealHeaderWidth;

                int newWidth = idealWidth;

                // Calculate new width.
                if (columnAutoSizing == TimelineViewColumnAutoSizing.AllVisibleIntervals)
                {
                    // Whole minutes of the primary span are the base for working out how many
                    // primary columns one header of another interval covers.
                    int primaryIntervalTotalMinutes = (int)displayedInterval.NormalSpan.TotalMinutes;

                    int clientDisplayAreaWidth = metrics.TimeSlotAreaWidth;

                    foreach (DateTimeInterval interval in timelineControl.VisibleIntervals)
                    {
                        if (interval != displayedInterval)
                        {
                            int intervalWidth = metrics.ColumnMetrics[interval].IdealHeaderWidth;

                            // The number of primary columns under one header of this interval. A
                            // one-day interval over a one-hour primary gives 1440 / 60 = 24.
                            double percentage = (int)interval.NormalSpan.TotalMinutes / (double)primaryIntervalTotalMinutes;

                            int navigationWidth = DateNavigationButtonUIElement.ElementSize.Width +
                                (DateNavigationButtonUIElement.ElementPadding.Width * 2);

                            switch (interval.DateNavigationButtonVisibilityResolved)
                            {
                                case DateTimeIntervalDateNavigationButtonVisibility.ShowOnFirstAndLastHeader:
                                    // One button is always counted. A second is counted when the
                                    // header, at the primary's ideal width, would be wider than
                                    // the time slot area minus one button. With a ratio of 24, an
                                    // ideal width of 50 and an area of 800, 1200 > 800 -
                                    // navigationWidth, so both buttons are counted.
                                    bool showEndButton = (int)(percentage * idealWidth) > clientDisplayAreaWidth - navigationWidth;
                                    intervalWidth += navigationWidth;
                                    if (showEndButton)
                                        intervalWidth += navigationWidth;

                                    break;

                                // Every header shows a button, so one button width is added. Any
                                // other visibility setting adds nothing.
                                case DateTimeIntervalDateNavigationButtonVisibility.ShowOnAllHeaders:
                                    intervalWidth += navigationWidth;
                                    break;
                            }

                            // Column width needed for this header to fit, rounded up. Suppose a
                            // 15-minute primary has ideal width 30 and a one-hour interval needs
                            // 150 + 20 for a button: 170 / 4 = 42.5, which rounds up to 43 and
                            // beats 30.
                            int newPossibleWidth = (int)System.Math.Ceiling(intervalWidth / percentage);
                            newWidth = Math.Max(newWidth, newPossibleWidth);
                        }
                    } 
                }

                TimelineUIActionNotifierBase notifier = timelineControl.UIActionNotifier;

                // With UIAction.None no events are raised, so nothing can cancel and the width is
                // applied directly.
                if (action != UIAction.None)
                {
                    // Fire ColumnAutoSizing
                    ColumnAutoSizingEventArgs e = new ColumnAutoSizingEventArgs(action, element, newWidth);
                    notifier.FireEvent(TimelineViewUINotification.ColumnAutoSizing, e);

                    // Stop if the client wants to cancel
                    if (e.Cancel == true)
                        return false;
                }

                timelineControl.ColumnWidth = newWidth;

                if (action != UIAction.None)
                {
                    // ColumnAutoSized reports ColumnWidth as read back from the control after the
                    // assignment, not the computed newWidth.
                    ColumnAutoSizedEventArgs e = new ColumnAutoSizedEventArgs(action, element, timelineControl.ColumnWidth);

                    // Fire ColumnAutoSized
                    notifier.FireEvent(TimelineViewUINotification.ColumnAutoSized, e);
                }

                return true;
            }

            #endregion // ColumnAutoSizingHelper

            #region NavigationButtonClickHelper

            /// <summary>
            /// Forwards to the static overload with this control.
            /// </summary>
            internal bool NavigationButtonClickHelper(DateTimeInterval interval, DateTime startTime, DateTime endTime, DateNavigationDirection navigationDirection, UIAction uiAction)
            {
                return NavigationButtonClickHelper(this, interval, startTime, endTime, navigationDirection, uiAction);
            }

            /// <summary>
            /// Raises DateNavigationButtonClicked with the interval's resolved action, and a
            /// handler may change ButtonAction. If the action ends up None, or no target date
            /// results, this returns false and nothing scrolls. Otherwise it returns the result of
            /// EnsureDateTimeVisibleHelper for the computed date.
            /// </summary>
            internal static bool NavigationButtonClickHelper(ITimelineControl timelineControl, DateTimeInterval interval, DateTime startTime, DateTime endTime, DateNavigationDirection navigationDirection, UIAction uiAction)
            { 
                TimelineViewDateNavigationButtonAction action = interval.DateNavigationButtonActionResolved;
                DateNavigationButtonClickedEventArgs e = new DateNavigationButtonClickedEventArgs(interval, startTime, endTime, action, navigationDirection, uiAction);
                timelineControl.RaiseDateNavigationButtonClicked(e);

                action = e.ButtonAction;

                // if still none then return false;
                if (action == TimelineViewDateNavigationButtonAction.None)
                    return false;

                DateTime? nextVisibleDate = GetNavigationButtonClickDate(timelineControl, interval, startTime, endTime, navigationDirection, action);

                return nextVisibleDate != null ? timelineControl.ScrollManager.EnsureDateTimeVisibleHelper(nextVisibleDate.Value, true, false, uiAction) : false;
            }

            #endregion // NavigationButtonClickHelper

            #region GetNextDate
            /// <summary>
            /// Forwards to the static overload with this control.
            /// </summary>
            internal DateTime? GetNextDate(DateNavigationDirection navigationDirection)
            {
                return UltraTimelineView.GetNextDate(this, navigationDirection);
            }

            /// <summary>
            /// A page scroll on the primary interval with no explicit start or end time, as used
            /// for keyboard or programmatic paging.
            /// </summary>
            internal static DateTime? GetNextDate(ITimelineControl timelineControl, DateNavigationDirection navigationDirection)
            {
                return UltraTimelineView.GetNavigationButtonClickDate(timelineControl, null, null, null, navigationDirection, TimelineViewDateNavigationButtonAction.ScrollByPage);
            } 
            #endregion //GetNextDate

            #region GetNavigationButtonClickDate

            internal DateTime? GetNavigationButtonClickDate(DateTimeInterval interval, DateTime? startTime, DateTime? endTime, DateNavigationDirection navigationDirection, TimelineViewDateNavigationButtonAction buttonAction)
            {
                return GetNavigationButtonClickDate(this, interval, startTime, endTime, navigationDirection, buttonAction);
            }

            /// <summary>
            /// A null interval falls back to the primary interval. The scroll manager supplies the
            /// visible range, the first fully visible grid date, the firstOwnerIndex value and the
            /// counts of paging owners before and after. These drive both scroll actions.
            /// </summary>
            internal static DateTime? GetNavigationButtonClickDate(ITimelineControl timelineControl, DateTimeInterval interval, DateTime? startTime, DateTime? endTime, DateNavigationDirection navigationDirection, TimelineViewDateNavigationButtonAction buttonAction)
            { 
                if (null == interval)
                    interval = timelineControl.PrimaryInterval;

                // we're going to need to perform a scroll so return the scroll manager
                DateTime? result = null;
                TimelineScrollManagerBase scrollManager = timelineControl.ScrollManager;
                int firstOwnerIndex, pagingOwnersBeforeOwnerCount, pagingOwnersAfterOwnerCount;
                DateTime gridFirstFullyVisibleDate;
                DateTimeRange visibleRange = scrollManager.GetVisibleDateTimeRange( out gridFirstFullyVisibleDate, out firstOwnerIndex, out pagingOwnersBeforeOwnerCount, out pagingOwnersAfterOwnerCount );

                // if the starttime was not specified then use the visible date time range
                startTime = startTime.HasValue ? startTime.Value : visibleRange.StartDateTime;

                // Backward steps by -1; any other direction steps by +1.
                int directionValue = navigationDirection == DateNavigationDirection.Backward ? -1 : 1;

                // rows starts from the firstOwnerIndex value from the scroll manager and becomes
                // the number of primary-interval steps in a page scroll.
                int rows = firstOwnerIndex;

                switch (buttonAction)
                {
                    // One step of the given interval from the start time, or from the visible
                    // range start when no start time was passed.
                    case TimelineViewDateNavigationButtonAction.ScrollByInterval:
                        result = interval.GetNextDate(startTime.Value, directionValue);
                        break;
                    // The page step is adjusted for a partly shown owner. Going backward with
                    // owners before, or forward with owners after, takes one row off; forward with
                    // none after but some before adds one. With firstOwnerIndex 10 and going
                    // forward with 2 after, rows becomes 9 and the date moves +9 primary steps
                    // from gridFirstFullyVisibleDate.
                    case TimelineViewDateNavigationButtonAction.ScrollByPage:
                        // if the next visible can be moved off the screen then compensate
                        if ( directionValue < 0 && pagingOwnersBeforeOwnerCount > 0 )
                            rows--;

                        if ( directionValue > 0 )
                        {
                            if ( pagingOwnersAfterOwnerCount > 0 )
                                rows--;
                            else if ( pagingOwnersBeforeOwnerCount > 0 )
                                rows++;
                        }

                        result = timelineControl.PrimaryInterval.GetNextDate(gridFirstFullyVisibleDate, rows * directionValue);
                        break;
                    // The result stays null, and NavigationButtonClickHelper then returns false.
                    case TimelineViewDateNavigationButtonAction.None:
                        // doesn't matter since this will be ignored
                        break;
                }

                // If we're scrolling by an interval whose logical day spans 
                // portions of two dates, then the resulting value should be the logical 
                // day for the current date. Otherwise we can be "bouncing" back and forth 
                // across two dates.
                if ( result != null && (int)interval.TimeScaleResolution >= (int)TimeScaleResolution.CurrentLogicalDay &&
                    buttonAction == TimelineViewDateNavigationButtonAction.ScrollByInterval )
                {
                    DateTime logicalStart = result.Value, logicalEnd = result.Value;
                    TimeSpan logicalDayOffset = TimeSpan.Zero, logicalDayDuration = TimeSpan.Zero;

                    // Works out the logical day around the result using the primary interval. The
                    // result moves to that day's start only when the extent is found; otherwise
                    // the stepped value is kept.
                    if (UltraScheduleControlBase.GetLogicalDayExtent(timelineControl.CalendarInfo, timelineControl.PrimaryInterval, result.Value, out logicalStart, out logicalEnd, out logicalDayOffset, out logicalDayDuration))
                        result = logicalStart;
                }

                return result;
            }

            #endregion // GetNavigationButtonClickDate

            #region VisibleOwners

            /// <summary>
            /// The same collection OwnerResizingHelper counts to cap how many owners a resize may
            /// fit.
            /// </summary>
            internal VisibleOwnersCollection VisibleOwners
            {
                get
                {
                    return this.CalendarInfo.VisibleOwners;
                }
            }

            #endregion // VisibleOwners 

            #endregion Internal Methods 

            #region Base Class Overrides

            #region GetKeyMappings

            /// <summary>
            /// Returns the control's KeyActionMappings object unchanged.
            /// </summary>
            internal override KeyActionMappingsBase GetKeyActionMappings()
            {
                return this.KeyActionMappings;
            }

            #endregion // GetKeyMappings

            #region GetCurrentState

            /// <summary>
            /// CurrentState is converted through int, so only its 32-bit value reaches the long
            /// result.
            /// </summary>
            internal override long GetCurrentState()
            {
                return (int)this.CurrentState;
            }
            #endregion // GetCurrentState

            #endregion // Base Class Overrides

        #region GetDaysInMonth

        /// <summary>
        /// Splits the date into its year and month and defers to the overload below.
        /// </summary>
        internal static int GetDaysInMonth(DateTime date)
        {
            return GetDaysInMonth(date.Year, date.Month);
        }

        internal static int GetDaysInMonth(int year, int month)
        {
            // Uses the current culture's calendar, so the answer follows that calendar's rules;
            // for example, February in a Gregorian leap year gives 29.
            return CultureInfo.CurrentCulture.Calendar.GetDaysInMonth(year, month);
        }
        #endregion // GetDaysInMonth

        #region Logical Day related methods

        /// <summary>
        /// Convenience overload that throws away the logical day offset and duration.
        /// </summary>
        internal bool GetLogicalDayExtent(DateTime date, out DateTime start, out DateTime end)
        {
            TimeSpan logicalDayOffset;
            TimeSpan logicalDayDuration;
            return this.GetLogicalDayExtent(date, out start, out end, out logicalDayOffset, out logicalDayDuration);
        }

        /// <summary>
        /// Measures the logical day around today's date just to read its offset and duration. The
        /// start and end are thrown away.
        /// </summary>
        internal bool GetLogicalDayProperties(out TimeSpan logicalDayOffset, out TimeSpan logicalDayDuration)
        {
            DateTime baseDate = DateTime.Today;
            DateTime start, end;
            return this.GetLogicalDayExtent(baseDate, out start, out end, out logicalDayOffset, out logicalDayDuration);
        }

        /// <summary>
        /// Every logical-day overload here ends in the static
        /// UltraScheduleControlBase.GetLogicalDayExtent, using this control's CalendarInfo and
        /// PrimaryInterval, and passes its success flag through.
        /// </summary>
        internal bool GetLogicalDayExtent(DateTime date, out DateTime start, out DateTime end, out TimeSpan logicalDayOffset, out TimeSpan logicalDayDuration)
        {
            return UltraScheduleControlBase.GetLogicalDayExtent(this.CalendarInfo, this.PrimaryInterval, date, out start, out end, out logicalDayOffset, out logicalDayDuration);
        }

        #endregion Logical Day related methods 

        #region SelectionManager

        /// <summary>
        /// Created on first access and then reused, with this control passed to its constructor.
        /// </summary>
        internal SelectionManager SelectionManager
        {
            get
            {
                if (this.selectionManager == null)
                    this.selectionManager = new SelectionManager(this);

                return this.selectionManager;
            }
        }

        #endregion // SelectionManager 
    }
}
