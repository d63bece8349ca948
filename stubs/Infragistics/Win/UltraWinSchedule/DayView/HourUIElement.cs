// Stand-in for the missing rest of the control library: the hour label of the time slot descriptors of the day view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>The hour label of the time slot descriptors of the day view.</summary>
	public class HourUIElement : TextUIElement
	{
		/// <summary>Creates the label.</summary>
		public HourUIElement( UIElement parent, string text ) : base( parent, text )
		{
		}

		/// <summary>Fills the font of an hour label: large digits or the small font.</summary>
		internal static void SetFontAppearanceDefaults( bool useLargeFont, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( ( requestedProps & AppearancePropFlags.FontData ) == 0 )
				return;
			if ( appearance.FontData.Name.Length == 0 )
				appearance.FontData.Name = useLargeFont ? TimeSlotDescriptorUIElement.LARGE_FONT_NAME : TimeSlotDescriptorUIElement.SMALL_FONT_NAME;
			if ( appearance.FontData.SizeInPoints <= 0 )
				appearance.FontData.SizeInPoints = useLargeFont ? TimeSlotDescriptorUIElement.LARGE_FONT_SIZE : TimeSlotDescriptorUIElement.SMALL_FONT_SIZE;
		}
	}
}
