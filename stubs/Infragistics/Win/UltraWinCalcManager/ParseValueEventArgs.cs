// Stand-in for the missing rest of the control library: data of the event that turns a control's property value into a calc value.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinCalcManager
{
	/// <summary>Data of the parse value event: a handler sets Value and Handled to replace the default conversion.</summary>
	public class ParseValueEventArgs : EventArgs
	{
		private Control control;

		/// <summary>Creates the data for the control's value.</summary>
		public ParseValueEventArgs(Control control, object value)
		{
			this.control = control;
			this.Value = value;
		}

		/// <summary>The control whose property is read.</summary>
		public Control Control { get { return this.control; } }

		/// <summary>The value; a handler may replace it.</summary>
		public object Value { get; set; }

		/// <summary>True when a handler converted the value itself.</summary>
		public bool Handled { get; set; }
	}
}
