// Stand-in for the missing rest of the control library: an index entry.
using System.Collections.Generic;
using Infragistics.Documents.Report.Targets;

namespace Infragistics.Documents.Report.Index
{
	/// <summary>An index entry: caption, last caption part, level and the places listed.</summary>
	internal class Entry
	{
		private List<ReportTarget> targets = new List<ReportTarget>();

		/// <summary>Creates the entry.</summary>
		public Entry( string caption, string path, int level )
		{
			this.Caption = caption;
			this.Path = path;
			this.Level = level;
		}

		/// <summary>Full caption.</summary>
		public string Caption { get; private set; }
		/// <summary>Last part of the caption.</summary>
		public string Path { get; private set; }
		/// <summary>Level, 1 for the top.</summary>
		public int Level { get; private set; }
		/// <summary>The places listed.</summary>
		public List<ReportTarget> Targets { get { return this.targets; } }
	}
}
