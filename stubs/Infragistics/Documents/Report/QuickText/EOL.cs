// Stand-in for the missing rest of the control library: the end of a line of quick text.
namespace Infragistics.Documents.Report.QuickText
{
	/// <summary>A line end.</summary>
	internal class EOL : Unit
	{
		/// <summary>EOL.</summary>
		public override UnitType Type { get { return UnitType.EOL; } }
	}
}
