// Stand-in for the missing rest of the control library: a control that supports validators.
namespace Infragistics.Win
{
	/// <summary>A control that supports validators.</summary>
	public interface IValidatorClient
	{
		/// <summary>True if validators are supported.</summary>
		bool IsValidatorSupported { get; }
	}
}
