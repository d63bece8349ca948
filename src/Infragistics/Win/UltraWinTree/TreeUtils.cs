using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.Reflection;
using Infragistics.Shared;
using Infragistics.Win.Design;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Utilities class for the ultra tree.
	/// </summary>
	internal class TreeUtils
	{
		/// <summary>
		/// Returns true if the specified property descriptor collection contains any
		/// chaptered columns.
		/// </summary>
		/// <param name="props"></param>
		/// <returns></returns>
		internal static bool HasChapteredColumns( PropertyDescriptorCollection props )
		{
			foreach ( PropertyDescriptor prop in props )
				if ( TreeUtils.IsChaptered( prop ) )
					return true;
			return false;
		}

		internal static bool HasNonChapteredColumns( PropertyDescriptorCollection props )
		{
			foreach ( PropertyDescriptor prop in props )
				if ( !TreeUtils.IsChaptered( prop ) )
					return true;
			return false;
		}

		internal static bool IsChaptered( PropertyDescriptor prop )
		{
			// Arrays implement IList, so they are excluded explicitly and are treated as plain
			// values, not child bands.
			if ( typeof( IList ).IsAssignableFrom( prop.PropertyType )
				&& ! typeof( Array ).IsAssignableFrom( prop.PropertyType ) )
				return true;
			return false;
		}

		/// <summary>
		/// generate columns for the tree based on the specified collection of properties
		/// </summary>
		/// <param name="props"></param>
		internal static UltraTreeColumnSet GenerateColumnSet( PropertyDescriptorCollection props )
		{
			UltraTreeColumnSet cs = new UltraTreeColumnSet( true );

			foreach ( PropertyDescriptor prop in props )
			{
				UltraTreeNodeColumn col = TreeUtils.GenerateColumn( prop );
				cs.Columns.Add( col );
			}

			return cs;
		}

		internal static UltraTreeNodeColumn GenerateColumn( PropertyDescriptor prop )
		{
			return TreeUtils.GenerateColumn( prop, null );
		}

		internal static UltraTreeNodeColumn GenerateColumn( PropertyDescriptor prop, UltraTreeNodeColumn column )
		{
			// An existing column is reused with its key replaced by the property name, so its
			// other settings are kept.
			if ( null == column )
				column = new UltraTreeNodeColumn( prop.Name );
			else
				column.Key = prop.Name;			

			column.DataType = prop.PropertyType;
			// IsChaptered is only set, never cleared, so a reused column that was chaptered stays
			// chaptered.
			if ( TreeUtils.IsChaptered( prop ) )
				column.IsChaptered = true;

			return column;
		}

		/// <summary>
		/// Returns true if the Ctrl key is pressed down.
		/// </summary>
		internal static bool IsControlKeyDown
		{
			get
			{
				return ( Control.ModifierKeys & Keys.Control ) == Keys.Control;	
			}
		}

		internal static object GetObjectForRowComparision( object listObject )
		{
			// A DataRowView is compared through its underlying DataRow, so two views of the same
			// row count as equal.
			if ( listObject is DataRowView )
				return ( (DataRowView) listObject ).Row;
			return listObject;
		}

		internal static bool FocusControl( Control control )
		{
			try
			{
				return control.Focus( );
			}
			catch ( SecurityException )
			{
				// If Focus throws a SecurityException, the native API is tried next, and a second
				// failure is swallowed; the result always comes from Focused.
				try
				{
					if ( control.CanFocus )
						NativeWindowMethods.SetFocusApi( control.Handle );
				}
				catch ( SecurityException )
				{
				}
			}

			return control.Focused;
		}

		internal static void SetCursorPosition( Point screenPosition )
		{
			try
			{
				Cursor.Position = screenPosition;
			}
			catch ( System.Security.SecurityException )
			{
				try
				{
					// The native fallback runs only when setting Cursor.Position is refused, and
					// any failure there is ignored.
					NativeWindowMethods.SetCursorPosApi( screenPosition );
				}
				catch ( System.Security.SecurityException )
				{
				}
			}
		}

		internal static Control GetParent( System.Windows.Forms.Control control )
		{
			if ( null == control )
				return null;

			try
			{
				// A security exception can occur in some scenarios so we assert the UI
				// permission before accessing the Parent property.
				// 
				UIPermission p = new UIPermission( UIPermissionWindow.AllWindows );
				// The assert is only made when permitted; a remaining SecurityException makes this
				// return null as if there were no parent.
				if ( Utilities.CanAssert )
					p.Assert( );

				return control.Parent;
			}
			catch ( System.Security.SecurityException )
			{
			}

			return null;
		}
	}
}
