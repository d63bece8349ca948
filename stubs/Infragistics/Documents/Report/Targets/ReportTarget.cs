// Stand-in for the missing rest of the control library: an index target of a report.
namespace Infragistics.Documents.Report.Targets
{
	/// <summary>A named place in a report: its caption (for the index) and where it lies once laid out.</summary>
	internal class ReportTarget
	{
		/// <summary>Creates an unnamed target with the caption.</summary>
		public ReportTarget( string caption )
			: this( null, caption )
		{
		}

		/// <summary>Creates the target.</summary>
		public ReportTarget( string name, string caption )
		{
			this.Name = name;
			this.Caption = caption;
			this.Destination = new Projection.Destination( null, 0f, 0f );
		}

		/// <summary>The name links use.</summary>
		public string Name { get; private set; }
		/// <summary>The caption, or null.</summary>
		public string Caption { get; private set; }
		/// <summary>Where it lies (set by the layout).</summary>
		public Projection.Destination Destination { get; private set; }
	}
}
