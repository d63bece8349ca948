// Stand-in for the missing rest of the control library: the measured sizes of the time slot descriptor area of the day view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The measured sizes of the time slot descriptor area (the hour labels at the left) of the day view.</summary>
	internal class TimeSlotDescriptorAreaMetrics
	{
		private UltraDayView dayView;
		private Size hourSize;
		private int width;

		/// <summary>Whether the width must be measured again.</summary>
		internal bool WidthDirty = true;

		/// <summary>Whether the height must be measured again.</summary>
		internal bool HeightDirty = true;

		internal TimeSlotDescriptorAreaMetrics( UltraDayView dayView )
		{
			this.dayView = dayView;
		}

		private void Measure()
		{
			if ( !this.WidthDirty && !this.HeightDirty )
				return;
			Font font = this.dayView.Font ?? Control.DefaultFont;
			using ( Font hourFont = new Font( font.FontFamily, font.Size * 2f, font.Style ) )
				this.hourSize = TextRenderer.MeasureText( "00", hourFont );
			Size minuteSize = TextRenderer.MeasureText( "00 am", font );
			this.width = this.hourSize.Width + minuteSize.Width + 6;
			this.WidthDirty = false;
			this.HeightDirty = false;
		}

		/// <summary>Size of an hour label.</summary>
		internal Size HourSize { get { this.Measure(); return this.hourSize; } }

		/// <summary>Width of one descriptor area.</summary>
		internal int Width { get { this.Measure(); return this.width; } }

		/// <summary>Height of the descriptor area: the control's height below the heading area (and above a horizontal scroll bar).</summary>
		internal int Height
		{
			get
			{
				ControlUIElementBase main = this.dayView.UIElement;
				if ( main == null )
					return 0;
				return Math.Max( 0, main.RectInsideBorders.Height - this.dayView.HeadingAreaHeight - this.dayView.ColumnGroupScrollBarHeight );
			}
		}

		/// <summary>Width of the container of the descriptor areas (one more when an additional time zone shows).</summary>
		internal int ContainerWidth
		{
			get { return this.Width * ( this.dayView.AdditionalTimeZoneVisible ? 2 : 1 ); }
		}
	}
}
