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
			this.OnFontChanged( EventArgs.Empty );
		}

		/// <summary>
		/// The drop-down calendar takes the box's font at the largest size whose line of text fits the
		/// font's Height: Mono's drop-down makes its day rows that tall and leaves out a day whose text lays out taller.
		/// </summary>
		protected override void OnFontChanged( EventArgs e )
		{
			base.OnFontChanged( e );
			Font font = this.Font;
			using ( Bitmap bitmap = new Bitmap( 1, 1 ) )
			using ( Graphics graphics = Graphics.FromImage( bitmap ) )
				while ( font.Size > 1 && graphics.MeasureString( "30", font, int.MaxValue, StringFormat.GenericTypographic ).Height > font.Height )
					font = new Font( this.Font.FontFamily, font.Size - 0.25f, this.Font.Style );
			this.CalendarFont = font;
		}

		/// <summary>The picked date (a DateTime), or null when cleared.</summary>
		public new object Value
		{
			get { return this.isNull ? null : (object)base.Value; }
			set
			{
				bool wasNull = this.isNull;
				if ( value == null || value is DBNull || ( value is string && ( (string)value ).Length == 0 ) )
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

		/// <summary>The shown date as text, also before the box has a window (then formatted here); empty when cleared.</summary>
		public override string Text
		{
			get
			{
				if ( this.isNull )
					return string.Empty;
				string text = base.Text;
				if ( !string.IsNullOrEmpty( text ) )
					return text;
				switch ( this.Format )
				{
					case DateTimePickerFormat.Long: return base.Value.ToLongDateString();
					case DateTimePickerFormat.Time: return base.Value.ToLongTimeString();
					case DateTimePickerFormat.Custom: return string.IsNullOrEmpty( this.CustomFormat ) ? base.Value.ToString() : base.Value.ToString( this.CustomFormat );
					default: return base.Value.ToShortDateString();
				}
			}
			set { base.Text = value; }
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

		private CalendarComboMonthPopup monthPopup;

		/// <summary>Gets the drop-down part, holding the month calendar.</summary>
		public CalendarComboMonthPopup MonthPopupControl
		{
			get
			{
				if ( this.monthPopup == null )
					this.monthPopup = new CalendarComboMonthPopup();
				return this.monthPopup;
			}
		}

		/// <summary>Gets the month calendar of the drop-down.</summary>
		public Control MonthCalendarControl
		{
			get { return this.MonthPopupControl.MonthViewMulti; }
		}

		/// <summary>Gets or sets the number of months across and down the drop-down shows.</summary>
		public Size MonthDimensions
		{
			get { return this.MonthPopupControl.MonthViewMulti.MonthDimensions; }
			set { this.MonthPopupControl.MonthViewMulti.MonthDimensions = value; }
		}

		/// <summary>Gets or sets whether the drop-down shows the year scroll buttons.</summary>
		public DefaultableBoolean YearScrollButtonsVisible
		{
			get { return this.MonthPopupControl.MonthViewMulti.YearScrollButtonsVisible; }
			set { this.MonthPopupControl.MonthViewMulti.YearScrollButtonsVisible = value; }
		}

		/// <summary>Gets a value indicating whether the drop-down is open.</summary>
		public bool DroppedDown { get; private set; }

		/// <summary>Notes that the drop-down opened.</summary>
		protected override void OnDropDown( EventArgs e )
		{
			this.DroppedDown = true;
			base.OnDropDown( e );
		}

		/// <summary>Raised after the drop-down month calendar closes.</summary>
		public event EventHandler AfterCloseUp;

		/// <summary>Gets or sets the first month the drop-down shows.</summary>
		public Month FirstMonth { get; set; }

		/// <summary>Raises <see cref="AfterCloseUp"/> when the drop-down closes.</summary>
		protected override void OnCloseUp( EventArgs e )
		{
			this.DroppedDown = false;
			base.OnCloseUp( e );
			this.OnAfterCloseUp( e );
		}

		/// <summary>Raises <see cref="AfterCloseUp"/>.</summary>
		protected virtual void OnAfterCloseUp( EventArgs e )
		{
			if ( this.AfterCloseUp != null )
				this.AfterCloseUp( this, e );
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
