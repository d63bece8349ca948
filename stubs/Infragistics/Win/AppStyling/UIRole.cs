// Stand-in for the missing rest of the control library: a named application-style role of an element kind.
using System.Windows.Forms;

namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// A named application-style role. In the normal state it gives the colours of its component's style library
	/// (header colours to the roles whose name holds "Header") to the requested values still unset.
	/// </summary>
	public class UIRole
	{
		private string name;
		private ComponentRole componentRole;

		/// <summary>Creates a role.</summary>
		public UIRole(ComponentRole componentRole, string name)
		{
			this.componentRole = componentRole;
			this.name = name;
		}

		/// <summary>The role name.</summary>
		public string Name { get { return this.name; } }

		/// <summary>The component role the role belongs to.</summary>
		public ComponentRole ComponentRole { get { return this.componentRole; } }

		/// <summary>The border style the style sets (Default: none set).</summary>
		public virtual UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.Default; } }

		/// <summary>The button style the style sets (Default: none set).</summary>
		public virtual UIElementButtonStyle ButtonStyle { get { return UIElementButtonStyle.Default; } }

		/// <summary>Resolves the style's appearance for the state into the requested values (colours in the normal state only).</summary>
		public virtual void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState roleState)
		{
			StyleManager.StyleSetLibrary library = this.componentRole != null ? this.componentRole.Library : null;
			if (library == null || roleState != RoleState.Normal)
				return;
			bool header = this.name != null && this.name.IndexOf("Header", System.StringComparison.OrdinalIgnoreCase) >= 0;
			System.Drawing.Color back = library.GetColor(header ? "HeaderBackColor" : "BackColor");
			System.Drawing.Color fore = library.GetColor(header ? "HeaderForeColor" : "ForeColor");
			System.Drawing.Color border = library.GetColor("BorderColor");
			if (back.IsEmpty)
				back = library.GetColor("BackColor");
			if (fore.IsEmpty)
				fore = library.GetColor("ForeColor");
			if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !back.IsEmpty)
			{
				appearance.BackColor = back;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && !fore.IsEmpty)
			{
				appearance.ForeColor = fore;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
			if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && !border.IsEmpty)
			{
				appearance.BorderColor = border;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}
		}

		/// <summary>Resolves the style's appearance for the normal state.</summary>
		public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);
		}

		/// <summary>The cursor the style sets, or null.</summary>
		public virtual Cursor GetCursor(RoleState roleState)
		{
			return null;
		}

		/// <summary>The value of a style property, or the default.</summary>
		public virtual object GetPropertyValue(string name, object defaultValue)
		{
			return defaultValue;
		}

		/// <summary>The role name.</summary>
		public override string ToString()
		{
			return this.name;
		}
	}
}
