/*
 * Computes and caches the layout sizes of the timeline view: the owner header strip, the client
 * area left after borders and scroll bars, activity heights, and the widths of activity date and
 * time text. Per-interval column sizes are kept in a ColumnMetrics table. Most sizes are filled
 * lazily into nullable or Size.Empty-based caches by measuring worst-case strings in resolved
 * appearances. OnPropertyChanged reduces a chain of property changes to a single
 * DirtyMetricsContext and passes it to Dirty, which clears the matching caches and tells the
 * scroll manager to recompute its metrics. The root UI element's children are then marked dirty so
 * the next layout reads fresh values.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinTabControl;


namespace Infragistics.Win.UltraWinSchedule.Timeline
{
    /// <summary>
    /// Utility class for tracking and resolving a timeline view's appearances.
    /// </summary>
    internal class TimelineViewMetrics : TimelineMetricsBase
    {
        #region Private members

        /// <summary>
        /// The view being measured, also passed to the base class. It is used for every appearance
        /// resolution, every measurement and every scroll-manager call.
        /// </summary>
        private UltraTimelineView control;
        /// <summary>
        /// null means the owner header hasn't been measured. Dirty clears it for All,
        /// AllOwnerMetrics and OwnerHeader.
        /// </summary>
        private int? cachedOwnerHeaderHeight = null;
        
        /// <summary>
        /// The four activity caches are cleared together by Dirty for All or Activity.
        /// </summary>
        private int? cachedActivityHeight = null;
        private Size? cachedActivityDateSize = null;
        private Size? cachedActivityTimeSizeSingle = null;
        private Size? cachedActivityTimeSizeRange = null;
        /// <summary>
        /// Padded owner text sizes keyed by owner. An entry holding Size.Empty means that owner
        /// must be measured again.
        /// </summary>
        private Dictionary<Owner, Size> cachedOwnerHeaderTextSizes = null;
        #endregion Private members

        #region Constructor / Initialize

        /// <summary>
        /// Initialize runs only after the field is set, so it can read this.control.
        /// </summary>
        internal TimelineViewMetrics( UltraTimelineView control )
            :
            base(control)
        {
            this.control = control;
            Initialize();
        }

        #endregion Constructor / Initialize

        #region OnPropertyChanged

        /// <summary>
        /// The change and each trigger it wraps are collected, grouped by the kind of property id,
        /// then checked group by group. Each match overwrites dirtyFlags rather than combining with
        /// it, so only the last matching check reaches Dirty. For example, HeaderTextOrientation
        /// together with an appearance change ends as All, while OwnerGroupingStyle together with
        /// AppointmentDisplaySettings ends as Activity.
        /// </summary>
        internal override void OnPropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
        {
            #region Preparation
            UIElement rootUIElement = this.control.UIElement;
            DirtyMetricsContext dirtyFlags = DirtyMetricsContext.None;
            #endregion Preparation

            #region Cycle through each change
            List<PropChangeInfo> infoList = new List<PropChangeInfo>(5);
            // Follows the Trigger links from the outermost change inward. A null ChangeInfo leaves
            // the list empty, so only the root element is dirtied.
            for ( PropChangeInfo info = e.ChangeInfo; info != null; info = info.Trigger )
            {
                infoList.Add( info );
            }

            // Cache all of the changes in case we need to check for multiple changes when determining 
            // the dirty flags to use.
            Dictionary<TimelineViewPropertyIds, object> timelineViewPropertyChanges = null;
            // Each dictionary is created only when a change of its kind appears. Only the keys are
            // read later, and a property id that occurs twice keeps its first entry.
            Dictionary<PropertyIds, object> ultraScheduleControlBasePropertyChanges = null;
            Dictionary<AppearancePropIds, object> appearancePropIdChanges = null;
            Dictionary<SubObjectBase.NotifyId, object> subObjectBaseChanges = null;
            foreach (PropChangeInfo info in infoList)
            {
                if (info.PropId is PropertyIds)
                {
                    if (ultraScheduleControlBasePropertyChanges == null)
                    {
                        ultraScheduleControlBasePropertyChanges = new Dictionary<PropertyIds, object>();
                    }
                    if (ultraScheduleControlBasePropertyChanges.ContainsKey((PropertyIds)info.PropId) == false)
                    {
                        ultraScheduleControlBasePropertyChanges.Add((PropertyIds)info.PropId, info.Trigger);
                    }
                }
                else if (info.PropId is TimelineViewPropertyIds)
                {
                    if (timelineViewPropertyChanges == null)
                    {
                        timelineViewPropertyChanges = new Dictionary<TimelineViewPropertyIds, object>();
                    }
                    if (timelineViewPropertyChanges.ContainsKey((TimelineViewPropertyIds)info.PropId) == false)
                    {
                        timelineViewPropertyChanges.Add((TimelineViewPropertyIds)info.PropId, info.Trigger);
                    }
                }
                else if (info.PropId is AppearancePropIds)
                {
                    if (appearancePropIdChanges == null)
                    {
                        appearancePropIdChanges = new Dictionary<AppearancePropIds, object>();
                    }
                    if (appearancePropIdChanges.ContainsKey((AppearancePropIds)info.PropId) == false)
                    {
                        appearancePropIdChanges.Add((AppearancePropIds)info.PropId, info.Trigger);
                    }
                }
                else if (info.PropId is SubObjectBase.NotifyId)
                {
                    if (subObjectBaseChanges == null)
                    {
                        subObjectBaseChanges = new Dictionary<SubObjectBase.NotifyId, object>();
                    }
                    if ( subObjectBaseChanges.ContainsKey( (SubObjectBase.NotifyId)info.PropId ) == false )
                    {
                        subObjectBaseChanges.Add( (SubObjectBase.NotifyId)info.PropId, info.Trigger );
                    }
                }
            }

            if (timelineViewPropertyChanges != null)
            {
                // Maximum-Owners-In-View requires owner scroll bar change.
                if (timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.MaximumOwnersInView)
                    || timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.OwnerGroupingStyle))
                {
                    // OwnerScrollBar makes Dirty recompute only the vertical scroll metrics.
                    dirtyFlags = DirtyMetricsContext.OwnerScrollBar;
                }
                
                // Properties that affect column header height ( row specifically ).
                if (timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.HeaderTextOrientation)
                    || timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.ColumnHeaderImageSize)
                    || timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.ColumnHeaderImageVisible)
                    || timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.HeaderTextFormat)
                    || timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.HeaderTextFormatStyle)
                    )
                {
                    // ColumnHeader makes Dirty recompute the horizontal scroll metrics and clear
                    // every created ColumnMetrics cache.
                    dirtyFlags = DirtyMetricsContext.ColumnHeader;
                }

                // Properties that affect owner header.
                if (timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.OwnerHeaderTextOrientation)
                    || timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.OwnerHeaderImageSize)
                    || timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.OwnerHeaderImageVisible)
                    )
                {
                    // AllOwnerMetrics clears the owner header caches and the vertical scroll
                    // metrics.
                    dirtyFlags = DirtyMetricsContext.AllOwnerMetrics;
                }

                // Intervals changed - will affect header / scroll bar.
                if ( timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.PrimaryInterval)
                    || timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.AdditionalIntervals)
                    || timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.Visible )
                    || timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.DateTimeInterval_InitializeFrom))
                {
                    // Before mapping this changing, let us dirty the visible intervals collection.
                    this.control.ResetVisibleIntervals();
                    // All makes Dirty clear every cache group it handles.
                    dirtyFlags = DirtyMetricsContext.All;
                }

                if (timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.AppointmentDisplaySettings) ||
                    timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.AlignActivityWithPrimaryInterval))
                {
                    // Activity clears the activity height and the activity text-size caches.
                    dirtyFlags = DirtyMetricsContext.Activity;
                }
                

                if ( timelineViewPropertyChanges.ContainsKey(TimelineViewPropertyIds.HorizontalScrollSettings))
                {
                    // Horizontal scroll settings go straight to the scroll manager and leave
                    // dirtyFlags unchanged, so they take effect alongside whatever context is
                    // chosen.
                    this.control.ScrollManager.DirtyHorizontalMetrics();
                }
            }

            if (ultraScheduleControlBasePropertyChanges != null)
            {
                // ViewStyle required to recalc control's metrics.
                if (ultraScheduleControlBasePropertyChanges.ContainsKey(PropertyIds.ViewStyle))
                {
                    // A view style change selects All, but the checks below can still replace it.
                    dirtyFlags = DirtyMetricsContext.All;
                }
                // Owners need to be resynchronized upon a change to Owners/VisibleOwners.
                if (ultraScheduleControlBasePropertyChanges.ContainsKey(PropertyIds.Owners)
                    || ultraScheduleControlBasePropertyChanges.ContainsKey(PropertyIds.VisibleOwners))
                {
                    // Owners or VisibleOwners changes select AllOwnerMetrics, replacing the All
                    // chosen above for a view style change in the same chain.
                    dirtyFlags = DirtyMetricsContext.AllOwnerMetrics;
                }

                if (ultraScheduleControlBasePropertyChanges.ContainsKey(PropertyIds.LogicalDayOffset)
                    || ultraScheduleControlBasePropertyChanges.ContainsKey(PropertyIds.LogicalDayDuration))
                {
                    // LogicalDay makes Dirty re-verify the scroll manager against the logical day
                    // before recomputing the horizontal metrics.
                    dirtyFlags = DirtyMetricsContext.LogicalDay;
                }
                
                // ActiveDay - We'll bring the ActiveDay into view if SynchronizeWithActiveDayResolved == true
                if ( ultraScheduleControlBasePropertyChanges.ContainsKey(PropertyIds.ActiveDay )
                    && true == this.control.SynchronizeWithActiveDayResolved )
                {
                    // With synchronisation on, the active day is scrolled into view and the
                    // control element is dirtied right away. A null ActiveDay leaves the scroll
                    // position as it is.
                    Day activeDay = this.control.CalendarInfo.ActiveDay;
                    if (activeDay != null)
                    {
                        this.control.ScrollManager.EnsureDateTimeVisible(activeDay.Date, true);
                        this.DirtyControlElement(true);
                    }
                }
            }

            if (appearancePropIdChanges != null)
            {
                // Any appearance property change selects All. As the last check, it overrides
                // every context chosen above.
                dirtyFlags = DirtyMetricsContext.All;
            }
            

            #endregion Cycle through each change

            #region Dirty context
            if ( dirtyFlags != DirtyMetricsContext.None )
            {
                this.Dirty( dirtyFlags );
            }
            #endregion Dirty context

            #region Postings
            // This runs even when dirtyFlags is None, so every property change marks the child
            // elements dirty. It is skipped only when the control has no root element.
            if ( rootUIElement != null )
            {
                rootUIElement.DirtyChildElements( true );
            }
            #endregion Postings
        }

        #endregion OnPropertyChanged

        #region GetOwnerHeaderSize

        /// <summary>
        /// Measures every visible owner's resolved name and returns the size needed by the largest,
        /// padded, with image and border added, so one header size fits all owners. An empty owners
        /// collection yields padding, image and border only.
        /// </summary>
        private static Size GetOwnerHeaderSize(UltraTimelineView control, VisibleOwnersCollection visibleOwners
            , Size textPadding, Size imageSize, Size imagePadding, TextOrientationInfo textOrientation
            , AppearanceData resolvedAppearance, UIElementBorderStyle borderStyle
            )
        {
            if (control == null)
            {
                return Size.Empty;
            }

            // Grab strings.
            List<string> strings = new List<string>(visibleOwners.Count);
            foreach (Owner owner in visibleOwners)
            {
                strings.Add(owner.NameResolved);
            }

            // Measure.
            return GetHeaderSizeHelper(control, strings, textPadding, imageSize, imagePadding, textOrientation
                , resolvedAppearance, borderStyle);
        }

        /// <summary>
        /// Width and height are maximised separately over all strings, so the result can pair the
        /// widest text with the tallest one. Example: texts 40x12 and 60x14 with 2x1 padding give
        /// 64x16. A 16x16 image with 1x1 padding becomes 18x18. A left-aligned, middle-aligned
        /// image then gives 82x18 before the border widths are added.
        /// </summary>
        internal static Size GetHeaderSizeHelper(UltraTimelineView control, List<string> strings, Size textPadding, Size imageSize, Size imagePadding, TextOrientationInfo textOrientation, AppearanceData resolvedAppearance, UIElementBorderStyle borderStyle)
        {
            if (control == null)
            {
                return Size.Empty;
            }

            // Initialize the size.
            Size constraintSize = Size.Empty;

            // Find the width & height of the header given the total width if they are all drawn in one column.
            foreach (string text in strings)
            {
                Size textSize = control.MeasureString(text, resolvedAppearance, true, textOrientation);
                constraintSize.Width = Math.Max(constraintSize.Width, textSize.Width);
                constraintSize.Height = Math.Max(constraintSize.Height, textSize.Height);
            }

            // Add text padding to width & height.
            constraintSize.Width += textPadding.Width * 2;
            constraintSize.Height += textPadding.Height * 2;

            // Grab temp value from ideal size so that we don't impact constraintSize
            Size imageAdjustsedIdealSize = constraintSize;

            // If we have an image, adjust the ideal for it.
            if (false == imageSize.IsEmpty)
            {
                // Add image padding to size.
                imageSize.Width += imagePadding.Width * 2;
                // imageSize is a by-value parameter, so padding it here doesn't change the
                // caller's size.
                imageSize.Height += imagePadding.Height * 2;

                // Only resize if we have an ImagePosition that expects more height if we have an image.
                HAlign halign = resolvedAppearance.ImageHAlign;
                VAlign valign = resolvedAppearance.ImageVAlign;

                if (halign != HAlign.Center)
                {
                    // Horizontal alignment will cause width to increase to display the image.
                    imageAdjustsedIdealSize.Width += imageSize.Width;
                }
                else
                {
                    // Centered alignment will cause the ideal width to become the max between the 
                    // text and the image.
                    imageAdjustsedIdealSize.Width = Math.Max(imageAdjustsedIdealSize.Width, imageSize.Width);
                }
                
                if (valign != VAlign.Middle)
                {
                    // Vertical alignment will cause height to increase to display the image.
                    imageAdjustsedIdealSize.Height += imageSize.Height;
                }
                else
                {
                    // Middle alignment will cause the ideal height to become the max between the 
                    // text and the image.
                    imageAdjustsedIdealSize.Height = Math.Max(imageAdjustsedIdealSize.Height, imageSize.Height);
                }

            }

            // Calculate the pixel-width of the border.
            UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths(borderStyle);

            // Add border widths to the size.
            imageAdjustsedIdealSize.Width += borderWidths.Left + borderWidths.Right;
            imageAdjustsedIdealSize.Height += borderWidths.Top + borderWidths.Bottom;

            // And the width / height we found by itself.
            return imageAdjustsedIdealSize;
        }

        /// <summary>
        /// The height of one activity bar: the appointment editor's ideal size in a shared
        /// measurement context, plus twice the vertical padding and, unless the border style is
        /// None, twice the border thickness. An ideal height of 15 with no padding and a 1-pixel
        /// border gives 17. Returns 0 for a null control.
        /// </summary>
        private static int GetActivityHeight(UltraTimelineView control, Size padding, AppearanceData resolvedAppearance, UIElementBorderStyle borderStyle)
        {
            if (control == null)
            {
                return 0;
            }

            Size ideal = control.AppointmentEditorResolved.GetSize(control.EmbeddableEditorOwner, UltraTimelineView.AppointmentMeasurementContext.GetInstance(), false, true, false);
            ideal.Height += padding.Height * 2;

            // Border
            if (borderStyle != UIElementBorderStyle.None)
            {
                int borderThickeness = TimelineMetricsBase.GetBorderThickness(borderStyle);
                ideal.Height += borderThickeness * 2;
            }

            return ideal.Height;
        }
        #endregion GetOwnerHeaderSize

        #region Dirty

        /// <summary>
        /// Contexts are matched by equality, so each one clears only its own groups, while All
        /// clears every group. AllOwnerMetrics covers both the owner header and the owner scroll
        /// bar. A context not tested here clears nothing.
        /// </summary>
        public override void Dirty(DirtyMetricsContext context)
        {
            // All
            bool all = context == DirtyMetricsContext.All;

            // Owner Header
            if (all == true ||
                context == DirtyMetricsContext.AllOwnerMetrics ||
                context == DirtyMetricsContext.OwnerHeader)
            {
                this.cachedOwnerHeaderHeight = null;
                // Dropping the whole per-owner dictionary also discards entries for owners that
                // are no longer visible.
                this.cachedOwnerHeaderTextSizes = null;
            }

            // Owner ScrollBar
            if (all == true ||
                context == DirtyMetricsContext.AllOwnerMetrics ||
                context == DirtyMetricsContext.OwnerScrollBar)
            {
                control.ScrollManager.DirtyVerticalMetrics();
            }

            // Column Header
            if (all == true ||
                context == DirtyMetricsContext.ColumnHeader)
            {
                control.ScrollManager.DirtyHorizontalMetrics();

                // The ColumnMetrics table is touched only when HasColumnMetricsTableBeenCreated is
                // true, so dirtying doesn't create a table.
                if (HasColumnMetricsTableBeenCreated == true)
                {
                    this.ColumnMetrics.DirtyMetrics();
                }
            }

            // LogicalDay
            if (all == true ||
                context == DirtyMetricsContext.LogicalDay)
            {
                // The logical-day check runs before the horizontal metrics are dirtied.
                control.ScrollManager.VerifyForLogicalDay();
                control.ScrollManager.DirtyHorizontalMetrics();
            }

            // Activity
            if (all == true ||
                context == DirtyMetricsContext.Activity)
            {
                this.cachedActivityHeight = null;
                this.cachedActivityDateSize = null;
                this.cachedActivityTimeSizeSingle = null;
                this.cachedActivityTimeSizeRange = null;
            }
            
        }

        #endregion Dirty

        #region Public Properties

        #region ClientArea

        /// <summary>
        /// The control size minus the border widths and the vertical and horizontal scroll-bar
        /// space, placed just inside the left and top borders. Example: a 300x200 control with
        /// 1-pixel borders, a 17-pixel owner scroll bar and no column scroll bar gives origin (1,1)
        /// and size 281x198.
        /// </summary>
        public Rectangle ClientArea
        {
            get
            {
                UIElementBorderWidths correctedBorderWidths;
                Size size = this.GetControlSize(true, out correctedBorderWidths);
                size.Width -= (correctedBorderWidths.Left + correctedBorderWidths.Right);
                size.Height -= (correctedBorderWidths.Top + correctedBorderWidths.Bottom);

                int ownerSpace = this.OwnerScrollBarWidth;
                int columnSpace = this.ColumnScrollBarHeight;

                size.Width -= ownerSpace;
                size.Height -= columnSpace;

                Point origin = new Point(correctedBorderWidths.Left, correctedBorderWidths.Top);

                return new Rectangle(origin, size);
            }
        }

        #endregion ClientArea

        public override int TimeSlotAreaWidth
        {
            get
            {
                Size clientAreaSize = this.ClientArea.Size;
                // The owner header height is subtracted from a width. In this view that value is
                // the owner strip's horizontal extent, as LabelAreaSize also uses it.
                int timeSlotAreaWidth = clientAreaSize.Width - this.OwnerHeaderHeight;
                return timeSlotAreaWidth;
            }
        }

        #region OwnerHeaderHeight

        public override int OwnerHeaderHeight
        {
            get
            {
                // Hidden owner headers report 0 without reading or filling the cache.
                if (false == this.control.OwnerHeadersVisibleResolved)
                {
                    return 0;
                }

                #region Ideal Owner Header Height
                if (true != this.cachedOwnerHeaderHeight.HasValue)
                {
                    AppearanceData appDataTemp = new AppearanceData();
                    AppearancePropFlags flags = MeasurementProps;

                    this.control.AppearanceManager.ResolveOwnerHeaderAppearance(
                        null
                        , ref appDataTemp
                        , ref flags
                        , Infragistics.Win.AppStyling.RoleState.Normal
                        , true
                        );
                    Size ideal = TimelineViewMetrics.GetOwnerHeaderSize(
                                control,
                                control.CalendarInfo.VisibleOwners,
                                UltraTimelineView.OwnerHeaderTextPadding,
                                control.OwnerHeaderImageSizeResolved,
                                UltraTimelineView.HeaderImagePadding,
                                control.OwnerHeaderTextOrientationResolved
                                , appDataTemp
                                , (UIElementBorderStyle)14
                                );

                    // The measured width is stored, matching how callers treat this value as a
                    // horizontal extent.
                    this.cachedOwnerHeaderHeight = ideal.Width;
                }
                #endregion Ideal Owner Header Height

                // The label part isn't cached here. It covers only intervals looked up so far, so
                // it can grow as more ColumnMetrics entries are created.
                int row = this.ColumnMetrics.LargestLabelWidth;
                return Math.Max(this.cachedOwnerHeaderHeight.Value, row);
            }
        }

        #endregion OwnerHeaderHeight

        #region GetOwnerHeaderTextSize

        /// <summary>
        /// Returns Size.Empty for a null owner. Otherwise it measures the owner's ToString text in
        /// the owner header appearance and orientation, adds the padding once in each dimension,
        /// and caches the result per owner until it is dirtied.
        /// </summary>
        public Size GetOwnerHeaderTextSize(Owner owner)
        {
            if (owner == null)
            {
                return Size.Empty;
            }

            if (null == this.cachedOwnerHeaderTextSizes)
            {
                // The dictionary is created lazily. The visible owner count only sets its initial
                // capacity.
                this.cachedOwnerHeaderTextSizes = new Dictionary<Owner, Size>(
                    this.control.CalendarInfo.VisibleOwners.Count
                    );
            }

            Size textSize = Size.Empty;
            // A missing key leaves textSize as Size.Empty, so missing and dirtied entries take the
            // same measuring path.
            this.cachedOwnerHeaderTextSizes.TryGetValue(owner, out textSize);
            if (true == textSize.IsEmpty)
            {
                #region Not Cached
                AppearanceData appDataTemp = new AppearanceData();
                AppearancePropFlags flags = MeasurementProps;

                this.control.AppearanceManager.ResolveOwnerHeaderAppearance(
                        null
                        , ref appDataTemp
                        , ref flags
                        , Infragistics.Win.AppStyling.RoleState.Normal
                        , true
                        );

                string text = owner.ToString();
                textSize = this.control.MeasureString(text, appDataTemp, true, this.control.OwnerHeaderTextOrientationResolved);

                Size padding = UltraTimelineView.OwnerHeaderTextPadding;
                textSize.Width += padding.Width;
                textSize.Height += padding.Height;

                // A dirtied entry still exists and holds Size.Empty. It is removed first because
                // Add throws on a key that is already present.
                if (this.cachedOwnerHeaderTextSizes.ContainsKey(owner))
                {
                    this.cachedOwnerHeaderTextSizes.Remove(owner);
                }

                // Cache it.
                this.cachedOwnerHeaderTextSizes.Add(owner, textSize);
                #endregion Not Cached
            }

            return textSize;
        }

        /// <summary>
        /// Marks one owner for re-measurement by storing Size.Empty instead of removing the key. It
        /// does nothing when the cache or the entry doesn't exist.
        /// </summary>
        private void DirtyOwnerHeaderTextSize(Owner owner)
        {
            if (this.cachedOwnerHeaderTextSizes != null)
            {
                if (this.cachedOwnerHeaderTextSizes.ContainsKey(owner))
                {
                    this.cachedOwnerHeaderTextSizes[owner] = Size.Empty;
                }
            }
        }
        #endregion GetOwnerHeaderTextSize

        #region Owner Width and Height

        /// <summary>
        /// Overload that discards the owner area bounds and the owners-in-view count.
        /// </summary>
        public int GetOwnerWidth()
        {
            Rectangle ownerAreaBounds;
            int ownersInView;

            return this.GetOwnerWidth(out ownerAreaBounds, out ownersInView);
        }

        /// <summary>
        /// The returned value is a vertical extent: the client area below the column header, split
        /// evenly among OwnersInView and truncated. A 400-pixel-high client area with a 40-pixel
        /// column header and 3 owners in view gives 360 / 3 = 120.
        /// </summary>
        public int GetOwnerWidth(out Rectangle ownerAreaBounds, out int ownersInView)
        {
            #region Find Owner's Height
            int columnHeaderHeight = this.ColumnHeaderAreaHeight;
            ownerAreaBounds = this.ClientArea;
            ownerAreaBounds.Y += columnHeaderHeight;
            ownerAreaBounds.Height -= columnHeaderHeight;
            ownersInView = this.control.OwnersInView;
            return (int)((double)ownerAreaBounds.Height / (double)ownersInView);
            #endregion Find Row's Height
        }
        #endregion Owner Width and Height

        #region HasNonVisibleOwners

        public override bool HasNonVisibleOwners
        {
            get
            {
                // True when more owners are visible than fit in view at once.
                return this.control.CalendarInfo.VisibleOwners.Count > this.control.OwnersInView;
            }
        }

        #endregion HasNonVisibleOwners

        #region HasHorizontalScrollBar

        public override bool HasHorizontalScrollBar
        {
            get
            {
                // Only Hide suppresses the column scroll bar. Every other setting reports one.
                return this.control.ColumnScrollBarVisibility != TimelineViewColumnScrollBarVisibility.Hide;
            }
        }

        #endregion HasHorizontalScrollBar

        #region HasVerticalScrollBar

        /// <summary>
        /// Merged grouping never has an owner scroll bar. Otherwise, enabled reports whether the
        /// owners overflow the view. The bar exists when ShowAlways is set, or when ShowIfRequired
        /// is set and owners overflow. With ShowAlways and no overflow, it exists but enabled is
        /// false.
        /// </summary>
        public override bool HasVerticalScrollBar(out bool enabled)
        {
            enabled = false;

            #region Cannot Scroll Owners
            // Cannot have this if the owner cannot scroll.
            TimelineViewOwnerGroupingStyle ownerGroupingStyle = this.control.OwnerGroupingStyleResolved;
            if (ownerGroupingStyle == TimelineViewOwnerGroupingStyle.Merged)
            {
                return false;
            }    
            #endregion Cannot Scroll Owners

            enabled = this.HasNonVisibleOwners;
            TimelineViewOwnerScrollBarVisibility visibility = this.control.OwnerScrollBarVisibility;
            return (enabled && visibility == TimelineViewOwnerScrollBarVisibility.ShowIfRequired)
                ||
                (visibility == TimelineViewOwnerScrollBarVisibility.ShowAlways);
        }

        #endregion HasVerticalScrollBar

        #region OwnerScrollBarWidth

        public override int OwnerScrollBarWidth
        {
            get
            {
                if (this.HasVerticalScrollBar() == true)
                {
                    // Uses the system's vertical scroll bar width, so the reserved space matches a
                    // standard Windows scroll bar.
                    return SystemInformation.VerticalScrollBarWidth;
                }
                else
                {
                    return 0;
                }
            }
        }

        #endregion OwnerScrollBarWidth
        
        #region LabelAreaSize
        /// <summary>
        /// Returns the area for the label as defined by the height of the ColumnHeader and the width of the OwnerHeader.
        /// </summary>
        public override Size LabelAreaSize
        {
            get
            {
                // The width comes from the owner strip's horizontal extent and the height from the
                // column header area.
                return new Size(this.OwnerHeaderHeight, this.ColumnHeaderAreaHeight);
            }
        }
        #endregion LabelAreaSize


        #region ActivityHeight

        public int ActivityHeight
        {
            get
            {
                // Check whether the developer has provided a height.
                int developerProvidedHeight = this.control.ActivityHeight;
                // A positive ActivityHeight on the control wins outright and bypasses the cache.
                // Zero or negative falls back to the measured, cached height.
                if (developerProvidedHeight > 0)
                {
                    return developerProvidedHeight;
                }

                #region Cache Height
                if (false == this.cachedActivityHeight.HasValue)
                {
                    AppearanceData appDataTemp = new AppearanceData();
                    AppearancePropFlags flags = MeasurementProps;
                    this.control.AppearanceManager.ResolveAppointmentAppearance(
                        null
                        , Infragistics.Win.AppStyling.RoleState.Normal
                        , ref appDataTemp
                        , ref flags
                        , true
                        );
                    // Measured with no padding; the indicator settings below then adjust the
                    // cached value.
                    this.cachedActivityHeight = TimelineViewMetrics.GetActivityHeight(control, Size.Empty, appDataTemp, (UIElementBorderStyle)13);

                    AppointmentDisplaySettings displaySettings = this.control.AppointmentDisplaySettings;
                    if (displaySettings.BarColorIndicatorVisibility != TimelineViewBarColorIndicatorVisibility.Hidden)
                    {
                        // The bar colour indicator's height is added. The other indicators are
                        // combined with Math.Max, so each only raises the height to at least its
                        // own size. For example, 17 + 3 = 20, and a 16-pixel reminder indicator
                        // then leaves it at 20.
                        this.cachedActivityHeight = this.cachedActivityHeight + this.BarColorIndicatorHeight;
                    }

                    if (displaySettings.DateTimeContinuationIndicatorVisibility != TimelineViewDateTimeContinuationIndicatorVisibility.Hidden)
                    {
                        this.cachedActivityHeight = Math.Max(this.cachedActivityHeight.Value, AppointmentDisplaySettings.DateTimeContinuationIndicatorSize.Height);
                    }

                    if (displaySettings.ReminderIndicatorVisibility != TimelineViewReminderIndicatorVisibility.Hidden)
                    {
                        this.cachedActivityHeight = Math.Max(this.cachedActivityHeight.Value, AppointmentDisplaySettings.ReminderIndicatorSize.Height);
                    }

                    if (displaySettings.RecurrenceIndicatorVisibility != TimelineViewRecurrenceIndicatorVisibility.Hidden)
                    {
                        this.cachedActivityHeight = Math.Max(this.cachedActivityHeight.Value, AppointmentDisplaySettings.RecurrenceIndicatorSize.Height);
                    }
                }
                #endregion Cache Height

                return this.cachedActivityHeight.Value;
            }
        }

        #endregion ActivityHeight

        #region ActivityPadding

        public int ActivityPadding
        {
            get
            {
                // A fixed one-pixel gap, added by ActivityHeightWithPadding.
                return 1;
            }
        }

        #endregion ActivityPadding

        #region ActivityHeightWithPadding

        public int ActivityHeightWithPadding
        {
            get
            {
                return this.ActivityHeight + this.ActivityPadding;
            }
        }

        #endregion ActivityHeightWithPadding

        #region ActivityDateSize

        public Size ActivityDateSize
        {
            get
            {
                // Caches the size of a digit-normalised short date in the appointment appearance.
                // Dirty for All or Activity clears it.
                if (!this.cachedActivityDateSize.HasValue)
                {
                    this.cachedActivityDateSize = TimelineViewMetrics.GetActivityDateSizeHelper(this.control);
                }

                return this.cachedActivityDateSize.Value;
            }
        }

        /// <summary>
        /// Resolves the appearance afresh on every call; the ActivityDateSize property caches the
        /// result.
        /// </summary>
        private static Size GetActivityDateSizeHelper(UltraTimelineView control)
        {
            AppearanceData appearance = new AppearanceData();
            AppearancePropFlags flags = TimelineMetricsBase.MeasurementProps;
            control.AppearanceManager.ResolveAppointmentAppearance(null, Infragistics.Win.AppStyling.RoleState.Normal, ref appearance, ref flags, true);

            // Use the standard ToShortDateString which depends on the OS regional settings (e.g. en-us = 12/31/2008 or en-GB 31/12/2008).
            // The regex replaces any digits with 0 so that every digit is measured alike.
            const string regexPattern = @"\d";
            DateTime longestDate = new DateTime(2008, 12, 31, 23, 59, 59);
            string measureText = Regex.Replace(longestDate.ToShortDateString(), regexPattern, "0");
            return TimelineMetricsBase.MeasureString(control, measureText, appearance, true);
        }

        #endregion ActivityDateSize

        #region ActivityTimeSizeSingle

        public Size ActivityTimeSizeSingle
        {
            get
            {
                // Caches the size of one time value; ActivityTimeSizeRange caches the size of a
                // start-to-end pair.
                if (!this.cachedActivityTimeSizeSingle.HasValue)
                {
                    this.cachedActivityTimeSizeSingle = TimelineViewMetrics.GetActivityTimeSizeHelper(this.control, true);
                }

                return this.cachedActivityTimeSizeSingle.Value;
            }
        }

        #endregion ActivityTimeSizeSingle

        #region ActivityTimeSizeRange

        public Size ActivityTimeSizeRange
        {
            get
            {
                if (!this.cachedActivityTimeSizeRange.HasValue)
                {
                    this.cachedActivityTimeSizeRange = TimelineViewMetrics.GetActivityTimeSizeHelper(this.control, false);
                }

                return this.cachedActivityTimeSizeRange.Value;
            }
        }

        /// <summary>
        /// single selects one time string. Otherwise the same string fills both ends of
        /// ElementUtilities.FormatActivityTimeRange, so both ends have the digit-normalised width.
        /// </summary>
        private static Size GetActivityTimeSizeHelper(UltraTimelineView control, bool single)
        {
            AppearanceData appearance = new AppearanceData();
            AppearancePropFlags flags = TimelineMetricsBase.MeasurementProps;
            control.AppearanceManager.ResolveAppointmentAppearance(null, Infragistics.Win.AppStyling.RoleState.Normal, ref appearance, ref flags, true);

            // Same logic as ActivityDateSize - Maximize
            const string regexPattern = @"\d";
            // A fixed timestamp is formatted with the control's activity time format, and its
            // digits become '0' as in the date sample.
            string timeText = UltraScheduleControlBase.GetFormattedActivityTime(new DateTime(2008, 12, 31, 23, 59, 59));
            string maxTimeText = Regex.Replace(timeText, regexPattern, "0");
            string measureText = single ? maxTimeText : ElementUtilities.FormatActivityTimeRange(maxTimeText, maxTimeText);

            return TimelineMetricsBase.MeasureString(control, measureText, appearance, true);
        }

        #endregion ActivityTimeSizeRange

        #region BarColorIndicatorHeight

        public int BarColorIndicatorHeight
        {
            get
            {
                // Returns 0 when hidden. Otherwise it returns the resolved indicator height capped
                // at the control's resolved activity height, so 5 and 18 give 5 and 25 and 18 give
                // 18.
                AppointmentDisplaySettings displaySettings = this.control.AppointmentDisplaySettings;
                if (displaySettings.BarColorIndicatorVisibility == TimelineViewBarColorIndicatorVisibility.Hidden)
                {
                    return 0;
                }

                int colorHeight = displaySettings.BarColorIndicatorHeightResolved;
                int activityHeight = this.control.ActivityHeightResolved;

                return Math.Min(colorHeight, activityHeight);
            }
        }

        #endregion BarColorIndicatorHeight

        public override Rectangle TimelineColumnHeaderResizeArea
        {
            get
            {
                // Column header resizing may use the whole client area.
                return this.ClientArea;
            }
        }
        #region ActivityGrabHandleWidth
        public int ActivityGrabHandleWidth
        {
            get
            {
                // Make room for the drag/drop
                // handle only when the view style is Office2007.
                if (this.control.ViewStyleResolved != ViewStyle.Office2007)
                {
                    return 0;
                }

                return 5;
            }
        }
        #endregion ActivityGrabHandleWidth

        #region SpaceBetweenActivities

        public int SpaceBetweenActivities
        {
            get
            {
                // Make room for the drag/drop
                // handle only when the view style is Office2007.
                if (this.control.ViewStyleResolved != ViewStyle.Office2007)
                {
                    return 1;
                }

                // When using the grab-handle, that width should be used to space
                // activities.
                return this.ActivityGrabHandleWidth;
            }
        }

        #endregion SpaceBetweenActivities

        #region SpaceBetweenActivitiesShort
        public int SpaceBetweenActivitiesShort
        {
            get
            {
                // Always 1, whatever the view style.
                return 1;
            }
        }
        #endregion SpaceBetweenActivitiesShort
        #endregion Public Properties
    }
}
