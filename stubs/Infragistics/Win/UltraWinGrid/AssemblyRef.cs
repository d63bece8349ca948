// Stand-in for the missing rest of the control library: the grid assembly's name facts.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The grid assembly's name facts: the prefixes the library's assembly names start with.</summary>
	internal static class AssemblyRef
	{
		/// <summary>The prefixes of the library's assembly names (a layout file names types of these assemblies).</summary>
		internal static readonly string[] AllowedAssemblyPrefixes = { "Infragistics", "Infragistics2", "Infragistics4" };
	}
}
