// Stand-in for the missing rest of the control library: how dates are written to a data source.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How dates are written to a data source.</summary>
	public enum DateSerializationMode
	{
		/// <summary>As local time.</summary>
		SerializeDatesAsLocalTime,
		/// <summary>As universal time.</summary>
		SerializeDatesAsUniversalTime,
	}
}
