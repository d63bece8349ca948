// Stand-in for the missing rest of the control library: the merged cells of a column in a rows collection.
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
	/// The merged cells of a column in a rows collection.
	/// </summary>
	internal partial class MergedCellCollection
	{
	}
}
