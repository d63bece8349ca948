using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	#region ToolTipDisplayingEventArgs
	/// <summary>
	/// Provides data for the <see cref="UltraNavigationBar.ToolTipDisplaying"/> event.
	/// </summary>
	public class ToolTipDisplayingEventArgs : CancelEventArgs
	{	
		#region Data Members

		private string toolTipText = string.Empty;
		/// <summary>
		/// A default of Point.Empty is replaced by the constructor value.
		/// </summary>
		private Point screenLocation = Point.Empty;
			
		#endregion // Data Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolTipDisplayingEventArgs"/> class.
		/// </summary>
		/// <param name="toolTipText">The text of the tooltip about to be displayed.</param>
		/// <param name="screenLocation">The screen location where the top-left corner of the tooltip is about to be displayed.</param>
		public ToolTipDisplayingEventArgs( string toolTipText, Point screenLocation )
		{
			this.toolTipText = toolTipText;
			this.screenLocation = screenLocation;
		}
		
		#endregion // Constructor

		
		#region Properties

		/// <summary>
		/// Gets or sets the text of the tool tip about to be displayed.
		/// </summary>
		public virtual string ToolTipText
		{
			get 
			{
				// A null text set by a handler or the constructor reads back as an empty string,
				// so callers never have to check for null.
				if (this.toolTipText == null)
					return String.Empty;

				return this.toolTipText;
			}
			set 
			{		
				this.toolTipText = value;
			}
		}

		/// <summary>
		/// Gets or sets the screen location where the top-left corner of the tooltip is about to be displayed.
		/// </summary>
		public Point ScreenLocation
		{
			get
			{
				return this.screenLocation;
			}
			set
			{
				this.screenLocation = value;
			}
		}
									
		#endregion // Properties
	}
	#endregion // ToolTipDisplayingEventArgs
}
