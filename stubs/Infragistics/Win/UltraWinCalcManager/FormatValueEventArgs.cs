// Stand-in for the missing rest of the control library: data of the event that turns a calc result into a control's property value.
using System;
using System.Windows.Forms;
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinCalcManager
{
	/// <summary>Data of the format value event: a handler may replace the value written to the property.</summary>
	public class FormatValueEventArgs : EventArgs
	{
		private Control control;
		private Type propertyType;
		private UltraCalcValue calcValue;

		/// <summary>Creates the data.</summary>
		public FormatValueEventArgs(Control control, object value, Type propertyType, UltraCalcValue calcValue)
		{
			this.control = control;
			this.Value = value;
			this.propertyType = propertyType;
			this.calcValue = calcValue;
		}

		/// <summary>The control whose property is written.</summary>
		public Control Control { get { return this.control; } }

		/// <summary>The value to write; a handler may replace it.</summary>
		public object Value { get; set; }

		/// <summary>The type of the property.</summary>
		public Type PropertyType { get { return this.propertyType; } }

		/// <summary>The calc result.</summary>
		public UltraCalcValue CalcValue { get { return this.calcValue; } }
	}
}
