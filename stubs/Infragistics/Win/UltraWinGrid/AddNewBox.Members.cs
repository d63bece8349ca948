// Stand-in for the missing rest of the control library: members of AddNewBox that its callers use (generated scaffold, defaults only).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Members of AddNewBox that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class AddNewBox
	{
		/// <summary>The size of the add-new box's prompt text.</summary>
		internal Size PromptSize { get { return new Size( 120, Control.DefaultFont.Height + 4 ); } }

		/// <summary>Copies the settings of another add-new box.</summary>
		internal void InitializeFrom( AddNewBox source, PropertyCategories categories )
		{
			if ( source == null )
				return;
			this.Hidden = source.Hidden;
			this.Style = source.Style;
			this.BorderStyle = source.BorderStyle;
			this.ButtonHeight = source.ButtonHeight;
		}

		/// <summary>BorderStyle (kept as set).</summary>
		internal Infragistics.Win.UIElementBorderStyle BorderStyle { get; set; }

		/// <summary>ButtonHeight (kept as set).</summary>
		internal int ButtonHeight { get; set; }

		/// <summary>GetButtonStyleResolved.</summary>
		internal Infragistics.Win.UIElementButtonStyle GetButtonStyleResolved( object a0 = null )
		{
			return default( Infragistics.Win.UIElementButtonStyle );
		}

		/// <summary>Style (kept as set).</summary>
		internal AddNewBoxStyle Style { get; set; }
	}
}
