// Stand-in for the missing rest of the control library: the Windows message ids the controls react to.
namespace Infragistics.Win.Misc
{
	/// <summary>Windows message ids.</summary>
	internal static class UnsafeNativeMethods
	{
		/// <summary>Cancels mouse capture and modal loops.</summary>
		internal const int WM_CANCELMODE = 0x001F;

		/// <summary>A key went down.</summary>
		internal const int WM_KEYDOWN = 0x0100;

		/// <summary>A key went up.</summary>
		internal const int WM_KEYUP = 0x0101;

		/// <summary>A character was typed.</summary>
		internal const int WM_CHAR = 0x0102;

		/// <summary>An input method starts composing.</summary>
		internal const int WM_IME_STARTCOMPOSITION = 0x010D;

		/// <summary>An input method ends composing.</summary>
		internal const int WM_IME_ENDCOMPOSITION = 0x010E;

		/// <summary>The left button went down.</summary>
		internal const int WM_LBUTTONDOWN = 0x0201;

		/// <summary>The left button was double-clicked.</summary>
		internal const int WM_LBUTTONDBLCLK = 0x0203;

		/// <summary>Paste from the clipboard.</summary>
		internal const int WM_PASTE = 0x0302;
	}
}
