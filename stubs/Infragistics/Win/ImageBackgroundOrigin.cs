// Stand-in for the missing rest of the control library: what a background image is aligned to.
namespace Infragistics.Win
{
	/// <summary>what a background image is aligned to.</summary>
	public enum ImageBackgroundOrigin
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
