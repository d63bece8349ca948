// Stand-in for the missing rest of the control library: one filter condition of a column: an operator and an operand.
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
	/// One filter condition of a column: an operator and an operand.
	/// </summary>
	public partial class FilterCondition
	{
		private readonly FilterComparisionOperator comparisionOperator;
		private readonly object compareValue;

		/// <summary>Creates a condition that matches nothing in particular (equals null).</summary>
		public FilterCondition() : this( FilterComparisionOperator.Equals, null )
		{
		}

		/// <summary>Creates the condition of the operator and operand.</summary>
		public FilterCondition( FilterComparisionOperator comparisionOperator, object compareValue )
		{
			this.comparisionOperator = comparisionOperator;
			this.compareValue = compareValue;
		}

		/// <summary>The operator.</summary>
		public FilterComparisionOperator ComparisionOperator { get { return this.comparisionOperator; } }

		/// <summary>The operand.</summary>
		public object CompareValue { get { return this.compareValue; } }

		/// <summary>True if the value meets the condition; null, DBNull and an empty string count as the same (blank).</summary>
		public bool MeetsCriteria( object value )
		{
			bool equal = IsBlank( value ) && IsBlank( this.compareValue )
				|| ( !IsBlank( value ) && !IsBlank( this.compareValue )
					&& string.Equals( Convert.ToString( value ), Convert.ToString( this.compareValue ), StringComparison.CurrentCultureIgnoreCase ) );
			return this.comparisionOperator == FilterComparisionOperator.Equals ? equal : !equal;
		}

		private static bool IsBlank( object value )
		{
			return value == null || value is DBNull || ( value is string && ( (string)value ).Length == 0 );
		}
	}
}
