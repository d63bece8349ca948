// Stand-in for the missing rest of the control library: base of the typed enumerators over the library's collections.
using System;
using System.Collections;

namespace Infragistics.Shared
{
	/// <summary>Base of the typed enumerators over the library's collections; it walks a snapshot of the collection.</summary>
	public abstract class DisposableObjectEnumeratorBase : IEnumerator, IDisposable
	{
		private object[] items;
		private int index = -1;

		/// <summary>Creates an enumerator over the collection.</summary>
		protected DisposableObjectEnumeratorBase( IEnumerable collection )
		{
			// A library collection is walked through its own (virtual) enumerator, not through
			// IEnumerable: a collection may implement IEnumerable with this very kind of enumerator.
			DisposableObjectCollectionBase libraryCollection = collection as DisposableObjectCollectionBase;
			ArrayList list = new ArrayList();
			if ( libraryCollection != null )
			{
				IEnumerator e = libraryCollection.GetEnumerator();
				while ( e.MoveNext() )
					list.Add( e.Current );
			}
			else if ( collection != null )
				foreach ( object item in collection )
					list.Add( item );
			this.items = list.ToArray();
		}

		/// <summary>The current item.</summary>
		public object Current
		{
			get
			{
				if ( this.index < 0 || this.index >= this.items.Length )
					throw new InvalidOperationException();
				return this.items[ this.index ];
			}
		}

		/// <summary>Moves to the next item.</summary>
		public bool MoveNext()
		{
			if ( this.index < this.items.Length )
				this.index++;
			return this.index < this.items.Length;
		}

		/// <summary>Moves before the first item.</summary>
		public void Reset()
		{
			this.index = -1;
		}

		/// <summary>Releases the snapshot.</summary>
		public void Dispose()
		{
			this.items = new object[ 0 ];
		}
	}
}
