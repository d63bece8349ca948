// Stand-in for the missing rest of the control library: the base of the calendar look's per-date objects (day, week, month, year looks), holding their appearances.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The base of a calendar look's per-date object: it keeps the appearances set for that date.</summary>
	public abstract class CalendarLookObject : SubObjectBase
	{
		private Appearance appearance, headerAppearance, dayAppearance;

		/// <summary>The appearance.</summary>
		public Appearance Appearance { get { return this.appearance ?? (this.appearance = new Appearance()); } }

		/// <summary>Whether the appearance was created.</summary>
		public bool HasAppearance { get { return this.appearance != null; } }

		/// <summary>The header appearance.</summary>
		public Appearance HeaderAppearance { get { return this.headerAppearance ?? (this.headerAppearance = new Appearance()); } }

		/// <summary>Whether the header appearance was created.</summary>
		public bool HasHeaderAppearance { get { return this.headerAppearance != null; } }

		/// <summary>The appearance of the days within.</summary>
		public Appearance DayAppearance { get { return this.dayAppearance ?? (this.dayAppearance = new Appearance()); } }

		/// <summary>Whether the day appearance was created.</summary>
		public bool HasDayAppearance { get { return this.dayAppearance != null; } }
	}
}
