// Stand-in for the missing rest of the control library: a summary (count, sum, ...) a band shows for a column.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>A summary a band shows for a column (kept as a form's designer creates it).</summary>
	public class SummarySettings
	{
		/// <summary>Creates the summary as a form's designer does.</summary>
		public SummarySettings( string key, SummaryType summaryType, object customSummaryCalculator, string sourceColumnKey, int sourceColumnIndex, bool sourceColumnIsRelative,
			string bandKey, int bandIndex, SummaryPosition summaryPosition, string summaryPositionColumnKey, int summaryPositionColumnIndex, bool summaryPositionColumnIsRelative )
		{
			this.Key = key;
			this.SummaryType = summaryType;
			this.SourceColumnKey = sourceColumnKey;
			this.SummaryPosition = summaryPosition;
		}

		/// <summary>The key of the summary.</summary>
		public string Key { get; set; }
		/// <summary>What is summed up.</summary>
		public SummaryType SummaryType { get; set; }
		/// <summary>The key of the column summed up.</summary>
		public string SourceColumnKey { get; set; }
		/// <summary>Where the summary is shown.</summary>
		public SummaryPosition SummaryPosition { get; set; }
		/// <summary>Format of the shown value.</summary>
		public string DisplayFormat { get; set; }
		/// <summary>Where the summary is shown (footer, group-by rows).</summary>
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }
		/// <summary>Appearance of the value in the group-by rows.</summary>
		public AppearanceBase GroupBySummaryValueAppearance { get; set; }
		/// <summary>Appearance of the shown value.</summary>
		public AppearanceBase Appearance { get; set; }
	}
}
