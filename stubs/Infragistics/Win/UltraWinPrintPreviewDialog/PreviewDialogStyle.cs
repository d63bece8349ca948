// Stand-in for the missing rest of the control library: the look of the print preview dialog (the namespace of its settings).
namespace Infragistics.Win.UltraWinPrintPreviewDialog
{
	/// <summary>The look of the print preview dialog.</summary>
	public enum PreviewDialogStyle
	{
		/// <summary>Default.</summary>
		Default,
	}
}
