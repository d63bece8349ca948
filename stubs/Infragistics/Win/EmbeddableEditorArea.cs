// Stand-in for the missing rest of the control library: areas of an embeddable editor.
namespace Infragistics.Win
{
	/// <summary>areas of an embeddable editor.</summary>
	public enum EmbeddableEditorArea
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Text.</summary>
		Text,
		/// <summary>NullText.</summary>
		NullText,
		/// <summary>Button.</summary>
		Button,
	}
}
