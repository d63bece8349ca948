// Stand-in for the missing rest of the control library: how a gauge property is persisted.
namespace Infragistics.Win.UltraWinGauge
{
	/// <summary>How a gauge property is persisted.</summary>
	public enum PersistenceMode
	{
		/// <summary>As an attribute.</summary>
		Attribute,
		/// <summary>As an inner property.</summary>
		InnerProperty,
		/// <summary>As the inner default property.</summary>
		InnerDefaultProperty,
		/// <summary>As encoded inner default property.</summary>
		EncodedInnerDefaultProperty,
	}
}
