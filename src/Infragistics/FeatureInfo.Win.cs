/*
 * Holds string constants grouped by release, each release having a version string followed by the
 * feature names listed under it. Because they are compile-time constants, code that uses them
 * embeds the text directly.
 */
namespace Infragistics
{
    /// <summary>
    /// Feature names exposed by the Infragistics.Win.* controls.
    /// </summary>
    internal static class FeatureInfo
    {
        #region 9.2

        /// <summary>
        /// Version label for the feature names declared after it, up to the end of this region.
        /// </summary>
        internal const string Version_9_2 = "9.2";

        internal const string FeatureName_ColumnMovingIndicators = "ColumnMovingIndicators";
        internal const string FeatureName_ControlContainerEditor = "ControlContainerEditor";
        internal const string FeatureName_RowSelectorStateSpecificImages = "RowSelectorStateSpecificImages";
        internal const string FeatureName_UltraTilePanel = "UltraTilePanel";
        internal const string FeatureName_UltraTimeLineView = "UltraTimeLineView";

		internal const string FeatureName_CellActiveAppearance = "CellActiveAppearance";

        #endregion // 9.2

        #region 10.1

        internal const string Version_10_1 = "10.1";

        internal const string FeatureName_AutoSuggestFilterMode = "AutoSuggestFilterMode";
        internal const string FeatureName_UltraGanttView = "UltraGanttView";
        internal const string FeatureName_UltraSplitter = "UltraSplitter";
        internal const string FeatureName_ActivityIndicator = "ActivityIndicator";
		internal const string FeatureName_UltraMessageBox = "UltraMessageBox";
        /// <summary>
        /// This is the only constant in the class with the SubFeatureName prefix, and its name ties
        /// it to UltraGanttView.
        /// </summary>
        internal const string SubFeatureName_UltraGanttView_TaskSettings = "TaskSettings";

        #endregion // 10.1
    }
}
