// Stand-in for the missing rest of the control library: alpha blending modes.
namespace Infragistics.Win
{
	/// <summary>alpha blending modes.</summary>
	public enum AlphaBlendMode
	{
		/// <summary>Optimized.</summary>
		Optimized,
		/// <summary>Disabled.</summary>
		Disabled,
		/// <summary>LimitMaxAlpha.</summary>
		LimitMaxAlpha,
	}
}
