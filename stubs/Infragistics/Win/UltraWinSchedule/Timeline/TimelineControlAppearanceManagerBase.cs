// Stand-in for the missing rest of the control library: the appearance resolution of a timeline control's parts (column headers, interval labels, time slots, navigation buttons).
using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	/// <summary>
	/// The appearance resolution of a timeline control's parts: the control's own appearances for
	/// the part first, then its main appearance, then plain system colours. A selected state
	/// resolves to the highlight colours.
	/// </summary>
	internal class TimelineControlAppearanceManagerBase : IDisposable
	{
		/// <summary>The appearance properties that place a header's text and image.</summary>
		internal const AppearancePropFlags TextAndImagePositioningProperties =
			AppearancePropFlags.FontData | AppearancePropFlags.Image | AppearancePropFlags.TextHAlign | AppearancePropFlags.TextVAlign |
			AppearancePropFlags.ImageHAlign | AppearancePropFlags.ImageVAlign;

		private readonly ITimelineControl timelineControl;

		/// <summary>Creates the appearance manager of a timeline control.</summary>
		internal TimelineControlAppearanceManagerBase( ITimelineControl timelineControl )
		{
			this.timelineControl = timelineControl;
		}

		/// <summary>The control served.</summary>
		internal ITimelineControl TimelineControl { get { return this.timelineControl; } }

		#region Helpers

		/// <summary>Sets one colour property when it is still requested.</summary>
		protected static void Fill( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, AppearancePropFlags flag, Color color )
		{
			if ( ( requestedProps & flag ) == 0 )
				return;
			switch ( flag )
			{
				case AppearancePropFlags.BackColor: appearance.BackColor = color; break;
				case AppearancePropFlags.ForeColor: appearance.ForeColor = color; break;
				case AppearancePropFlags.BorderColor: appearance.BorderColor = color; break;
				default: return;
			}
			requestedProps &= ~flag;
		}

		/// <summary>Merges an appearance when there is one.</summary>
		protected static void Merge( AppearanceBase source, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( source != null )
				source.MergeData( ref appearance, ref requestedProps );
		}

		/// <summary>Fills the colours of a selected part.</summary>
		protected static void FillSelected( RoleState state, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( ( state & RoleState.Selected ) == 0 )
				return;
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.BackColor, SystemColors.Highlight );
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.ForeColor, SystemColors.HighlightText );
		}

		/// <summary>Fills the colours of a header.</summary>
		protected static void FillHeader( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.BackColor, SystemColors.Control );
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.ForeColor, SystemColors.ControlText );
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.BorderColor, SystemColors.ControlDark );
		}

		#endregion // Helpers

		/// <summary>The control area: the main appearance, then the window colours.</summary>
		internal void ResolveControlAppearanceHelper( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.timelineControl.MergeAppearance( TimelineAppearance.Main, ref appearance, ref requestedProps );
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.BackColor, SystemColors.Window );
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.ForeColor, SystemColors.WindowText );
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.BorderColor, SystemColors.ControlDark );
		}

		/// <summary>A column header of an interval: the interval's header appearance, the control's column header appearance, then header colours.</summary>
		internal void ResolveColumnHeaderAppearance( DateTimeInterval interval, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState state, bool forMeasuring )
		{
			FillSelected( state, ref appearance, ref requestedProps );
			if ( interval != null && interval.HasHeaderAppearance )
				Merge( interval.HeaderAppearance, ref appearance, ref requestedProps );
			this.timelineControl.MergeAppearance( TimelineAppearance.DateTimeIntervalColumnHeader, ref appearance, ref requestedProps );
			this.timelineControl.MergeAppearance( TimelineAppearance.Main, ref appearance, ref requestedProps );
			FillHeader( ref appearance, ref requestedProps );
		}

		/// <summary>The label of an interval: like its column headers.</summary>
		internal void ResolveDateTimeIntervalLabelAppearance( DateTimeInterval interval, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.ResolveColumnHeaderAppearance( interval, ref appearance, ref requestedProps, RoleState.Normal, false );
		}

		/// <summary>A date navigation button: like the header it sits in, with a grey arrow when disabled.</summary>
		internal void ResolveNavigationButtonAppearance( DateTimeInterval interval, object context, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState state, bool enabled )
		{
			if ( !enabled )
				Fill( ref appearance, ref requestedProps, AppearancePropFlags.ForeColor, SystemColors.GrayText );
			this.ResolveColumnHeaderAppearance( interval, ref appearance, ref requestedProps, RoleState.Normal, false );
		}

		/// <summary>A time slot: selected slots in the highlight colour, then the working or non-working hour appearance, then the main appearance.</summary>
		internal void ResolveTimeSlotAppearance( Owner owner, UIRole role, DateTime startTime, DateTime endTime, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState state )
		{
			DateTimeInterval primary = this.timelineControl.PrimaryInterval;
			this.ResolveSelectedTimeSlotAppearance( state, ref appearance, ref requestedProps );

			TimeSlotAppearanceResolutionContext context = primary != null
				? primary.GetTimeSlotAppearanceResolutionContext( owner, startTime, endTime )
				: TimeSlotAppearanceResolutionContext.TimeSlot;
			switch ( context )
			{
				case TimeSlotAppearanceResolutionContext.TimeSlotWorkingHour:
					this.timelineControl.MergeAppearance( TimelineAppearance.TimeSlotWorkingHour, ref appearance, ref requestedProps );
					Fill( ref appearance, ref requestedProps, AppearancePropFlags.BackColor, SystemColors.Window );
					break;
				case TimeSlotAppearanceResolutionContext.TimeSlotNonWorkingHour:
					this.timelineControl.MergeAppearance( TimelineAppearance.TimeSlotNonWorkingHour, ref appearance, ref requestedProps );
					Fill( ref appearance, ref requestedProps, AppearancePropFlags.BackColor, SystemColors.ControlLight );
					break;
			}
			this.ResolveControlAppearanceHelper( ref appearance, ref requestedProps );
		}

		/// <summary>The colours of a selected time slot.</summary>
		protected virtual void ResolveSelectedTimeSlotAppearance( RoleState state, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			FillSelected( state, ref appearance, ref requestedProps );
		}

		/// <summary>Whether a column of day or coarser resolution holds today.</summary>
		internal static bool IsCurrentDay( TimeSlotAppearanceResolutionContext context, DateTimeInterval interval, DateTime startTime )
		{
			return interval != null && (int)interval.TimeScaleResolution >= (int)TimeScaleResolution.CurrentLogicalDay && startTime.Date == DateTime.Today;
		}

		/// <summary>The application styling role of a time slot.</summary>
		internal static UIRole GetUIRole( ITimelineControl timelineControl, TimeSlotAppearanceResolutionContext context, bool isCurrent )
		{
			return timelineControl != null ? timelineControl.ControlRole : null;
		}

		/// <summary>Lets go of the control.</summary>
		public virtual void Dispose() { }
	}
}
