// Stand-in for the missing rest of the control library: the key mappings of a grid.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The key mappings of a grid; it starts with none, and callers add their own.</summary>
	public class GridKeyActionMappings : KeyActionMappingsBase
	{
		/// <summary>Creates the collection.</summary>
		public GridKeyActionMappings() : base( 10 )
		{
		}

		/// <summary>Loads the default mappings (the stand-in has none).</summary>
		public override void LoadDefaultMappings()
		{
		}
	}
}
