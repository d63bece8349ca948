using System;
using Infragistics.Shared;
namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	#region NavigationPathParseErrorEventArgs
	/// <summary>
	/// Provides data for the NavigationPathParseError event.
	/// </summary>
	public class NavigationPathParseErrorEventArgs : EventArgs
	{	
		#region Data Members

		/// <summary>
		/// Path is writable by handlers, but invalidText keeps the value given to the constructor.
		/// </summary>
		private string path	= string.Empty;
		private string invalidText = string.Empty;
		private bool displayErrorMessage = true;
		private string errorMessage = string.Empty;
		private string errorMessageCaption = string.Empty;
		/// <summary>
		/// Defaults to true, so the user stays in edit mode unless a handler sets this to false.
		/// </summary>
		private bool stayInEditMode = true;
						
		#endregion // Data Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="NavigationPathParseErrorEventArgs"/> class.
		/// </summary>
		/// <param name="path">The new navigation path the user or a programmer set.</param>
		public NavigationPathParseErrorEventArgs( string path )
		{
			this.path = path;
			// The whole path is reported as the invalid part, because nothing in this class
			// narrows it to a smaller piece.
			this.invalidText = this.path;
		}
		
		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Gets the part of the navigation path the user set that is causing the error.
		/// </summary>
		public string InvalidText
		{
			get
			{
				return this.invalidText;
			}
		}

		/// <summary>
		/// Gets the value of the navigation path the user typed or a programmer set.
		/// </summary>
		public string Path
		{
			get
			{
				return this.path;	
			}
			set
			{		
				this.path = value;
			}				
		}

		/// <summary>
		/// Specifies whether the runtime will show an error message when a parse error occurs.
		/// </summary>
		/// <remarks>
		/// Set this value to <strong>true</strong> to display an error message dialog box when a parse error occurs. 
		/// Set this value to <strong>false</strong> to prevent a parse error message dialog box from being displayed.
		/// </remarks>
		public bool DisplayErrorMessage
		{
			get
			{
				return this.displayErrorMessage;
			}
			set
			{		
				this.displayErrorMessage = value;
			}				
		}
		
		/// <summary>
		/// Gets or sets the error message that the runtime should display if <see cref="DisplayErrorMessage"/> is set to <strong>true</strong>.
		/// </summary>
		public string ErrorMessage
		{
			get
			{
				// A null or empty message falls back to the localized default, built from the
				// invalid text, so setting "" restores the default.
				if (this.errorMessage == null || this.errorMessage.Length <= 0)
					return SR.GetString( "NavigationPathParseErrorEventArgs_DefaultErrorMessage", this.invalidText );

				return this.errorMessage;
			}
			set
			{		
				this.errorMessage = value;
			}				
		}

		/// <summary>
		/// Gets or sets the title the runtime should use for the message box if <see cref="DisplayErrorMessage"/> is set to <strong>true</strong>.
		/// </summary>
		public string ErrorMessageCaption
		{
			get
			{
				// A null or empty caption falls back to the localized default caption.
				if (this.errorMessageCaption == null || this.errorMessageCaption.Length <= 0)
					return SR.GetString( "NavigationPathParseErrorEventArgs_DefaultErrorMessageCaption" );

				return this.errorMessageCaption;
			}
			set
			{		
				this.errorMessageCaption = value;
			}				
		}

		/// <summary>
		/// Specifies whether the user will stay in edit mode after the error is displayed to the user.
		/// </summary>
		/// <remarks>
		/// Set this value to <strong>true</strong> to keep the user in edit mode. Set this value to <strong>false</strong> to exit the user from edit mode and revert the navigation path text back to its previous valid value. The user must be in edit mode to 
		/// interact with the UltraNavigationBar in any other way. The <see cref="UltraNavigationBar.EnterEditMode"/> method may also be used to set the control back into edit mode.
		/// </remarks>
		public bool StayInEditMode
		{
			get
			{
				return this.stayInEditMode;
			}
			set
			{		
				this.stayInEditMode = value;
			}				
		}
									
		#endregion // Properties
	}
	#endregion // NavigationPathParseErrorEventArgs
}
