// Stand-in for the missing rest of the control library: a boolean that may defer to a default.
namespace Infragistics.Win
{
	/// <summary>a boolean that may defer to a default.</summary>
	public enum DefaultableBoolean
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>True.</summary>
		True,
		/// <summary>False.</summary>
		False,
	}
}
