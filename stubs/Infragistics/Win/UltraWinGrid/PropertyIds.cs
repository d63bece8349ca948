// Stand-in for the missing rest of the control library: the ids of the grid's properties, sent in property change notices.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The ids of the grid's properties, sent in property change notices.
	/// </summary>
	public enum PropertyIds
	{
		/// <summary>AddNewBox.</summary>
		AddNewBox,
		/// <summary>AddNewBoxStyle.</summary>
		AddNewBoxStyle,
		/// <summary>Appearance.</summary>
		Appearance,
		/// <summary>BandLabelBorderStyle.</summary>
		BandLabelBorderStyle,
		/// <summary>Bands.</summary>
		Bands,
		/// <summary>BorderStyle.</summary>
		BorderStyle,
		/// <summary>BorderStyleCaption.</summary>
		BorderStyleCaption,
		/// <summary>ButtonAppearance.</summary>
		ButtonAppearance,
		/// <summary>CaptionAppearance.</summary>
		CaptionAppearance,
		/// <summary>CellAppearance.</summary>
		CellAppearance,
		/// <summary>Cells.</summary>
		Cells,
		/// <summary>CheckStateMember.</summary>
		CheckStateMember,
		/// <summary>ColScrollRegions.</summary>
		ColScrollRegions,
		/// <summary>DefaultSelectedBackColor.</summary>
		DefaultSelectedBackColor,
		/// <summary>DefaultSelectedForeColor.</summary>
		DefaultSelectedForeColor,
		/// <summary>EmptyRowSettings.</summary>
		EmptyRowSettings,
		/// <summary>FilterDropDownButtonImage.</summary>
		FilterDropDownButtonImage,
		/// <summary>FilterDropDownButtonImageActive.</summary>
		FilterDropDownButtonImageActive,
		/// <summary>FilterOperatorsValueList.</summary>
		FilterOperatorsValueList,
		/// <summary>FixedHeaderOffImage.</summary>
		FixedHeaderOffImage,
		/// <summary>FixedHeaderOnImage.</summary>
		FixedHeaderOnImage,
		/// <summary>FixedRowOffImage.</summary>
		FixedRowOffImage,
		/// <summary>FixedRowOnImage.</summary>
		FixedRowOnImage,
		/// <summary>GroupByBox.</summary>
		GroupByBox,
		/// <summary>GroupByBoxStyle.</summary>
		GroupByBoxStyle,
		/// <summary>Header.</summary>
		Header,
		/// <summary>HeaderCheckBoxAlignment.</summary>
		HeaderCheckBoxAlignment,
		/// <summary>HeaderCheckBoxSynchronization.</summary>
		HeaderCheckBoxSynchronization,
		/// <summary>HeaderCheckBoxVisibility.</summary>
		HeaderCheckBoxVisibility,
		/// <summary>Hidden.</summary>
		Hidden,
		/// <summary>Override.</summary>
		Override,
		/// <summary>Prompt.</summary>
		Prompt,
		/// <summary>RowConnectorColor.</summary>
		RowConnectorColor,
		/// <summary>RowConnectorStyle.</summary>
		RowConnectorStyle,
		/// <summary>RowPreviewAppearance.</summary>
		RowPreviewAppearance,
		/// <summary>RowScrollRegions.</summary>
		RowScrollRegions,
		/// <summary>RowSelectorAppearance.</summary>
		RowSelectorAppearance,
		/// <summary>RowSelectorImages.</summary>
		RowSelectorImages,
		/// <summary>RowUpdateCancelAction.</summary>
		RowUpdateCancelAction,
		/// <summary>ScrollBarLook.</summary>
		ScrollBarLook,
		/// <summary>Selected.</summary>
		Selected,
		/// <summary>SelectionOverlayBorderColor.</summary>
		SelectionOverlayBorderColor,
		/// <summary>SelectionOverlayBorderThickness.</summary>
		SelectionOverlayBorderThickness,
		/// <summary>SelectionOverlayColor.</summary>
		SelectionOverlayColor,
		/// <summary>ShowBandLabels.</summary>
		ShowBandLabels,
		/// <summary>SplitterBarHorizontalAppearance.</summary>
		SplitterBarHorizontalAppearance,
		/// <summary>SplitterBarVerticalAppearance.</summary>
		SplitterBarVerticalAppearance,
		/// <summary>SummaryButtonImage.</summary>
		SummaryButtonImage,
		/// <summary>UseScrollWindow.</summary>
		UseScrollWindow,
		/// <summary>ValueLists.</summary>
		ValueLists,
		/// <summary>ValueMember.</summary>
		ValueMember,
		/// <summary>VisiblePosition.</summary>
		VisiblePosition,
	}
}
