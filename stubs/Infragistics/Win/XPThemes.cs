// Stand-in for the missing rest of the control library: access to the system's visual styles (none are used here).
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Access to the system's visual styles. Themed drawing is not used, so callers fall back to plain drawing.</summary>
	public static class XPThemes
	{
		/// <summary>True if the system supports themes (false: plain drawing is used).</summary>
		public static bool ThemesSupported { get { return false; } }

		/// <summary>The Explorer theme's parts.</summary>
		public static ThemedExplorer Explorer { get { return explorer; } }
		private static readonly ThemedExplorer explorer = new ThemedExplorer();

		/// <summary>The edit box theme's parts.</summary>
		public static ThemedEdit Edit { get { return edit; } }
		private static readonly ThemedEdit edit = new ThemedEdit();

		/// <summary>True if a theme is active.</summary>
		public static bool IsThemeActive { get { return false; } }

		/// <summary>True if application controls are themed.</summary>
		public static bool AppControlsThemeThemed { get { return false; } }

		/// <summary>True if the non-client area is themed.</summary>
		public static bool NonClientAreaThemed { get { return false; } }

		/// <summary>The name of the current theme, or null.</summary>
		public static string CurrentThemeName { get { return null; } }

		/// <summary>The button state that matches an element's button state.</summary>
		public static ButtonState ButtonStateFromElementButtonState(UIElementButtonState state, bool flatMode)
		{
			ButtonState result = ButtonState.Normal;
			if ((state & (UIElementButtonState.MouseDownAndOver | UIElementButtonState.Pressed)) != 0 && state != UIElementButtonState.MouseDown)
				result |= ButtonState.Pushed;
			if (state == UIElementButtonState.StateButtonDown || state == UIElementButtonState.Pressed)
				result |= ButtonState.Checked;
			if (state == UIElementButtonState.Inactive)
				result |= ButtonState.Inactive;
			if (flatMode)
				result |= ButtonState.Flat;
			return result;
		}

		/// <summary>Tree view theme parts.</summary>
		public static class TreeView
		{
			/// <summary>Draws a themed expansion indicator; false (not themed), so the caller draws it.</summary>
			public static bool DrawExpansionIndicator(bool isOpen, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle invalidRect)
			{
				return false;
			}
		}
	}
}
