// Stand-in for the missing rest of the control library: the data of the calc manager's formula error event (text, icon and value to show).
using System;
using System.Drawing;
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinCalcManager
{
	/// <summary>Data of a formula error: the reference, the error, and the text, icon and value a handler may change.</summary>
	public class FormulaCalculationErrorEventArgs : EventArgs
	{
		private IUltraCalcReference context;
		private UltraCalcErrorValue errorInfo;

		/// <summary>Creates the data; the display text starts as the error's message.</summary>
		public FormulaCalculationErrorEventArgs(IUltraCalcReference context, object errorValue, UltraCalcErrorValue errorInfo, Icon errorDisplayIcon)
		{
			this.context = context;
			this.errorInfo = errorInfo;
			this.ErrorValue = errorValue;
			this.ErrorDisplayIcon = errorDisplayIcon;
			this.ErrorDisplayText = errorInfo != null ? errorInfo.Message : null;
		}

		/// <summary>The reference whose formula failed.</summary>
		public IUltraCalcReference Context { get { return this.context; } }

		/// <summary>The error.</summary>
		public UltraCalcErrorValue ErrorInfo { get { return this.errorInfo; } }

		/// <summary>The value to store in place of the result.</summary>
		public object ErrorValue { get; set; }

		/// <summary>The text to show for the error.</summary>
		public string ErrorDisplayText { get; set; }

		/// <summary>The icon to show for the error.</summary>
		public Icon ErrorDisplayIcon { get; set; }
	}
}
