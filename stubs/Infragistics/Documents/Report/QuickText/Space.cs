// Stand-in for the missing rest of the control library: a blank between words of quick text.
namespace Infragistics.Documents.Report.QuickText
{
	/// <summary>A blank between words.</summary>
	internal class Space : Unit
	{
		/// <summary>Space.</summary>
		public override UnitType Type { get { return UnitType.Space; } }
	}
}
