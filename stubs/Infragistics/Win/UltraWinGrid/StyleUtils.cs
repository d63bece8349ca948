// Stand-in for the missing rest of the control library: the application-style roles of the grid's parts.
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
	/// The application-style roles of the grid's parts.
	/// </summary>
	internal static partial class StyleUtils
	{
		/// <summary>The grid's parts that an application style can target.</summary>
		internal enum Role
		{
			/// <summary>Cell.</summary>
			Cell,
			/// <summary>Row.</summary>
			Row,
			/// <summary>CardCaption.</summary>
			CardCaption,
			/// <summary>CardLabelArea.</summary>
			CardLabelArea,
			/// <summary>PageHeader.</summary>
			PageHeader,
			/// <summary>PageFooter.</summary>
			PageFooter,
		}
	}
}
