// Stand-in for the missing rest of the control library: the filter conditions of a column filter.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The filter conditions of a column filter, in the order added.
	/// </summary>
	public class FilterConditionsCollection : IEnumerable<FilterCondition>
	{
		private readonly List<FilterCondition> items = new List<FilterCondition>();

		/// <summary>The number of conditions.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The condition at the position.</summary>
		public FilterCondition this[int index] { get { return this.items[index]; } }

		/// <summary>Adds a condition of the operator and operand.</summary>
		public FilterCondition Add( FilterComparisionOperator comparisionOperator, object compareValue )
		{
			return this.Add( new FilterCondition( comparisionOperator, compareValue ) );
		}

		/// <summary>Adds the condition.</summary>
		public FilterCondition Add( FilterCondition condition )
		{
			this.items.Add( condition );
			return condition;
		}

		/// <summary>Removes all conditions.</summary>
		public void Clear()
		{
			this.items.Clear();
		}

		/// <summary>Enumerates the conditions.</summary>
		public IEnumerator<FilterCondition> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
