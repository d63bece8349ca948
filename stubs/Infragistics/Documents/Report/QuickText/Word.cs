// Stand-in for the missing rest of the control library: a word of a line of quick text.
namespace Infragistics.Documents.Report.QuickText
{
	/// <summary>A word: its characters.</summary>
	internal class Word : Unit
	{
		private CharList text = new CharList();

		/// <summary>Word.</summary>
		public override UnitType Type { get { return UnitType.Word; } }
		/// <summary>The characters.</summary>
		public CharList Text { get { return this.text; } }
	}
}
