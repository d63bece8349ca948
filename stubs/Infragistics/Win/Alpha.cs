// Stand-in for the missing rest of the control library: how alpha blending applies.
namespace Infragistics.Win
{
	/// <summary>how alpha blending applies.</summary>
	public enum Alpha
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>UseAlphaLevel.</summary>
		UseAlphaLevel,
		/// <summary>Opaque.</summary>
		Opaque,
		/// <summary>Transparent.</summary>
		Transparent,
	}
}
