#region Using directives

using System;
using System.Collections;

using Infragistics.Shared;

using Infragistics.Win;
using Infragistics.Win.CalcEngine;

#endregion // Using directives

namespace Infragistics.Win.UltraWinCalcManager
{    
	#region RefNodeComparer

	/// <summary>
	/// Orders reference nodes by their resolved display name, ignoring case, so lists read
	/// alphabetically regardless of capitalization.
	/// </summary>
	internal class RefNodeComparer : IComparer
    {
        #region Compare

        /// <summary>
        /// Compares two ReferenceNodes.
        /// </summary>
        /// <param name="x">Object to compare to y.</param>
        /// <param name="y">Object to compare to x.</param>
        /// <returns>0 if they are equal; >0 if x is greater than y; &lt;0 if x is less than y</returns>
        public int Compare(object x, object y)
        {
            string s1 = ((ReferenceNode)x).DisplayNameResolved;
            string s2 = ((ReferenceNode)y).DisplayNameResolved;

            // Case-insensitive comparison; a null name sorts before any non-null name. Casting
            // fails if either argument is not a ReferenceNode.
            return String.Compare(s1, s2, true);
        }
        #endregion //Compare
	}

	#endregion // RefNodeComparer

	#region FunctionComparer

	/// <summary>
	/// Orders functions by name, ignoring case, so "sum" and "SUM" compare equal.
	/// </summary>
	internal class FunctionComparer : IComparer
	{
		#region Compare

		/// <summary>
		/// Compares two UltraCalcFunctions by name.
		/// </summary>
		/// <param name="x">Object to compare to y.</param>
		/// <param name="y">Object to compare to x.</param>
		/// <returns>0 if they are equal; >0 if x is greater than y; &lt;0 if x is less than y</returns>
		public int Compare(object x, object y)
		{
			string s1 = ((UltraCalcFunction)x).Name;
			string s2 = ((UltraCalcFunction)y).Name;

			return String.Compare(s1, s2, true);
		}
		#endregion //Compare
	}

	#endregion // FunctionComparer
}
