// Stand-in for the missing rest of the control library: the order of index entries.
using System;
using System.Collections.Generic;

namespace Infragistics.Documents.Report.Index
{
	/// <summary>Orders index entries by caption, ignoring case.</summary>
	internal class EntryComparer : IComparer<Entry>
	{
		/// <summary>Compares the captions.</summary>
		public int Compare( Entry x, Entry y )
		{
			return string.Compare( x.Caption, y.Caption, StringComparison.CurrentCultureIgnoreCase );
		}
	}
}
