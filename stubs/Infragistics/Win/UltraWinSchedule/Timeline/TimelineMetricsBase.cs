// Stand-in for the missing rest of the control library: the measurements of a timeline control (header heights, column widths, visible columns, scroll bars).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	/// <summary>
	/// The measurements of a timeline control: the per-interval column metrics, the height of the
	/// column header rows, the column width and how many columns fit, the scroll bar sizes, and the
	/// text measuring helpers the timeline pieces share. It listens to the control's property
	/// changes (OnPropertyChanged) so derived metrics can drop their caches.
	/// </summary>
	internal abstract class TimelineMetricsBase
	{
		/// <summary>The appearance properties that affect a measured size.</summary>
		internal const AppearancePropFlags MeasurementProps = AppearancePropFlags.FontData | AppearancePropFlags.Image;

		private readonly ITimelineControl timelineControl;
		private ColumnMetricsTable columnMetrics;

		/// <summary>Creates the metrics of a timeline control.</summary>
		protected TimelineMetricsBase( ITimelineControl timelineControl )
		{
			this.timelineControl = timelineControl;
		}

		/// <summary>Hooks the control's property changes to <see cref="OnPropertyChanged"/>.</summary>
		protected void Initialize()
		{
			UltraScheduleControlBase control = this.timelineControl.Control;
			if ( control != null )
				control.PropertyChanged += new Infragistics.Win.PropertyChangedEventHandler( this.OnPropertyChanged );
		}

		/// <summary>Drops every cached value when the application style changes.</summary>
		internal void OnApplicationStyleChanged()
		{
			this.DirtyAll();
		}

		/// <summary>Stops listening to the control.</summary>
		public virtual void Dispose()
		{
			UltraScheduleControlBase control = this.timelineControl.Control;
			if ( control != null )
				control.PropertyChanged -= new Infragistics.Win.PropertyChangedEventHandler( this.OnPropertyChanged );
		}

		/// <summary>Called when a property of the control changes.</summary>
		internal virtual void OnPropertyChanged( object sender, Infragistics.Win.PropertyChangedEventArgs e ) { }

		#region Dirty

		/// <summary>Drops the cached values of a context.</summary>
		public abstract void Dirty( DirtyMetricsContext context );

		/// <summary>Drops every cached value.</summary>
		public void DirtyAll()
		{
			this.Dirty( DirtyMetricsContext.All );
		}

		/// <summary>Has the control lay out its elements again.</summary>
		protected void DirtyControlElement( bool invalidate )
		{
			this.timelineControl.DirtyControlElement( invalidate );
		}

		#endregion // Dirty

		#region Columns

		/// <summary>The metrics of each interval's columns.</summary>
		public ColumnMetricsTable ColumnMetrics
		{
			get
			{
				if ( this.columnMetrics == null )
					this.columnMetrics = new ColumnMetricsTable( this.timelineControl );
				return this.columnMetrics;
			}
		}

		/// <summary>Whether the column metrics were asked for yet.</summary>
		protected bool HasColumnMetricsTableBeenCreated { get { return this.columnMetrics != null; } }

		/// <summary>The height of the column header rows: one row per visible interval.</summary>
		public int ColumnHeaderAreaHeight
		{
			get
			{
				int height = 0;
				foreach ( DateTimeInterval interval in this.timelineControl.VisibleIntervals )
					height += this.ColumnMetrics[ interval ].HeaderHeight;
				return height;
			}
		}

		/// <summary>The width of one column of an interval: the resolved column width for the primary interval, the interval's share of it for the others.</summary>
		public int GetColumnHeaderWidth( DateTimeInterval interval )
		{
			int width = Math.Max( 1, this.timelineControl.ColumnWidthResolved );
			DateTimeInterval primary = this.timelineControl.PrimaryInterval;
			if ( interval == null || primary == null || interval == primary )
				return width;
			double primaryMinutes = primary.NormalSpan.TotalMinutes;
			if ( primaryMinutes <= 0 )
				return width;
			return Math.Max( 1, (int)( width * interval.NormalSpan.TotalMinutes / primaryMinutes ) );
		}

		/// <summary>How many primary columns the time slot area shows when the first column starts timeFromStart before the left edge.</summary>
		public int GetVisibleColumnCount( TimeSpan timeFromStart, out int firstColumnOffset, out int lastColumnRemainder )
		{
			double pixelsPerMinute;
			return this.GetVisibleColumnCount( timeFromStart, out firstColumnOffset, out lastColumnRemainder, out pixelsPerMinute );
		}

		/// <summary>
		/// How many primary columns the time slot area shows when the first column starts
		/// timeFromStart before the left edge; firstColumnOffset is the hidden part of the first
		/// column in pixels, lastColumnRemainder the part of the last column past the right edge.
		/// </summary>
		public int GetVisibleColumnCount( TimeSpan timeFromStart, out int firstColumnOffset, out int lastColumnRemainder, out double pixelsPerMinute )
		{
			int columnWidth = this.GetColumnHeaderWidth( this.timelineControl.PrimaryInterval );
			DateTimeInterval primary = this.timelineControl.PrimaryInterval;
			double minutes = primary != null ? primary.NormalSpan.TotalMinutes : 0;
			pixelsPerMinute = minutes > 0 ? columnWidth / minutes : 0;

			firstColumnOffset = Math.Min( columnWidth - 1, Math.Max( 0, (int)( timeFromStart.TotalMinutes * pixelsPerMinute ) ) );
			int total = Math.Max( 0, this.TimeSlotAreaWidth ) + firstColumnOffset;
			int count = Math.Max( 1, (int)Math.Ceiling( total / (double)columnWidth ) );
			lastColumnRemainder = count * columnWidth - total;
			return count;
		}

		#endregion // Columns

		#region Areas

		/// <summary>The width the columns can use.</summary>
		public abstract int TimeSlotAreaWidth { get; }

		/// <summary>The space the owner headers take (their width, since they run down the left).</summary>
		public abstract int OwnerHeaderHeight { get; }

		/// <summary>Whether some owners are scrolled out of view.</summary>
		public abstract bool HasNonVisibleOwners { get; }

		/// <summary>Whether the column scroll bar shows.</summary>
		public abstract bool HasHorizontalScrollBar { get; }

		/// <summary>Whether the owner scroll bar shows, and whether it is enabled.</summary>
		public abstract bool HasVerticalScrollBar( out bool enabled );

		/// <summary>Whether the owner scroll bar shows.</summary>
		public bool HasVerticalScrollBar()
		{
			bool enabled;
			return this.HasVerticalScrollBar( out enabled );
		}

		/// <summary>The width of the owner scroll bar (zero when hidden).</summary>
		public abstract int OwnerScrollBarWidth { get; }

		/// <summary>The height of the column scroll bar (zero when hidden).</summary>
		public int ColumnScrollBarHeight
		{
			get { return this.HasHorizontalScrollBar ? SystemInformation.HorizontalScrollBarHeight : 0; }
		}

		/// <summary>The size of the area left of the column headers.</summary>
		public abstract Size LabelAreaSize { get; }

		/// <summary>The area the column resize bar may move in.</summary>
		public abstract Rectangle TimelineColumnHeaderResizeArea { get; }

		/// <summary>The client size of the control and the widths of its border.</summary>
		protected Size GetControlSize( bool includeBorders, out UIElementBorderWidths borderWidths )
		{
			Control control = this.timelineControl.Control;
			int border = includeBorders ? GetBorderThickness( this.timelineControl.BorderStyle ) : 0;
			borderWidths = new UIElementBorderWidths( border, border, border, border );
			return control != null ? control.ClientSize : Size.Empty;
		}

		#endregion // Areas

		#region Measuring

		/// <summary>The width of a border style's line.</summary>
		internal static int GetBorderThickness( UIElementBorderStyle borderStyle )
		{
			switch ( borderStyle )
			{
				case UIElementBorderStyle.None:
					return 0;
				case UIElementBorderStyle.Inset:
				case UIElementBorderStyle.Raised:
				case UIElementBorderStyle.InsetSoft:
				case UIElementBorderStyle.RaisedSoft:
				case UIElementBorderStyle.Rounded4Thick:
					return 2;
				default:
					return 1;
			}
		}

		/// <summary>The size of a text in an appearance's font.</summary>
		internal static Size MeasureString( UltraScheduleControlBase control, string text, AppearanceData appearance, bool adjustFontData )
		{
			return MeasureString( control, text, appearance, adjustFontData, null );
		}

		/// <summary>The size of a text in an appearance's font; vertical text swaps width and height.</summary>
		internal static Size MeasureString( UltraScheduleControlBase control, string text, AppearanceData appearance, bool adjustFontData, TextOrientationInfo textOrientation )
		{
			if ( control == null || string.IsNullOrEmpty( text ) )
				return Size.Empty;
			Size size = control.MeasureString( appearance, null, text );
			if ( textOrientation != null && ( textOrientation.Degrees % 180 ) != 0 )
				size = new Size( size.Height, size.Width );
			return size;
		}

		/// <summary>The size of a header showing the largest of some texts, with its image, paddings and border.</summary>
		internal static Size GetHeaderSizeHelper( ITimelineControl timelineControl, List<string> strings, Size textPadding, Size imageSize, Size imagePadding, TextOrientationInfo textOrientation, AppearanceData resolvedAppearance, UIElementBorderStyle borderStyle )
		{
			Size text = Size.Empty;
			if ( strings != null )
			{
				foreach ( string s in strings )
				{
					Size size = MeasureString( timelineControl.Control, s, resolvedAppearance, false, textOrientation );
					text.Width = Math.Max( text.Width, size.Width );
					text.Height = Math.Max( text.Height, size.Height );
				}
			}

			Size result = new Size( text.Width + textPadding.Width * 2, text.Height + textPadding.Height * 2 );
			if ( resolvedAppearance.Image != null && !imageSize.IsEmpty )
			{
				result.Width += imageSize.Width + imagePadding.Width * 2;
				result.Height = Math.Max( result.Height, imageSize.Height + imagePadding.Height * 2 );
			}

			int border = GetBorderThickness( borderStyle );
			result.Width += border * 2;
			result.Height += border * 2;
			return result;
		}

		#endregion // Measuring
	}
}
