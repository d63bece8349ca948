// Stand-in for the missing rest of the control library: caches the role of an element.
namespace Infragistics.Win.AppStyling
{
	/// <summary>Caches the application-style role of an element, found by name through the element's component role.</summary>
	public struct UIRoleCache
	{
		private UIRole role;
		private bool initialized;

		/// <summary>Looks up the named role of the element's component.</summary>
		public UIRoleCache(UIElement element, string roleName)
		{
			ComponentRole componentRole = element != null ? element.GetComponentRole() : null;
			this.role = componentRole != null ? componentRole.GetRole(roleName) : null;
			this.initialized = true;
		}

		/// <summary>True if no lookup was made yet.</summary>
		public bool IsEmpty { get { return !this.initialized; } }

		/// <summary>The cached role, or null.</summary>
		public UIRole Role { get { return this.role; } }
	}
}
