// Stand-in for the missing rest of the control library: a band above whose columns the band's columns line up with.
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
	/// A band above whose columns the band's columns line up with.
	/// </summary>
	internal partial class SynchedBandAbove
	{
	}
}
