// Stand-in for the missing rest of the control library: members of MultiCellOperationErrorInfo that its callers use (generated scaffold, defaults only).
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
	/// Members of MultiCellOperationErrorInfo that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class MultiCellOperationErrorInfo
	{
		/// <summary>Action (kept as set).</summary>
		internal ErrorAction Action { get; set; }

		/// <summary>CanContinueWithRemainingCells (kept as set).</summary>
		internal bool CanContinueWithRemainingCells { get; set; }

		/// <summary>What to do after an error in a multi-cell operation.</summary>
		public enum ErrorAction
		{
			/// <summary>Go on with the remaining cells.</summary>
			Continue,
			/// <summary>Stop, keeping the cells done so far.</summary>
			Stop,
			/// <summary>Stop and undo the cells done so far.</summary>
			Revert,
			/// <summary>Skip this cell.</summary>
			ClearCellAndContinue,
		}

		/// <summary>GetErrorMsgBoxTitle.</summary>
		internal string GetErrorMsgBoxTitle(  )
		{
			return "Error";
		}
	}
}
