// Stand-in for the missing rest of the control library: the base of the text pieces of a timeline appointment (its times and location); each answers the hit test area it stands for.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>The base of the text pieces of a timeline appointment (its times and location); each answers the hit test area it stands for.</summary>
	public abstract class AppointmentTextUIElementBase : TextUIElement
	{
		private AppointmentHitTestArea hitTestArea;

		/// <summary>Creates a text piece of an appointment element.</summary>
		protected AppointmentTextUIElementBase( UIElement parent, string text, AppointmentHitTestArea hitTestArea ) : base( parent, text )
		{
			this.hitTestArea = hitTestArea;
		}

		/// <summary>Sets the text and area again when the element is reused.</summary>
		internal void Initialize( string text, AppointmentHitTestArea hitTestArea )
		{
			this.Text = text;
			this.hitTestArea = hitTestArea;
		}

		/// <summary>The part of the appointment the text stands for.</summary>
		public AppointmentHitTestArea HitTestArea { get { return this.hitTestArea; } }

		/// <summary>Whether the whole text fits in the element.</summary>
		public bool IsTextFullyVisible { get { return ActivityTextUIElementBase.TextFits( this, this.Text ); } }

		/// <summary>Answers the hit test area; other requests go to the parents.</summary>
		public override object GetContext( Type type, bool checkParentElementContexts )
		{
			if ( type == typeof( AppointmentHitTestArea ) )
				return this.hitTestArea;
			return base.GetContext( type, checkParentElementContexts );
		}
	}
}
