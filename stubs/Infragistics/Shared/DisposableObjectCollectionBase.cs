// Stand-in for the missing rest of the control library: base of the library's collections that are disposable sub-objects.
using System;
using System.Collections;

namespace Infragistics.Shared
{
	/// <summary>Base of the library's collections that are disposable sub-objects.</summary>
	[Serializable]
	public abstract class DisposableObjectCollectionBase : SubObjectBase, IEnumerable
	{
		/// <summary>Copies the items to the array, starting at the index.</summary>
		public abstract void CopyTo( Array array, int index );

		/// <summary>The number of items.</summary>
		public abstract int Count { get; }

		/// <summary>Enumerates the items.</summary>
		public abstract IEnumerator GetEnumerator();
	}
}
