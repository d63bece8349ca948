// Stand-in for the missing rest of the control library: members of GridUtils that its callers use (generated scaffold, defaults only).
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
	/// Members of GridUtils that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class GridUtils
	{
		/// <summary>ExtractExistingElement.</summary>
		internal static UIElement ExtractExistingElement( UIElementsCollection elements, Type type, bool remove )
		{
			return UIElement.ExtractExistingElement( elements, type, remove );
		}

		/// <summary>GetFlattenedLayoutManager.</summary>
		internal static Infragistics.Win.Layout.LayoutManagerBase GetFlattenedLayoutManager( Infragistics.Win.Layout.GridBagLayoutManager groupedManager )
		{
			// The items of the groups are kept where they are: a copy of the manager with the same items and constraints.
			if ( groupedManager == null )
				return null;
			Infragistics.Win.Layout.GridBagLayoutManager flattened = new Infragistics.Win.Layout.GridBagLayoutManager( );
			foreach ( Infragistics.Win.Layout.ILayoutItem item in groupedManager.LayoutItems )
				flattened.LayoutItems.Add( item, groupedManager.GetConstraint( item ) );
			return flattened;
		}

		/// <summary>InitializeArray.</summary>
		internal static void InitializeArray( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>IsBackgroundScrollable.</summary>
		internal static bool IsBackgroundScrollable( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>IsObjectOfType.</summary>
		internal static bool IsObjectOfType( object a0 = null, object a1 = null )
		{
			return default( bool );
		}

		/// <summary>ValidateEnum.</summary>
		internal static void ValidateEnum( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>ValidateNull.</summary>
		internal static void ValidateNull( object a0 = null )
		{
			
		}
	}
}
