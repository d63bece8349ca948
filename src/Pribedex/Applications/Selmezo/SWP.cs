using System;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Flags of SetWindowPos (the SWP_ constants), as the window position calls use them.
	/// </summary>
	public static class SWP
	{
		public const int
		NOSIZE = 0x1,
		NOMOVE = 0x2,
		NOZORDER = 0x4,
		NOACTIVATE = 0x10;
	}
}
