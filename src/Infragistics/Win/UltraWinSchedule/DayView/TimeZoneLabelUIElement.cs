namespace Infragistics.Win.UltraWinSchedule.DayView
{
    /// <summary>
    /// Represents a label showing a time zone, that is displayed in the upper left portion of the calendar (see <see cref="TopLeftAreaUIElement"/>).
    /// </summary>
	/// <seealso cref="TopLeftAreaUIElement"/>	
	public class TimeZoneLabelUIElement : TextUIElement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TimeZoneLabelUIElement"/> class.
		/// </summary>
		/// <param name="parent">The element's parent.</param>
		/// <param name="text">The text to display on the element.</param>
		public TimeZoneLabelUIElement( UIElement parent, string text ) : base( parent, text )
		{
		}

		/// <summary>
		/// Preinitializes an appearance structure with values from this ui element's owner element.
		/// Will not overwrite any attributes that have already been set on the appearance.
		/// This method walks up the chain of parent elements, each label element can implement this
		/// and can choose appearances that should be overridden from physically up the chain.
		/// The ui element is responsible for blocking the inheritance of specific appearance attributes.
		/// </summary>
		/// <param name="appearance">Reference to the appearance structure to be initialized with values.</param>
		/// <param name="requestedProps">Any attributes already set will not be overwritten</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// The label's appearance comes entirely from the day view's time zone label
			// appearance.
			this.DayView.ResolveTimeZoneLabelElementAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>
		/// Gets the DayView to which the element is associated.
		/// </summary>
		internal UltraDayView DayView
		{
			get
			{
				// The control is assumed to be an UltraDayView. Any other control makes this cast
				// throw.
				return (UltraDayView)this.Control;
			}
		}
	}
}
