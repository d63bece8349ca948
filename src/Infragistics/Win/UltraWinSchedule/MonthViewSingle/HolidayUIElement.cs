using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	#region HolidayUIElement

	/// <summary>
	/// <b>UI Element</b> - represents a single holiday displayed in an <see cref="UltraMonthViewSingle"/> control.
	/// </summary>
	/// <remarks>
	/// <para class="body">For more information on working with UI Elements, see <see cref="UIElement"/>.</para>
	/// </remarks>
	public class HolidayUIElement : ActivityUIElement
	{
		#region Constructor

		/// <summary>
		/// <b>Constructor</b> - initializes an instance of the class.
		/// </summary>
		/// <param name="parent">The parent element of this element.</param>
		/// <param name="holiday">The holiday associated with this element.</param>
		public HolidayUIElement(UIElement parent, Holiday holiday) : base(parent)
		{
			// The holiday is stored as the primary context, and the Holiday property reads it back
			// from there.
			this.Initialize(holiday);
		}

		#endregion //Constructor	

		#region Initialize

		/// <summary>
		/// Initialize the element with params.
		/// </summary>
        /// <param name="holiday">Holiday to associate with the element</param>
		public void Initialize(Holiday holiday)
		{
			base.PrimaryContext = holiday;
		}

		#endregion //Initialize	

		#region Properties

		#region Public Properties

		#region Holiday

		/// <summary>
		/// Returns the <see cref="Holiday"/> associated with the element.
		/// </summary>
		public Holiday Holiday
		{
			// Returns null if the primary context has been set to something other than a Holiday.
			get { return this.PrimaryContext as Holiday; }
		}

		#endregion //Holiday

		#region SelectableItem

		/// <summary>
		/// Returns a reference to the associated <see cref="ISelectableItem"/>.
		/// </summary>
		public override ISelectableItem SelectableItem
		{
			// Selection is handled by the holiday itself, so selecting the element selects the
			// holiday.
			get { return this.Holiday; }
		}

		#endregion //SelectableItem	
    
		#endregion //Public Properties
	
		#region Protected Properties

		#region ClipChildren

		/// <summary>
		/// Returns true to clip child elements to the region clipped by this element.
		/// </summary>
		protected override bool ClipChildren
		{
			// Clipping keeps the image and text inside the holiday's own bounds.
			get { return true; }
		}

		#endregion //ClipChildren	
    
		#endregion //Protected Properties	
	
		#endregion //Properties	

		#region Base Class Overrides

		#region InitAppearance

		/// <summary>
		/// Initializes the appearance for this element.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Appearance is resolved the same way it is for the child layout in
			// SingleDayHolidayUIElement.
			this.ScheduleControl.ResolveHolidayAppearance(this.Holiday, ref appearance, ref requestedProps);
		}
		#endregion //InitAppearance	
    
		#region Selected

		/// <summary>
		/// Return whether or not the activity is selected.
		/// </summary>
		protected internal override bool Selected
		{
			get
			{
				// Reads the holiday directly, so this throws when there is no holiday context.
				return this.Holiday.Selected;
			}
		}
		#endregion //Selected

		#endregion //Base Class Overrides	
	}

	#endregion //HolidayUIElement
}
