#region Using directives

using System;
using Infragistics.Shared;


#endregion

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Type-safe iterator over the contents of a VariancesCollection.
	/// </summary>
	public class VariancesEnumerator : DisposableObjectEnumeratorBase
	{
		internal VariancesEnumerator( VariancesCollection variances ) : base( variances )
		{
		}
		/// <summary>
		/// Gets the current Appointment in the collection.
		/// </summary>
		public Appointment Current
		{
			// The cast assumes the underlying collection holds only Appointment items.
			get { return (Appointment)base.Current; }
		}
	}

}
