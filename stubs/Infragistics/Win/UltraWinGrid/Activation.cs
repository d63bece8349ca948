// Stand-in for the missing rest of the control library: grid enumeration Activation (how a cell or row takes activation and editing).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>how a cell or row takes activation and editing</summary>
	public enum Activation
	{
		/// <summary>AllowEdit.</summary>
		AllowEdit,
		/// <summary>ActivateOnly.</summary>
		ActivateOnly,
		/// <summary>NoEdit.</summary>
		NoEdit,
		/// <summary>Disabled.</summary>
		Disabled,
		/// <summary>ActivateNoEdit.</summary>
		ActivateNoEdit,
	}
}
