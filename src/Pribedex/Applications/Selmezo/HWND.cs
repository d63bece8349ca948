/*
 * Special window-handle values for Win32 z-order placement and message broadcast calls.
 */
using System;

namespace Pribedex.Applications.Selmezo
{
	public static class HWND
	{
		public static readonly IntPtr
		NOTOPMOST = new IntPtr(-2),
		BROADCAST = new IntPtr(0xffff),
		TOPMOST = new IntPtr(-1),
		TOP = new IntPtr(0),
		BOTTOM = new IntPtr(1);
	}
}
