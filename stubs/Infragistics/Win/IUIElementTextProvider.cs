// Stand-in for the missing rest of the control library: an object that gives the text of the elements it is shown in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win
{
	/// <summary>
	/// An object that gives the text of the elements it is shown in.
	/// </summary>
	public interface IUIElementTextProvider
	{
	}
}
