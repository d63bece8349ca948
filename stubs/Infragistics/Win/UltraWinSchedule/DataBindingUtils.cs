// Stand-in for the missing rest of the control library: helpers of the data source bindings.
using System.Data;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Helpers of the data source bindings.</summary>
	internal static class DataBindingUtils
	{
		/// <summary>The object that identifies a row (the DataRow behind a DataRowView).</summary>
		internal static object GetObjectForComparison( object item )
		{
			DataRowView view = item as DataRowView;
			return view != null ? view.Row : item;
		}
	}
}
