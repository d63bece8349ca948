// Stand-in for the missing rest of the control library: the index of a report.
using System.Collections.Generic;
using Infragistics.Documents.Report.Targets;

namespace Infragistics.Documents.Report.Index
{
	/// <summary>The index: its levels and the markers and entries built from the targets.</summary>
	internal class Index
	{
		private IndexLevelCollection levels = new IndexLevelCollection();
		private List<object> items = new List<object>();

		/// <summary>The levels listed.</summary>
		public IndexLevelCollection Levels { get { return this.levels; } }

		/// <summary>Markers and entries built, in order.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>Adds a letter marker.</summary>
		public void AddMarker( char prefix )
		{
			this.items.Add( prefix );
		}

		/// <summary>Adds an entry.</summary>
		public void AddItem( IndexLevel level, string caption, List<ReportTarget> targets )
		{
			this.items.Add( new KeyValuePair<string, List<ReportTarget>>( caption, targets ) );
		}

		/// <summary>Leaves one copy of each target in each entry.</summary>
		public void RemoveDuplicateTargets()
		{
			foreach ( object item in this.items )
			{
				if ( item is KeyValuePair<string, List<ReportTarget>> )
				{
					List<ReportTarget> targets = ( (KeyValuePair<string, List<ReportTarget>>)item ).Value;
					List<ReportTarget> unique = new List<ReportTarget>();
					foreach ( ReportTarget t in targets )
					{
						if ( !unique.Contains( t ) )
							unique.Add( t );
					}
					targets.Clear();
					targets.AddRange( unique );
				}
			}
		}

		/// <summary>Drops the markers and entries built.</summary>
		public void Reset()
		{
			this.items.Clear();
		}
	}
}
