// Stand-in for the missing rest of the control library: the type converter of the bands collection.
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
	/// The type converter of the bands collection.
	/// </summary>
	public class BandsCollectionConverter : TypeConverter
	{
	}
}
