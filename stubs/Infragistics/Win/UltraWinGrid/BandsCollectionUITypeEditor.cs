// Stand-in for the missing rest of the control library: the design-time editor of the bands collection.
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
	/// The design-time editor of the bands collection.
	/// </summary>
	public class BandsCollectionUITypeEditor : System.Drawing.Design.UITypeEditor
	{
	}
}
