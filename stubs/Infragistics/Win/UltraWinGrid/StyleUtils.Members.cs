// Stand-in for the missing rest of the control library: members of StyleUtils that its callers use (generated scaffold, defaults only).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Members of StyleUtils that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	static partial class StyleUtils
	{
		/// <summary>The grid's style-settable properties whose resolved values are cached.</summary>
		internal enum CustomProperty
		{
			/// <summary>SelectionOverlayColor.</summary>
			SelectionOverlayColor,
			/// <summary>SelectionOverlayBorderColor.</summary>
			SelectionOverlayBorderColor,
			/// <summary>SelectionOverlayBorderThickness.</summary>
			SelectionOverlayBorderThickness,
			/// <summary>DefaultSelectedBackColor.</summary>
			DefaultSelectedBackColor,
			/// <summary>DefaultSelectedForeColor.</summary>
			DefaultSelectedForeColor,
		}

		private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, Dictionary<CustomProperty, object>> propertyCache =
			new System.Runtime.CompilerServices.ConditionalWeakTable<object, Dictionary<CustomProperty, object>>();

		/// <summary>Caches and returns the resolved value: the control's value unless it is the default, then the style's (none here), then the default.</summary>
		internal static object CachePropertyValue( object owner, CustomProperty prop, object value, object defaultValue, object resolvedDefault )
		{
			object resolved = value != null && !value.Equals( defaultValue ) ? value : resolvedDefault;
			if ( owner != null )
				propertyCache.GetOrCreateValue( owner )[prop] = resolved;
			return resolved;
		}

		/// <summary>Forgets the cached values of an owner.</summary>
		internal static void DirtyCachedPropertyVals( object owner )
		{
			if ( owner != null )
				propertyCache.Remove( owner );
		}

		/// <summary>Gets a cached value; false when none is cached.</summary>
		internal static bool GetCachedPropertyVal( object owner, CustomProperty prop, out object value )
		{
			Dictionary<CustomProperty, object> values;
			value = null;
			return owner != null && propertyCache.TryGetValue( owner, out values ) && values.TryGetValue( prop, out value );
		}

		/// <summary>The role of the control area (no application style loaded: the row role).</summary>
		internal static Role GetControlAreaRole( object owner )
		{
			return Role.Row;
		}

		/// <summary>The application-style role of a part; no style library is loaded, so none.</summary>
		internal static Infragistics.Win.AppStyling.UIRole GetRole( object owner, Role role )
		{
			return null;
		}

		/// <summary>The application-style role of a part and its resolution order (the control's own settings only).</summary>
		internal static Infragistics.Win.AppStyling.UIRole GetRole( object owner, Role role, out Infragistics.Win.AppStyling.ResolutionOrderInfo resolutionOrder )
		{
			resolutionOrder = new Infragistics.Win.AppStyling.ResolutionOrderInfo( Infragistics.Win.AppStyling.ResolutionOrder.ControlOnly );
			return GetRole( owner, role );
		}

		/// <summary>Merges a role's appearance into the unresolved properties.</summary>
		internal static void ResolveAppearance( Infragistics.Win.AppStyling.UIRole role, Infragistics.Win.AppStyling.RoleState roleState, ref AppearanceData appData, ref AppearancePropFlags flags )
		{
			if ( role != null )
				role.ResolveAppearance( ref appData, ref flags, roleState );
		}

		/// <summary>Merges a role's appearance into the context's unresolved properties.</summary>
		internal static void ResolveAppearance( Infragistics.Win.AppStyling.UIRole role, Infragistics.Win.AppStyling.RoleState roleState, ref AppearanceData appData, ref ResolveAppearanceContext context )
		{
			ResolveAppearance( role, roleState, ref appData, ref context.UnresolvedProps );
		}

		/// <summary>Merges the context's role appearance into the context's unresolved properties.</summary>
		internal static void ResolveAppearance( Infragistics.Win.AppStyling.RoleState roleState, ref AppearanceData appData, ref ResolveAppearanceContext context )
		{
			ResolveAppearance( context.Role, roleState, ref appData, ref context.UnresolvedProps );
		}
	}
}
