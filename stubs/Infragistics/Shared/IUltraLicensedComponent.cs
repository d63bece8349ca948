// Stand-in for the missing rest of the control library: a component that holds a licence.
namespace Infragistics.Shared
{
	/// <summary>A component that holds the licence it was validated with.</summary>
	public interface IUltraLicensedComponent
	{
		/// <summary>The licence, or null.</summary>
		UltraLicense License { get; }
	}
}
