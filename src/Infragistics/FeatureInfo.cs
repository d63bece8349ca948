namespace Infragistics
{
	/// <summary>
	/// Internal class that contains version numbers for all of the 10.1 Controls.
	/// The purpose of the class is to make it easier to update version numbers when
	/// new features are added by avoiding scattered hard coded numbers.
	/// </summary>
	internal static class FeatureInfo
	{
		/// <summary>
		/// Version strings are compared as text, so a feature's release is whatever string it is
		/// grouped under here; keep each feature name beside the version constant it shipped with.
		/// </summary>
		internal const string Version_10_1 = "10.1";

		internal const string FeatureName_AutoSuggestFilterMode = "AutoSuggestFilterMode";
		internal const string FeatureName_UltraGanttView = "UltraGanttView";
		internal const string FeatureName_UltraSplitter = "UltraSplitter";
		internal const string FeatureName_ActivityIndicator = "ActivityIndicator";
		internal const string FeatureName_UltraMessageBox = "UltraMessageBox";
		/// <summary>
		/// Sub-feature names qualify a parent feature rather than standing alone, so this one pairs
		/// with FeatureName_UltraGanttView.
		/// </summary>
		internal const string SubFeatureName_UltraGanttView_TaskSettings = "TaskSettings";

		#region Version 9.2

		internal const string Version_9_2 = "9.2";

		/// <summary>
		/// Names below belong to the 9.2 release, not 10.1.
		/// </summary>
		internal const string FeatureName_ColumnMovingIndicators = "ColumnMovingIndicators";
		internal const string FeatureName_ControlContainerEditor = "ControlContainerEditor";
		internal const string FeatureName_RowSelectorStateSpecificImages = "RowSelectorStateSpecificImages";
		internal const string FeatureName_UltraTilePanel = "UltraTilePanel";
		internal const string FeatureName_UltraTimeLineView = "UltraTimeLineView";
		internal const string FeatureName_CellActiveAppearance = "CellActiveAppearance";

		#endregion // Version 9.2.
	}
}
