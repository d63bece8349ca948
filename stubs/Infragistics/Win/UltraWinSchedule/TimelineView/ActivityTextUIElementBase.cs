// Stand-in for the missing rest of the control library: the base of the text pieces of a timeline activity (a holiday's name or date).
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>The base of the text pieces of a timeline activity (a holiday's name or date): a text element that knows whether its text fits.</summary>
	public abstract class ActivityTextUIElementBase : TextUIElement
	{
		/// <summary>Creates a text piece of an activity element.</summary>
		protected ActivityTextUIElementBase( UIElement parent, string text ) : base( parent, text ) { }

		/// <summary>Sets the text again when the element is reused.</summary>
		public void Initialize( string text )
		{
			this.Text = text;
		}

		/// <summary>Whether the whole text fits in the element.</summary>
		public bool IsTextFullyVisible
		{
			get { return TextFits( this, this.Text ); }
		}

		/// <summary>Whether a text, in the control's font, fits in an element's rectangle.</summary>
		internal static bool TextFits( UIElement element, string text )
		{
			if ( string.IsNullOrEmpty( text ) )
				return true;
			Control control = element.Control;
			Font font = control != null ? control.Font : Control.DefaultFont;
			Size size = TextRenderer.MeasureText( text, font );
			Rectangle rect = element.Rect;
			return size.Width <= rect.Width && size.Height <= rect.Height + 2;
		}
	}
}
