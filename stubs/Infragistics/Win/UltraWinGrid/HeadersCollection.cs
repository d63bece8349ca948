// Stand-in for the missing rest of the control library: an ordered list of headers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// An ordered list of headers.
	/// </summary>
	public partial class HeadersCollection : IEnumerable<HeaderBase>
	{
		private readonly List<HeaderBase> items = new List<HeaderBase>();

		/// <summary>The number of headers.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The header at the index.</summary>
		public HeaderBase this[int index] { get { return this.items[index]; } }

		/// <summary>Adds the header.</summary>
		internal int InternalAdd( HeaderBase item ) { this.items.Add( item ); return this.items.Count - 1; }

		/// <summary>Removes all headers.</summary>
		internal void InternalClear() { this.items.Clear(); }

		/// <summary>The index of the header, or -1.</summary>
		public int IndexOf( HeaderBase item ) { return this.items.IndexOf( item ); }

		/// <summary>Whether the header is in the collection.</summary>
		public bool Contains( HeaderBase item ) { return this.items.Contains( item ); }

		/// <summary>Enumerates the headers.</summary>
		public IEnumerator<HeaderBase> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }

		/// <summary>The accessible object of a band's headers.</summary>
		public class HeadersAccessibleObject : AccessibleObject
		{
			private readonly HeadersCollection headers;
			private readonly Dictionary<HeaderBase, AccessibleObject> children = new Dictionary<HeaderBase, AccessibleObject>();

			/// <summary>Creates the object of the headers.</summary>
			public HeadersAccessibleObject( HeadersCollection headers )
			{
				this.headers = headers;
			}

			/// <summary>The headers.</summary>
			internal HeadersCollection Headers { get { return this.headers; } }

			/// <summary>The accessible object of the header, made once.</summary>
			internal AccessibleObject GetAccessibleObjectFor( HeaderBase header )
			{
				if ( header == null )
					return null;
				AccessibleObject obj;
				if ( !this.children.TryGetValue( header, out obj ) )
				{
					obj = new HeaderBase.HeaderAccessibleObjectBase( header, this );
					this.children[header] = obj;
				}
				return obj;
			}
		}
	}
}
