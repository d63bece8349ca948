// Stand-in for the missing rest of the control library: a set of columns of tree nodes.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>A set of columns shown for nodes.</summary>
	public class UltraTreeColumnSet : KeyedSubObjectBase
	{
		/// <summary>Creates a column set with a key.</summary>
		public UltraTreeColumnSet(string key) : base(key) { }

		/// <summary>Whether the set came from before initialization.</summary>
		public bool Inherited { get; set; }
	}
}
