/*
 * Measures one timeline interval's column header and its optional row label, and caches both sizes
 * until Dirty clears them. The header size starts from the interval's resolved column-header
 * appearance and a worst-case sample string. The interval formats a fixed timestamp as a range,
 * every digit becomes '0', and the result goes through TimelineMetricsBase.GetHeaderSizeHelper.
 * The label size is measured from the interval's LabelText in the date-time-interval-label
 * appearance, and its height is then replaced by the header height. The public integer properties
 * each read one dimension of these cached sizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.TimelineView;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
    /// <summary>
    /// Utility class for tracking and resolving an individual interval's appearances.
    /// </summary>
    internal class ColumnMetrics
    {
        #region Private Members

        /// <summary>
        /// Supplies the appearance manager, the measuring control, header padding and image
        /// settings. HeaderSize and LabelSize dereference it before any null check, so it must be
        /// non-null once those are read.
        /// </summary>
        private ITimelineControl timelineControl = null;
        private DateTimeInterval interval = null;
        /// <summary>
        /// Size.Empty means "not measured yet". Both caches are filled lazily on first read and
        /// reset only by Dirty.
        /// </summary>
        private Size cachedHeaderSize = Size.Empty;
        private Size cachedLabelSize = Size.Empty;

        #endregion Private Members

        #region Constructors

        internal ColumnMetrics(ITimelineControl timelineControl, DateTimeInterval interval)
        {
            this.timelineControl = timelineControl;
            this.interval = interval;
        }

        #endregion Constructors

        #region Dirty

        /// <summary>
        /// Nothing else clears the two caches. A change that alters the measured text or appearance
        /// leaves stale sizes until this is called; the next read then resolves and measures again.
        /// </summary>
        public void Dirty()
        {
            this.cachedHeaderSize = Size.Empty;
            this.cachedLabelSize = Size.Empty;
        }

        #endregion Dirty

        #region Public Properties

        #region HeaderHeight
        public int HeaderHeight
        {
            get
            {
                return this.HeaderSize.Height;
            }
        }

        #endregion HeaderHeight

        #region LabelWidth
        /// <summary>
        /// Zero when the control doesn't support interval labels or the interval has no label text.
        /// Otherwise it is the label text width plus twice the horizontal padding.
        /// </summary>
        public int LabelWidth
        {
            get
            {
                return this.LabelSize.Width;
            }
        }
        #endregion LabelWidth

        #region IdealHeaderWidth

        /// <summary>
        /// The width needed by the digit-normalised sample header text, including padding, image
        /// and border as computed by the header size helper.
        /// </summary>
        public int IdealHeaderWidth
        {
            get
            {
                return this.HeaderSize.Width;
            }
        }

        #endregion IdealHeaderWidth

        #region HeaderSize

        /// <summary>
        /// Returns the size of this interval header.
        /// </summary>
        private Size HeaderSize
        {
            get
            {
                // An empty cache means never measured or dirtied. A header that measures as 0x0
                // would be measured again on every read.
                if (this.cachedHeaderSize.IsEmpty)
                {
                    AppearanceData resolvedAppearance = new AppearanceData();
                    // Only the measurement-related appearance properties are requested from the
                    // resolver.
                    AppearancePropFlags flags = TimelineMetricsBase.MeasurementProps;

                    // Resolve this interval's appearance
                    this.timelineControl.AppearanceManager.ResolveColumnHeaderAppearance(
                        this.interval
                        , ref resolvedAppearance
                        , ref flags
                        , Infragistics.Win.AppStyling.RoleState.Normal
                        , true
                        );

                    // This path uses the control's own text padding and resolved image size.
                    // GetHeaderTextSize instead reads the static UltraTimelineView padding.
                    this.cachedHeaderSize = GetColumnHeaderSize(
                        this.timelineControl,
                        this.interval,
                        this.timelineControl.ColumnHeaderTextPadding,
                        this.timelineControl.ColumnHeaderImageSizeResolved,
                        this.timelineControl.HeaderImagePadding,
                        this.interval.HeaderTextOrientation, resolvedAppearance, (UIElementBorderStyle)14);
                }

                return this.cachedHeaderSize;
            }
        }

        /// <summary>
        /// Measures arbitrary text in this interval's header appearance and orientation, without
        /// caching. Only the width is padded, by twice the horizontal padding, so a 50x13 text with
        /// 3x2 padding returns 56x13.
        /// </summary>
        internal Size GetHeaderTextSize(string text)
        {
            AppearanceData resolvedAppearance = new AppearanceData();
            AppearancePropFlags flags = TimelineMetricsBase.MeasurementProps;

            // Resolve this interval's appearance
            this.timelineControl.AppearanceManager.ResolveColumnHeaderAppearance(
                this.interval
                , ref resolvedAppearance
                , ref flags
                , Infragistics.Win.AppStyling.RoleState.Normal
                , true
                );


            Size padding = UltraTimelineView.ColumnHeaderTextPadding;
            Size headerTextSize = TimelineMetricsBase.MeasureString(this.timelineControl.Control, text, resolvedAppearance, false, this.interval.HeaderTextOrientation);
            headerTextSize.Width += padding.Width * 2;

            return headerTextSize;
        }

        /// <summary>
        /// Returns Size.Empty for a null control. Otherwise it builds a single sample string and
        /// delegates, so the result covers text, padding, image and border together.
        /// </summary>
        private static Size GetColumnHeaderSize(ITimelineControl timelineControl, DateTimeInterval interval, Size textPadding, Size imageSize, Size imagePadding, TextOrientationInfo textOrientation, AppearanceData resolvedAppearance, UIElementBorderStyle borderStyle)
        {
            if (timelineControl == null)
            {
                return Size.Empty;
            }

            #region MaximumizeText
            const string regexPattern = @"\d";
            DateTime longestDate = new DateTime(2008, 12, 31, 23, 59, 59);
            // The same fixed timestamp is passed as both ends, so the sample carries the
            // interval's full range format.
            string formattedStr = interval.FormatDateRange(longestDate, longestDate);
            // Turning every digit into '0' makes the sample independent of the actual digits, so
            // every column of the same interval measures alike; for example "12:45" becomes
            // "00:00".
            string replaceStr = Regex.Replace(formattedStr, regexPattern, "0");

            List<string> maxString = new List<string>(1);
            maxString.Add(replaceStr);
            #endregion MaximumizeText

            return TimelineMetricsBase.GetHeaderSizeHelper(timelineControl, maxString, textPadding, imageSize, imagePadding, textOrientation, resolvedAppearance, borderStyle);
        }
        #endregion HeaderSize

        #region LabelSize
        private Size LabelSize
        {
            get
            {
                // Without interval-label support there is no label at all, so LabelWidth is 0 and
                // nothing is cached.
                if (false == this.timelineControl.SupportsDateTimeIntervalLabels)
                {
                    return Size.Empty;
                }

                string labelText = this.interval.LabelText;
                // No label text gives width 0 but still the header height. This path isn't cached,
                // so label text added later is measured without a Dirty call.
                if (string.IsNullOrEmpty(labelText))
                {
                    return new Size(0, this.HeaderHeight);
                }

                if (this.cachedLabelSize.IsEmpty)
                {
                    AppearanceData resolvedAppearance = new AppearanceData();
                    AppearancePropFlags flags = (AppearancePropFlags)0x03E00008;

                    // Resolve this interval's appearance
                    this.timelineControl.AppearanceManager.ResolveDateTimeIntervalLabelAppearance(
                        this.interval
                        , ref resolvedAppearance
                        , ref flags
                        );

                    this.cachedLabelSize = GetColumnLabelSize(
                        this.timelineControl.Control,
                        this.interval,
                        labelText,
                        UltraTimelineView.ColumnHeaderTextPadding,
                        resolvedAppearance,
                        UIElementBorderStyle.Solid);
                    // The measured height is discarded, so a label cell is always exactly as tall
                    // as the column header. Reading HeaderHeight here may first measure and cache
                    // the header.
                    this.cachedLabelSize.Height = this.HeaderHeight;
                }

                return this.cachedLabelSize;
            }
        }

        /// <summary>
        /// Returns the text size plus twice the padding in each dimension, or Size.Empty for a null
        /// control. For example, 40x13 text with 3x2 padding gives 46x17, although LabelSize then
        /// overwrites the height.
        /// </summary>
        private static Size GetColumnLabelSize(UltraScheduleControlBase control, DateTimeInterval interval, string text, Size textPadding, AppearanceData resolvedAppearance, UIElementBorderStyle borderStyle)
        {
            if (control == null)
            {
                return Size.Empty;
            }

            Size size = TimelineMetricsBase.MeasureString(control, text, resolvedAppearance, false);
            size.Width += textPadding.Width * 2;
            size.Height += textPadding.Height * 2;

            return size;
        }
        #endregion LabelSize
        #endregion Public Properties
    }
}
