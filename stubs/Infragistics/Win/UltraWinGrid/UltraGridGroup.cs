// Stand-in for the missing rest of the control library: a group of columns under one group header.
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
	/// A group of columns under one group header.
	/// </summary>
	public partial class UltraGridGroup : KeyedSubObjectBase, Infragistics.Win.Layout.ILayoutGroup
	{
		private UltraGridBand band;

		/// <summary>The band of the group.</summary>
		public UltraGridBand Band { get { return this.band; } }
	}
}
