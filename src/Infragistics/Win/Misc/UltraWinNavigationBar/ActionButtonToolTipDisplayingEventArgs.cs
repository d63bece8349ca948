using System.Drawing;
namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	#region ActionButtonToolTipDisplayingEventArgs
	/// <summary>
	/// Provides data for the <see cref="UltraNavigationBar.ActionButtonToolTipDisplaying"/> event.
	/// </summary>
	public class ActionButtonToolTipDisplayingEventArgs : ToolTipDisplayingEventArgs
	{	
		#region Data Members

		/// <summary>
		/// The button whose tooltip is about to show; it is stored as given and is read-only for
		/// handlers.
		/// </summary>
		private UltraNavigationBarActionButton actionButton;

		#endregion // Data Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ActionButtonToolTipDisplayingEventArgs"/> class.
		/// </summary>
		/// <param name="toolTipText">The tooltip text about to be displayed.</param>
		/// <param name="screenLocation">The screen location where the top-left corner of the tooltip is about to be displayed.</param>
		/// <param name="actionButton">The action button about to display a tooltip.</param>
		public ActionButtonToolTipDisplayingEventArgs( string toolTipText, Point screenLocation, UltraNavigationBarActionButton actionButton ) : base( toolTipText, screenLocation )
		{
			this.actionButton = actionButton;
		}
		
		#endregion // Constructor
			

		#region Properties

		/// <summary>
		/// Gets the action button associated with the displayed tooltip.
		/// </summary>
		public UltraNavigationBarActionButton ActionButton
		{
			get
			{
				return this.actionButton;
			}
		}

		/// <summary>
		/// Gets or sets the text of the tool tip about to be displayed.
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
	#endregion // ActionButtonToolTipDisplayingEventArgs
}
