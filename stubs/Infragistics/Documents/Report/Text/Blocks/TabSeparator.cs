// Stand-in for the missing rest of the control library: a tab of report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A tab: as wide as the way to the next stop, filled with the stop's leader.</summary>
	internal class TabSeparator : Separator
	{
		/// <summary>Creates it.</summary>
		public TabSeparator( Style style, Hyperlink hyperlink )
			: base( style, hyperlink )
		{
		}

		/// <summary>What fills the gap.</summary>
		public LeaderFormat Leader { get; set; }
		/// <summary>Tab.</summary>
		protected override SeparatorType SeparatorType { get { return SeparatorType.Tab; } }

		/// <summary>The width comes from the stop at each layout.</summary>
		public override void Reset()
		{
			base.Reset();
			this.Width = 0f;
		}
	}
}
