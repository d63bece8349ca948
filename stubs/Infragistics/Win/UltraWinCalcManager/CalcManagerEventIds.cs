// Stand-in for the missing rest of the control library: ids of the calc manager events fired through FireEvent.
namespace Infragistics.Win.UltraWinCalcManager
{
	/// <summary>Ids of the calc manager events fired through FireEvent.</summary>
	public enum CalcManagerEventIds
	{
		/// <summary>A control's property value is turned into a calc value.</summary>
		ParseValue,

		/// <summary>A calc result is turned into a control's property value.</summary>
		FormatValue
	}
}
