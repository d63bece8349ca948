using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;

namespace Infragistics.Win
{
	#region PropertyChangedEventArgs

	/// <summary>
	/// Event arguments for the PropertyChanged event.
	/// </summary>
	public class PropertyChangedEventArgs : EventArgs
	{
		private PropChangeInfo propChangeInfo;

		/// <summary>
		/// Creates an instance of the PropertyChangedEventArgs
		/// </summary>
		/// <param name="propChangeInfo">PropChangeInfo object containing information about the property that was changed.</param>
		public PropertyChangedEventArgs(PropChangeInfo propChangeInfo)
		{
			this.propChangeInfo = propChangeInfo;
		}

		/// <summary>
		/// PropChangeInfo object containing information about the property that was changed. If you are
		/// interested in figuring out what property changed then you will need to get the root of the
		/// property change info by using the RootPropChangeInfo property (e.g. e.ChangeInfo.RootPropChangeInfo)
		/// and then use its PropId property.
		/// </summary>
		public PropChangeInfo ChangeInfo
		{
			get { return this.propChangeInfo; }
		}
	}

	#endregion // PropertyChangedEventArgs

	#region UIElementEventArgs

	/// <summary>
	/// Event arguments used for UIElement related events.
	/// </summary>
	public class UIElementEventArgs : EventArgs
	{
		private UIElement element;

		/// <summary>
		/// Creates an instance of UIElementEventArgs class.
		/// </summary>
		/// <param name="element">Element.</param>
		public UIElementEventArgs( UIElement element )
		{
			// Null is rejected here, so Element is never null.
			if ( null == element )
				throw new ArgumentNullException( );

			this.element = element;
		}

		/// <summary>
		/// Returns UIElement in context of which the event was generated.
		/// </summary>
		public UIElement Element
		{
			get { return this.element; }
		}
	}

	#endregion // UIElementEventArgs

	#region UIElementAdjustedEventArgs

	/// <summary>
	/// Event arguments used when elements that were adjusted an delta.
	/// </summary>
	public class UIElementAdjustedEventArgs : UIElementEventArgs
	{
		private Point delta;

		/// <summary>
		/// Creates an instance of UIElementAdjustedEventArgs class.
		/// </summary>
		/// <param name="element">Element.</param>
		/// <param name="delta">Delta by which the element was adjusted.</param>
		public UIElementAdjustedEventArgs( AdjustableUIElement element, Point delta ) : base( element )
		{
			// The base constructor has already thrown on null, so this check is never reached with
			// a null element.
			if ( null == element )
				throw new ArgumentNullException( );

			this.delta = delta;
		}

		/// <summary>
		/// Returns the amount by which the element was adjusted.
		/// </summary>
		public Point Delta
		{
			get { return this.delta; }
		}
	}

	#endregion // UIElementAdjustedEventArgs
}
