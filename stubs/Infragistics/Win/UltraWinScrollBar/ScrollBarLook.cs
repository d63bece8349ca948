// Stand-in for the missing rest of the control library: the look of a scroll bar: its view style and appearances.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>
	/// The look of a scroll bar: its view style and appearances.
	/// </summary>
	public class ScrollBarLook : Infragistics.Shared.SubObjectBase
	{
		private ScrollBarViewStyle viewStyle;

		/// <summary>The appearances the scroll bar's appearance settings are taken from.</summary>
		internal Infragistics.Win.AppearancesCollection Appearances { get; private set; }

		/// <summary>Creates the look.</summary>
		public ScrollBarLook() { }

		/// <summary>Creates the look with the appearances its settings are taken from.</summary>
		public ScrollBarLook( Infragistics.Win.AppearancesCollection appearances )
		{
			this.Appearances = appearances;
		}

		/// <summary>Gives the look the appearances its settings are taken from.</summary>
		public void InitializeAppearances( Infragistics.Win.AppearancesCollection appearances )
		{
			this.Appearances = appearances;
		}

		/// <summary>A copy of the look.</summary>
		public ScrollBarLook Clone()
		{
			ScrollBarLook copy = new ScrollBarLook();
			copy.viewStyle = this.viewStyle;
			copy.Appearances = this.Appearances;
			return copy;
		}

		/// <summary>The view style of the scroll bar.</summary>
		public ScrollBarViewStyle ViewStyle { get { return this.viewStyle; } set { this.viewStyle = value; } }
	}
}
