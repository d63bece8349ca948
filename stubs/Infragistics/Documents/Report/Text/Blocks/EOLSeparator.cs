// Stand-in for the missing rest of the control library: a of report text. line end
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A line end.</summary>
	internal class EOLSeparator : Separator
	{
		/// <summary>Creates it.</summary>
		public EOLSeparator( Style style, Hyperlink hyperlink )
			: base( style, hyperlink )
		{
		}

		/// <summary>EOL.</summary>
		protected override SeparatorType SeparatorType { get { return SeparatorType.EOL; } }
	}
}
