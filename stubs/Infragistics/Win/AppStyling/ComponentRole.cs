// Stand-in for the missing rest of the control library: the application-style role of a component, which hands out its element roles.
using System.Collections.Generic;

namespace Infragistics.Win.AppStyling
{
	/// <summary>The application-style role of a component: it hands out the roles of its element kinds by name.</summary>
	public class ComponentRole
	{
		private object component;
		private string name;
		private Dictionary<string, UIRole> roles = new Dictionary<string, UIRole>();

		/// <summary>Creates the role of a component.</summary>
		public ComponentRole(object component)
		{
			this.component = component;
		}

		/// <summary>Creates the role of a component with a name.</summary>
		public ComponentRole(object component, string name) : this(component)
		{
			this.name = name;
		}

		/// <summary>The component.</summary>
		public object Component { get { return this.component; } }

		/// <summary>The role name.</summary>
		public virtual string Name { get { return this.name ?? (this.component != null ? this.component.GetType().Name : string.Empty); } }

		/// <summary>The style set name in use.</summary>
		public virtual string StyleSetName { get { return null; } }

		/// <summary>True if application styling is on for the component.</summary>
		public DefaultableBoolean Enabled
		{
			get
			{
				Infragistics.Win.UltraControlBase control = this.component as Infragistics.Win.UltraControlBase;
				return control == null || control.UseAppStyling ? DefaultableBoolean.True : DefaultableBoolean.False;
			}
		}

		/// <summary>The role of an element kind given by its numeric id (the id's text names the role).</summary>
		public UIRole GetRole(int roleId)
		{
			return this.GetRole(roleId.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>The role of an element kind.</summary>
		public UIRole GetRole(string roleName)
		{
			if (roleName == null)
				return null;
			UIRole role;
			if (!this.roles.TryGetValue(roleName, out role))
			{
				role = new UIRole(this, roleName);
				this.roles[roleName] = role;
			}
			return role;
		}

		/// <summary>
		/// The style library the component is drawn with (the one named by its StyleLibraryName, else the
		/// default library), or null when none is loaded or application styling is off for it.
		/// </summary>
		public StyleManager.StyleSetLibrary Library
		{
			get
			{
				if (this.Enabled == DefaultableBoolean.False)
					return null;
				string libraryName = null;
				if (this.component is Infragistics.Win.UltraControlBase)
					libraryName = ((Infragistics.Win.UltraControlBase)this.component).StyleLibraryName;
				else if (this.component is Infragistics.Win.UltraStylableComponent)
					libraryName = ((Infragistics.Win.UltraStylableComponent)this.component).StyleLibraryName;
				return StyleManager.GetLibrary(libraryName ?? string.Empty);
			}
		}

		/// <summary>
		/// The resolution order of this component: the control's own settings first, then the style library's for
		/// the values they leave unset; control-only when no library applies.
		/// </summary>
		public virtual ResolutionOrderInfo GetResolutionOrderInfo()
		{
			return new ResolutionOrderInfo(this.Library != null ? ResolutionOrder.ControlThenStyle : ResolutionOrder.ControlOnly);
		}

		/// <summary>The resolution order of a component role, or control-only if none.</summary>
		public static ResolutionOrderInfo GetResolutionOrderInfo(ComponentRole role)
		{
			return role != null ? role.GetResolutionOrderInfo() : new ResolutionOrderInfo(ResolutionOrder.ControlOnly);
		}

		/// <summary>Forgets cached style values (none are cached).</summary>
		public virtual void ClearCachedPropertyValues()
		{
		}
	}
}
