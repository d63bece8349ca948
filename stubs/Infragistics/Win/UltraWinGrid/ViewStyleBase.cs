// Stand-in for the missing rest of the control library: the base of the grid's view styles: how rows are laid out in scroll regions.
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
	/// The base of the grid's view styles: how rows are laid out in scroll regions.
	/// </summary>
	internal abstract partial class ViewStyleBase
	{
	}
}
