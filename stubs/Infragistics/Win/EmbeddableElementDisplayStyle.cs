// Stand-in for the missing rest of the control library: display styles of embeddable elements.
namespace Infragistics.Win
{
	/// <summary>display styles of embeddable elements.</summary>
	public enum EmbeddableElementDisplayStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Standard.</summary>
		Standard,
		/// <summary>WindowsVista.</summary>
		WindowsVista,
	}
}
