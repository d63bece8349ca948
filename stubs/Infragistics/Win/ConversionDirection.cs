// Stand-in for the missing rest of the control library: direction of a value conversion between an editor and its owner.
namespace Infragistics.Win
{
	/// <summary>direction of a value conversion between an editor and its owner.</summary>
	public enum ConversionDirection
	{
		/// <summary>EditorToOwner.</summary>
		EditorToOwner,
		/// <summary>OwnerToEditor.</summary>
		OwnerToEditor,
		/// <summary>EditorToDisplay.</summary>
		EditorToDisplay,
		/// <summary>DisplayToEditor.</summary>
		DisplayToEditor,
	}
}
