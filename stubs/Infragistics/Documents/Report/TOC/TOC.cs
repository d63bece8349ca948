// Stand-in for the missing rest of the control library: the table of contents of a report.
using System.Collections.Generic;
using Infragistics.Documents.Report.Headings;

namespace Infragistics.Documents.Report.TOC
{
	/// <summary>The table of contents: its levels and the entries built from the headings.</summary>
	internal class TOC
	{
		private TOCLevelCollection levels = new TOCLevelCollection();
		private List<KeyValuePair<TOCLevel, IHeadingText>> items = new List<KeyValuePair<TOCLevel, IHeadingText>>();

		/// <summary>The levels listed.</summary>
		public TOCLevelCollection Levels { get { return this.levels; } }

		/// <summary>The entries built.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>Adds an entry for the heading.</summary>
		public void AddItem( TOCLevel level, IHeadingText text )
		{
			this.items.Add( new KeyValuePair<TOCLevel, IHeadingText>( level, text ) );
		}

		/// <summary>Drops the entries built.</summary>
		public void Reset()
		{
			this.items.Clear();
		}
	}
}
