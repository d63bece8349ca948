// Stand-in for the missing rest of the control library: whether an image is scaled.
namespace Infragistics.Win
{
	/// <summary>Whether an image is scaled.</summary>
	public enum ScaleImage
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Never.</summary>
		Never,
		/// <summary>Always.</summary>
		Always,
		/// <summary>OnlyWhenNeeded.</summary>
		OnlyWhenNeeded,
	}
}
