// Stand-in for the missing rest of the control library: the worksheets of a Workbook.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// The worksheets of a workbook, found by index or name.
	/// </summary>
	public class WorksheetCollection : IEnumerable
	{
		private Workbook workbook;
		private List<Worksheet> list = new List<Worksheet>();

		internal WorksheetCollection( Workbook workbook )
		{
			this.workbook = workbook;
		}

		/// <summary>Number of worksheets.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The worksheet at the index.</summary>
		public Worksheet this[int index] { get { return this.list[index]; } }

		/// <summary>The worksheet with the name, or null.</summary>
		public Worksheet this[string name]
		{
			get { return this.list.Find( delegate( Worksheet s ) { return string.Equals( s.Name, name, StringComparison.OrdinalIgnoreCase ); } ); }
		}

		/// <summary>Adds a worksheet with the name.</summary>
		public Worksheet Add( string name )
		{
			Worksheet sheet = new Worksheet( this.workbook, name );
			this.list.Add( sheet );
			return sheet;
		}

		/// <summary>Enumerates the worksheets.</summary>
		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
	}
}
