// Stand-in for the missing rest of the control library: the key of a font face by name and style.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// Identifies a font face (name and style, no size).
	/// </summary>
	public struct ShortFontHashKey
	{
		/// <summary>Font name.</summary>
		public string Name;
		/// <summary>Bold.</summary>
		public bool Bold;
		/// <summary>Italic.</summary>
		public bool Italic;
	}
}
