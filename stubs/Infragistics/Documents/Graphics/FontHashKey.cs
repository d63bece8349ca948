// Stand-in for the missing rest of the control library: the key of a font by name, size and style.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// Identifies a font by name, size and style.
	/// </summary>
	public struct FontHashKey
	{
		/// <summary>Font name.</summary>
		public string Name;
		/// <summary>Font size.</summary>
		public float Size;
		/// <summary>Bold.</summary>
		public bool Bold;
		/// <summary>Italic.</summary>
		public bool Italic;
	}
}
