// Stand-in for the missing rest of the control library: the settings of an editor's drop-down list with check boxes.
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
	/// The settings of an editor's drop-down list with check boxes.
	/// </summary>
	public class EditorCheckedListSettings : Infragistics.Shared.SubObjectBase
	{
		/// <summary>Creates the settings.</summary>
		public EditorCheckedListSettings() { }

		/// <summary>Creates the settings from serialized data.</summary>
		protected EditorCheckedListSettings( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context ) { }
	}
}
