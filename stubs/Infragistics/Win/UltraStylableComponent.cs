// Stand-in for the missing rest of the control library: the base of components that take an application style.
using System.ComponentModel;

namespace Infragistics.Win
{
	/// <summary>The base of components that take an application style (a style library and the roles of their parts).</summary>
	public abstract class UltraStylableComponent : Component
	{
		private AppStyling.ComponentRole componentRole;

		/// <summary>Name of the style library the component uses.</summary>
		public virtual string StyleLibraryName { get; set; }

		/// <summary>The component's role in the application style.</summary>
		public virtual AppStyling.ComponentRole ComponentRole
		{
			get
			{
				if (this.componentRole == null)
					this.componentRole = new AppStyling.ComponentRole(this);
				return this.componentRole;
			}
		}
	}
}
