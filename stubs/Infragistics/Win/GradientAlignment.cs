// Stand-in for the missing rest of the control library: what a gradient is aligned to.
namespace Infragistics.Win
{
	/// <summary>what a gradient is aligned to.</summary>
	public enum GradientAlignment
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Element.</summary>
		Element,
		/// <summary>Container.</summary>
		Container,
		/// <summary>Form.</summary>
		Form,
		/// <summary>Client.</summary>
		Client,
	}
}
