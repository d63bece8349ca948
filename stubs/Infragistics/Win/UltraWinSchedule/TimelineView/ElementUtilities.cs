// Stand-in for the missing rest of the control library: the layout helpers the timeline elements share (header text and image, an appointment's and a holiday's pieces, enabled date ranges, time range text).
using System;
using System.Drawing;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The layout helpers the timeline elements share: a header's text and image, the pieces of an
	/// appointment (continuation arrows, indicators, times, subject editor, location) and of a
	/// holiday, whether dates lie in the control's date range, and the text of a time range.
	/// </summary>
	internal static class ElementUtilities
	{
		#region Dates

		/// <summary>Whether a date range lies within the control's allowed dates.</summary>
		internal static bool EnabledStateFromDateRange( UltraScheduleControlBase control, DateTime start, DateTime end, bool checkEnd )
		{
			DateTime validDate;
			return EnabledStateFromDateRange( control, start, end, checkEnd, out validDate );
		}

		/// <summary>Whether a date range lies within the control's allowed dates; validDate is the start moved into the allowed range.</summary>
		internal static bool EnabledStateFromDateRange( UltraScheduleControlBase control, DateTime start, DateTime end, bool checkEnd, out DateTime validDate )
		{
			validDate = start;
			if ( control == null )
				return true;
			DateTime min = control.MinDate;
			DateTime max = control.MaxDate;
			if ( start < min )
			{
				validDate = min;
				return false;
			}
			if ( start > max || ( checkEnd && end > max.Date.AddDays( 1 ) ) )
			{
				validDate = max;
				return false;
			}
			return true;
		}

		/// <summary>The text of a time range.</summary>
		internal static string FormatActivityTimeRange( string start, string end )
		{
			return string.Format( "{0} - {1}", start, end );
		}

		#endregion // Dates

		#region Headers

		/// <summary>What a header shows: its text and image, their sizes and paddings, and the elements to reuse.</summary>
		internal class HeaderElementPositioningInfo
		{
			internal readonly TextUIElement OldTextElement;
			internal readonly ImageUIElement OldImageElement;
			internal readonly string Text;
			internal readonly AppearanceData Appearance;
			internal readonly TextOrientationInfo TextOrientation;
			internal readonly Size TextSize;
			internal readonly Size TextPadding;
			internal readonly Size ImageSize;
			internal readonly Size ImagePadding;

			/// <summary>Creates the info.</summary>
			internal HeaderElementPositioningInfo( TextUIElement oldTextElement, ImageUIElement oldImageElement, string text, AppearanceData appearance,
				TextOrientationInfo textOrientation, Size textSize, Size textPadding, Size imageSize, Size imagePadding )
			{
				this.OldTextElement = oldTextElement;
				this.OldImageElement = oldImageElement;
				this.Text = text;
				this.Appearance = appearance;
				this.TextOrientation = textOrientation;
				this.TextSize = textSize;
				this.TextPadding = textPadding;
				this.ImageSize = imageSize;
				this.ImagePadding = imagePadding;
			}
		}

		/// <summary>Puts a header's image (if its appearance has one) at the left and its text in the rest.</summary>
		internal static void HeaderElementPositioningHelper( UIElement element, HeaderElementPositioningInfo info )
		{
			Rectangle rect = element.RectInsideBorders;
			Image image = info.Appearance.Image as Image;
			if ( image != null && !info.ImageSize.IsEmpty )
			{
				ImageUIElement imageElement = info.OldImageElement ?? new ImageUIElement( element, image );
				imageElement.Image = image;
				imageElement.Scaled = true;
				Rectangle imageRect = new Rectangle( rect.Left + info.ImagePadding.Width, rect.Top + Math.Max( 0, ( rect.Height - info.ImageSize.Height ) / 2 ),
					info.ImageSize.Width, Math.Min( info.ImageSize.Height, rect.Height ) );
				imageElement.Rect = imageRect;
				element.ChildElements.Add( imageElement );
				int used = info.ImageSize.Width + info.ImagePadding.Width * 2;
				rect.X += used;
				rect.Width -= used;
			}

			if ( rect.Width <= 0 || string.IsNullOrEmpty( info.Text ) )
				return;

			TextUIElement textElement = info.OldTextElement ?? new TextUIElement( element, info.Text );
			textElement.Text = info.Text;
			rect.Inflate( -Math.Min( info.TextPadding.Width, rect.Width / 2 ), 0 );
			textElement.Rect = rect;
			element.ChildElements.Add( textElement );
		}

		#endregion // Headers

		#region Activities

		private static Rectangle TakeLeft( ref Rectangle rect, Size size )
		{
			int width = Math.Min( size.Width, Math.Max( 0, rect.Width ) );
			Rectangle result = new Rectangle( rect.Left, rect.Top + Math.Max( 0, ( rect.Height - size.Height ) / 2 ), width, Math.Min( size.Height, rect.Height ) );
			rect.X += width;
			rect.Width -= width;
			return result;
		}

		private static Rectangle TakeRight( ref Rectangle rect, Size size )
		{
			int width = Math.Min( size.Width, Math.Max( 0, rect.Width ) );
			Rectangle result = new Rectangle( rect.Right - width, rect.Top + Math.Max( 0, ( rect.Height - size.Height ) / 2 ), width, Math.Min( size.Height, rect.Height ) );
			rect.Width -= width;
			return result;
		}

		private static T Extract<T>( UIElementsCollection oldElements ) where T : UIElement
		{
			return UIElement.ExtractExistingElement( oldElements, typeof( T ), true ) as T;
		}

		private static void AddArrow( UIElementsCollection oldElements, UIElement element, bool from, Rectangle rect )
		{
			DateTimeContinuationUIElement arrow = Extract<DateTimeContinuationUIElement>( oldElements );
			if ( arrow == null )
				arrow = new DateTimeContinuationUIElement( element, from );
			else
				arrow.Initialize( from );
			arrow.Rect = rect;
			element.ChildElements.Add( arrow );
		}

		private static void AddIndicator( UIElementsCollection oldElements, AppointmentUIElement element, AppointmentHitTestArea area, Rectangle rect )
		{
			AppointmentIndicatorUIElement indicator = Extract<AppointmentIndicatorUIElement>( oldElements );
			if ( indicator == null )
				indicator = new AppointmentIndicatorUIElement( element, area );
			else
				indicator.Initialize( area );
			indicator.Rect = rect;
			element.ChildElements.Add( indicator );
		}

		private static void AddTime( UIElementsCollection oldElements, AppointmentUIElement element, string text, AppointmentHitTestArea area, Rectangle rect )
		{
			AppointmentTimeUIElement time = Extract<AppointmentTimeUIElement>( oldElements );
			if ( time == null )
				time = new AppointmentTimeUIElement( element, text, area );
			else
				time.Initialize( text, area );
			time.Rect = rect;
			element.ChildElements.Add( time );
		}

		/// <summary>
		/// Lays out an appointment element: the continuation arrows at the ends, the reminder and
		/// recurrence icons and the times where the element info puts them, then the subject
		/// editor and, in the space left, the location.
		/// </summary>
		internal static void AppointmentElementPositioningHelper( UltraTimelineView control, UIElementsCollection oldElements, AppointmentUIElement element,
			bool startTimeVisible, bool endTimeVisible, EmbeddableEditorBase editor, EmbeddableEditorOwnerBase owner, AppointmentElementInfo info, ref AppearanceData appearance )
		{
			Appointment appointment = element.Appointment;
			if ( appointment == null )
				return;

			Rectangle rect = element.RectInsideBorders;
			bool isInEditMode = control.EmbeddableEditorManager.IsInEditMode( appointment );

			if ( !isInEditMode )
			{
				if ( !info.FromArrowSize.IsEmpty )
					AddArrow( oldElements, element, true, TakeLeft( ref rect, info.FromArrowSize ) );
				if ( !info.ToArrowSize.IsEmpty )
					AddArrow( oldElements, element, false, TakeRight( ref rect, info.ToArrowSize ) );
				if ( !info.ReminderSize.IsEmpty )
					AddIndicator( oldElements, element, AppointmentHitTestArea.Reminder,
						info.ReminderAlignment == HAlign.Left ? TakeLeft( ref rect, info.ReminderSize ) : TakeRight( ref rect, info.ReminderSize ) );
				if ( !info.RecurrenceSize.IsEmpty )
					AddIndicator( oldElements, element, AppointmentHitTestArea.Recurrence,
						info.RecurrenceAlignment == HAlign.Left ? TakeLeft( ref rect, info.RecurrenceSize ) : TakeRight( ref rect, info.RecurrenceSize ) );

				if ( !info.StartAndEndTimeSize.IsEmpty )
				{
					bool onRight = control.AppointmentDisplaySettings.TimeVisibility == TimelineViewAppointmentTimeVisibility.BothOnRight;
					AddTime( oldElements, element, info.StartAndEndTimeText, AppointmentHitTestArea.StartAndEnd,
						onRight ? TakeRight( ref rect, info.StartAndEndTimeSize ) : TakeLeft( ref rect, info.StartAndEndTimeSize ) );
				}
				if ( !info.StartTimeSize.IsEmpty )
					AddTime( oldElements, element, info.StartTimeText, AppointmentHitTestArea.Start, TakeLeft( ref rect, info.StartTimeSize ) );
				if ( !info.EndTimeSize.IsEmpty )
					AddTime( oldElements, element, info.EndTimeText, AppointmentHitTestArea.End, TakeRight( ref rect, info.EndTimeSize ) );
			}

			if ( rect.Width <= 0 || rect.Height <= 0 )
				return;

			if ( editor != null && ( isInEditMode || control.AppointmentDisplaySettings.DisplaySubjectResolved ) )
			{
				EmbeddableUIElementBase previous = UIElement.ExtractExistingElement( oldElements, editor.GetEmbeddableElementType(), true ) as EmbeddableUIElementBase;
				EmbeddableUIElementBase subject = editor.GetEmbeddableElement( element, owner, appointment, isInEditMode, false, false, false, previous );
				if ( subject != null )
				{
					Rectangle subjectRect = rect;
					if ( !isInEditMode )
						subjectRect.Width = Math.Min( rect.Width, Math.Max( info.SubjectSize.Width, 0 ) > 0 ? info.SubjectSize.Width : rect.Width );
					subject.Rect = subjectRect;
					element.ChildElements.Add( subject );
					rect.X += subjectRect.Width;
					rect.Width -= subjectRect.Width;
				}
			}

			string location = appointment.Location;
			if ( !isInEditMode && rect.Width > 0 && !string.IsNullOrEmpty( location ) && control.AppointmentDisplaySettings.DisplayLocationResolved )
			{
				string text = "(" + location + ")";
				AppointmentLocationUIElement locationElement = Extract<AppointmentLocationUIElement>( oldElements );
				if ( locationElement == null )
					locationElement = new AppointmentLocationUIElement( element, text );
				else
					locationElement.Initialize( text, AppointmentHitTestArea.Location );
				locationElement.Rect = rect;
				element.ChildElements.Add( locationElement );
			}
		}

		/// <summary>Lays out a holiday element: the continuation arrows at the ends and the holiday's name in the rest.</summary>
		internal static void HolidayElementPositioningHelper( UltraTimelineView control, UIElementsCollection oldElements, HolidayUIElement element,
			bool startTimeVisible, bool endTimeVisible, ref AppearanceData appearance )
		{
			Holiday holiday = element.Holiday;
			if ( holiday == null )
				return;

			Rectangle rect = element.RectInsideBorders;
			Size arrowSize = AppointmentDisplaySettings.DateTimeContinuationIndicatorSize;
			if ( !startTimeVisible && rect.Width > arrowSize.Width * 2 )
				AddArrow( oldElements, element, true, TakeLeft( ref rect, arrowSize ) );
			if ( !endTimeVisible && rect.Width > arrowSize.Width * 2 )
				AddArrow( oldElements, element, false, TakeRight( ref rect, arrowSize ) );

			if ( rect.Width <= 0 )
				return;

			string name = holiday.Name ?? string.Empty;
			HolidayNameUIElement nameElement = Extract<HolidayNameUIElement>( oldElements );
			if ( nameElement == null )
				nameElement = new HolidayNameUIElement( element, name );
			else
				nameElement.Initialize( name );
			nameElement.Rect = rect;
			element.ChildElements.Add( nameElement );
		}

		#endregion // Activities
	}
}
