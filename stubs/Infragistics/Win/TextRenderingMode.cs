// Stand-in for the missing rest of the control library: how text is rendered.
namespace Infragistics.Win
{
	/// <summary>How text is rendered.</summary>
	public enum TextRenderingMode
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>GDI.</summary>
		GDI,
		/// <summary>GDIPlus.</summary>
		GDIPlus,
		/// <summary>ClearType.</summary>
		ClearType,
		/// <summary>ClearTypeGDIPlus.</summary>
		ClearTypeGDIPlus,
		/// <summary>ClearTypeGridFit.</summary>
		ClearTypeGridFit,
		/// <summary>GdiPlus.</summary>
		GdiPlus,
		/// <summary>SystemDefault.</summary>
		SystemDefault,
	}
}
