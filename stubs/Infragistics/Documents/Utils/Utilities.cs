// Stand-in for the missing rest of the control library: helpers of the document engine.
namespace Infragistics.Documents.Utils
{
	/// <summary>
	/// Helpers of the document engine.
	/// </summary>
	internal static class Utilities
	{
		/// <summary>Whether the engine may assert permissions; it runs in full trust and asserts nothing.</summary>
		public static bool CanAssert { get { return false; } }
	}
}
