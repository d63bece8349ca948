// Stand-in for the missing rest of the control library: a of report text. blank between words
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A blank between words.</summary>
	internal class SpaceSeparator : Separator
	{
		/// <summary>Creates it.</summary>
		public SpaceSeparator( Style style, Hyperlink hyperlink )
			: base( style, hyperlink )
		{
		}

		/// <summary>Space.</summary>
		protected override SeparatorType SeparatorType { get { return SeparatorType.Space; } }
	}
}
