// Stand-in for the missing rest of the control library: TrueType font data of the document engine.
namespace Infragistics.Documents.TTF
{
	/// <summary>
	/// TrueType font data loaded for a report font; the stand-in keeps only the family name.
	/// </summary>
	public class Font
	{
		/// <summary>Creates font data for the family.</summary>
		public Font( string name )
		{
			this.Name = name;
		}

		/// <summary>The font family name.</summary>
		public string Name { get; private set; }
	}
}
