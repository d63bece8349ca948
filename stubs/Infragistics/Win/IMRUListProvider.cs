// Stand-in for the missing rest of the control library: the provider of a value list's recently used items.
using System.Collections;

namespace Infragistics.Win
{
	/// <summary>The provider of the recently used items a value list shows first.</summary>
	public interface IMRUListProvider
	{
		/// <summary>The recently used items (null when none).</summary>
		IList MRUList { get; }
	}
}
