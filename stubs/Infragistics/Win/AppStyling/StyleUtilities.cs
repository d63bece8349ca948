// Stand-in for the missing rest of the control library: helpers that combine application-style and control settings.
using System;

namespace Infragistics.Win.AppStyling
{
	/// <summary>Helpers that combine application-style settings with control settings.</summary>
	public static class StyleUtilities
	{
		/// <summary>The value to use: the control's value when set, else the style's when set, else the default.</summary>
		public static object CalculateResolvedValue(UIElement element, object styleValue, object styleDefault, object controlValue, object defaultValue)
		{
			if (controlValue != null && !Equals(controlValue, styleDefault))
				return controlValue;
			if (styleValue != null && !Equals(styleValue, styleDefault))
				return styleValue;
			return defaultValue;
		}

		/// <summary>The cursor the element's role sets for the state, or the default.</summary>
		public static System.Windows.Forms.Cursor GetCursor(UIElement element, RoleState roleState, System.Windows.Forms.Cursor defaultCursor)
		{
			UIRole role = element != null ? element.UIRole : null;
			System.Windows.Forms.Cursor cursor = role != null ? role.GetCursor(roleState) : null;
			return cursor ?? defaultCursor;
		}

		/// <summary>The component role of an editor owner, or null.</summary>
		public static ComponentRole GetComponentRole(object owner, object ownerContext)
		{
			ISupportAppStyling styled = owner as ISupportAppStyling;
			if (styled != null)
				return styled.ComponentRole;
			EmbeddableEditorOwnerBase editorOwner = owner as EmbeddableEditorOwnerBase;
			if (editorOwner != null)
			{
				UltraControlBase control = editorOwner.GetControl(ownerContext) as UltraControlBase;
				if (control != null)
					return control.ComponentRole;
			}
			return null;
		}

		/// <summary>Finds (and caches) the named role of an editor owner, and its resolution order.</summary>
		public static UIRole GetCachedRoleHelper(ref UIRole cachedRole, object owner, object ownerContext, string roleName, out ResolutionOrderInfo orderInfo)
		{
			ComponentRole componentRole = GetComponentRole(owner, ownerContext);
			orderInfo = ComponentRole.GetResolutionOrderInfo(componentRole);
			if (cachedRole == null && componentRole != null)
				cachedRole = componentRole.GetRole(roleName);
			return cachedRole;
		}

		/// <summary>Resolves the role's appearance if the order asks for the style at this point (before or after the control's settings).</summary>
		public static void ResolveAppearance(bool beforeControl, ResolutionOrderInfo orderInfo, UIRole role, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState roleState)
		{
			if (role == null || orderInfo == null)
				return;
			if ((beforeControl && orderInfo.UseStyleBefore) || (!beforeControl && orderInfo.UseStyleAfter))
				role.ResolveAppearance(ref appearance, ref requestedProps, roleState);
		}
	}
}
