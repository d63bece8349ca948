using System.Drawing;
namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	#region LocationToolTipDisplayingEventArgs
	/// <summary>
	/// Provides data for the <see cref="UltraNavigationBar.LocationToolTipDisplaying"/> event.
	/// </summary>
	public class LocationToolTipDisplayingEventArgs : ToolTipDisplayingEventArgs
	{	
		#region Data Members

		private UltraNavigationBarLocation location;
		private LocationElementKind elementKind;
		/// <summary>
		/// Lets handlers tell a tooltip for truncated text apart from one shown over text that is
		/// already fully visible.
		/// </summary>
		private bool isTextFullyVisible = true;

		#endregion // Data Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="LocationToolTipDisplayingEventArgs"/> class.
		/// </summary>
		/// <param name="toolTipText">The toolTip text about to be displayed for the specified item.</param>
		/// <param name="screenLocation">The screen location where the top-left corner of tooltip is about to be displayed.</param>
		/// <param name="location">The location associated with the item interacted with by the user.</param>
		/// <param name="elementKind">The element interacted with by the user.</param>
		/// <param name="isTextFullyVisible">Specifies whether the text of the element is fully visible.</param>
		public LocationToolTipDisplayingEventArgs( string toolTipText, Point screenLocation, UltraNavigationBarLocation location, LocationElementKind elementKind, bool isTextFullyVisible ) : base( toolTipText, screenLocation )
		{
			this.location = location;
			this.elementKind = elementKind;
			this.isTextFullyVisible = isTextFullyVisible;
		}
		
		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Gets the location interacted with by the user.
		/// </summary>
		public UltraNavigationBarLocation Location
		{
			get
			{
				return this.location;
			}			
		}

		/// <summary>
		/// Gets the element of the <see cref="UltraNavigationBarLocation"/> that could have a tooltip and that the user has interacted with.
		/// </summary>
		public LocationElementKind ElementKind
		{
			get
			{
				return this.elementKind;
			}
		}

		/// <summary>
		/// Gets whether the element's text is fully visible.
		/// </summary>
		public bool IsTextFullyVisible
		{
			get
			{
				return this.isTextFullyVisible;
			}
		}
				
		/// <summary>
		/// Gets or sets the text to be displayed in the tooltip.
		/// </summary>
		public override string ToolTipText
		{
			// Overridden with no change in behaviour, so null still reads back as an empty string
			// through the base getter.
			get 
			{
				return base.ToolTipText;
			}
			set 
			{		
				base.ToolTipText = value;
			}
		}
								
		#endregion // Properties
	}
	#endregion // LocationToolTipDisplayingEventArgs
}
