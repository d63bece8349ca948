// Stand-in for the missing rest of the control library: a date box with a drop-down calendar (a WinForms DateTimePicker).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.CalendarCombo;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A date box with a drop-down calendar. Value is the picked date (null when the box is cleared
	/// and AllowNull is on); picking a date in the drop-down raises ValueChanged.
	/// </summary>
	public class UltraCalendarCombo : DateTimePicker, ISupportInitialize
	{
		private UltraCalendarInfo calendarInfo;
		private DateButtonsCollection dateButtons = new DateButtonsCollection();
		private AppearanceBase appearance;
		private bool isNull;
		private int nonAutoSizeHeight;

		/// <summary>Creates the combo with a short date format.</summary>
		public UltraCalendarCombo()
		{
			this.Format = DateTimePickerFormat.Short;
		}

		/// <summary>The picked date (a DateTime), or null when cleared.</summary>
		public new object Value
		{
			get { return this.isNull ? null : (object)base.Value; }
			set
			{
				bool wasNull = this.isNull;
				if ( value == null || value is DBNull )
				{
					this.isNull = true;
					this.ShowCheckBox = this.AllowNull;
					if ( this.ShowCheckBox )
						this.Checked = false;
					if ( !wasNull )
						this.OnValueChanged( EventArgs.Empty );
					return;
				}
				DateTime date = Convert.ToDateTime( value );
				if ( date < MinimumDateTime )
					date = MinimumDateTime;
				if ( date > MaximumDateTime )
					date = MaximumDateTime;
				this.isNull = false;
				if ( this.ShowCheckBox )
					this.Checked = true;
				if ( base.Value != date )
					base.Value = date;
				else if ( wasNull )
					this.OnValueChanged( EventArgs.Empty );
			}
		}

		/// <summary>Whether the box can be cleared.</summary>
		public bool AllowNull { get; set; }

		/// <summary>The calendar info whose first day of the week and active day the drop-down uses.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				if ( this.calendarInfo == null )
					this.calendarInfo = new UltraCalendarInfo();
				return this.calendarInfo;
			}
			set { this.calendarInfo = value; }
		}

		/// <summary>The buttons under the drop-down calendar.</summary>
		public DateButtonsCollection DateButtons
		{
			get { return this.dateButtons; }
		}

		/// <summary>The appearance; its colours and font are applied to the box.</summary>
		public AppearanceBase Appearance
		{
			get
			{
				if ( this.appearance == null )
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set { this.appearance = value; }
		}

		/// <summary>Height of the box when it does not size itself.</summary>
		public int NonAutoSizeHeight
		{
			get { return this.nonAutoSizeHeight; }
			set { this.nonAutoSizeHeight = value; }
		}

		/// <summary>Whether week numbers show in the drop-down.</summary>
		public bool WeekNumbersVisible { get; set; }

		/// <summary>Whether the box can't be changed.</summary>
		public bool ReadOnly
		{
			get { return !this.Enabled; }
			set { this.Enabled = !value; }
		}

		/// <summary>How the text is rendered.</summary>
		public TextRenderingMode TextRenderingMode { get; set; }

		/// <summary>Name of the style library.</summary>
		public string StyleLibraryName { get; set; }

		/// <summary>Filter that can change how elements are drawn.</summary>
		public IUIElementDrawFilter DrawFilter { get; set; }

		/// <summary>Filter that can change the elements made.</summary>
		public IUIElementCreationFilter CreationFilter { get; set; }

		/// <summary>Starts initialization.</summary>
		public void BeginInit()
		{
		}

		/// <summary>Ends initialization.</summary>
		public void EndInit()
		{
		}

		/// <summary>A change of the checked box clears or sets the value.</summary>
		protected override void OnValueChanged( EventArgs e )
		{
			if ( this.ShowCheckBox )
				this.isNull = !this.Checked;
			base.OnValueChanged( e );
		}
	}
}
