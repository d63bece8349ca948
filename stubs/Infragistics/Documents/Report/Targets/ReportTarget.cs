// Stand-in for the missing rest of the control library: an index target of a report.
namespace Infragistics.Documents.Report.Targets
{
	/// <summary>A place in a report that the index lists under its caption.</summary>
	internal class ReportTarget
	{
		/// <summary>Creates the target.</summary>
		public ReportTarget( string caption )
		{
			this.Caption = caption;
		}

		/// <summary>Index caption; colons separate levels ("Fruit:Apple").</summary>
		public string Caption { get; private set; }
	}
}
