// Stand-in for the missing rest of the control library: base of the library's collections that are disposable sub-objects.
using System;
using System.Collections;

namespace Infragistics.Shared
{
	/// <summary>Base of the library's collections that are disposable sub-objects.</summary>
	[Serializable]
	public abstract class DisposableObjectCollectionBase : SubObjectBase
	{
		/// <summary>Copies the items to the array, starting at the index.</summary>
		public abstract void CopyTo( Array array, int index );
	}
}
