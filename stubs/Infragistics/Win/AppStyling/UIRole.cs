// Stand-in for the missing rest of the control library: a named application-style role of an element kind.
using System.Windows.Forms;

namespace Infragistics.Win.AppStyling
{
	/// <summary>A named application-style role. No style library is loaded, so a role adds no settings of its own.</summary>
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

		/// <summary>Resolves the style's appearance for the state into the requested values (the style sets none).</summary>
		public virtual void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState roleState)
		{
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
