namespace Infragistics.Win.UltraWinTree.Design
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using Microsoft.Win32;

	using Infragistics.Win.UltraWinTree;
	using Infragistics.Shared;



	/// <summary>
	/// Summary description for UltraTreeColumnSetTypeEditor.
	/// </summary>
	internal class UltraTreeColumnSetTypeEditor : Infragistics.Shared.UITypeEditorListBase
	{

		/// <summary>
		/// Provides support for the drop-down editor list functionality.  
		/// </summary>
		/// <param name="context">An <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
		/// <param name="provider">A service provider object through which editing services may be obtained.</param>
		/// <param name="value">An instance of the value being edited.</param>
		/// <param name="currentEntry">An object that represents the currently selected item.</param>
		/// <returns>Returns the editor implementation of any list drop.</returns>
		protected override object[] GetListItems( ITypeDescriptorContext context, IServiceProvider provider, object value, ref object currentEntry )
		{
			// The column settings come either from the edited instance itself or, for an Override,
			// from the settings of the control that owns it.
			UltraTreeColumnSettings cols = null;

			bool isOverrideColSet = false;
			
			// Obtain a instance of the current tree.
			if ( context != null )
			{
				// Get the columnsettings instance from the native UltraTree object.
				
				if ( context.Instance is UltraTreeColumnSettings )
					cols = context.Instance as UltraTreeColumnSettings;
				else if ( context.Instance is Override && ( (Override)context.Instance).Control != null )
				{
					isOverrideColSet = true;
					cols = ( (Override)context.Instance).Control.ColumnSettings;
				}
			}

			if ( cols != null )
			{
				object[]	all;

				all = cols.ColumnSets.All;

				// An Override can inherit its column set, so its list begins with an extra "none"
				// entry. Every real column set is shifted by one position to make room for it.
				int			extraItemsCount	= isOverrideColSet ? 1 : 0;
				int			itemsCount		= all.Length;

				if ( isOverrideColSet )
					itemsCount++;

				ColumnSetItem[]	returnCols  = new ColumnSetItem[itemsCount];

				if ( isOverrideColSet )
					returnCols[ 0 ] = new ColumnSetItem( null );

				for( int i = 0;  i < all.Length; i++ )
					returnCols[i + extraItemsCount] = new ColumnSetItem( (UltraTreeColumnSet)all[i] );


				// The lookup uses all, not returnCols, so the found index has to be offset by the
				// extra entry.
				int currentIndex = System.Array.IndexOf( all, value );

				// Select the entry for the current value
				if( currentIndex >= 0 )
					currentEntry = returnCols[ currentIndex + extraItemsCount ];
				else if ( isOverrideColSet )
					currentEntry = returnCols[ 0 ];
				else
					currentEntry = null;

				return returnCols;

			}

			return null;
		}



		/// <summary>
		/// Validates a drop-down list selection.  
		/// </summary>
		/// <param name="context">An <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
		/// <param name="provider">A service provider object through which editing services may be obtained.</param>
		/// <param name="value">An instance of the value being edited.</param>
		/// <param name="selectedEntry">An object that represents the selected item.</param>
		/// <returns>Returns an <see cref="Object"/> that represents the instance of the editing object.</returns>
		protected override object ValidateEditItem( ITypeDescriptorContext context, IServiceProvider provider, object value, object selectedEntry )
		{
			// A "none" entry gives back null, which clears the column set.
			if ( selectedEntry is ColumnSetItem )
				return ((ColumnSetItem)selectedEntry).ColumnSet;
            
			return value;
		}

		private class ColumnSetItem
		{
			#region PrivateVars

			private UltraTreeColumnSet columnSet;

			#endregion PrivateVars

			#region Constructor

			internal ColumnSetItem( UltraTreeColumnSet columnSet )
			{
				this.columnSet = columnSet;
			}

			#endregion Constructor

			#region ColumnSet

			internal UltraTreeColumnSet ColumnSet
			{
				get
				{ 
					return this.columnSet;
				}
			}

			#endregion ColumnSet

			#region ToString

			public override string ToString() 
			{
				// A null column set represents the "none" entry, whose display text is the
				// localized LDR_None string.
				if ( null == this.columnSet )
					return SR.GetString( "LDR_None" );

				return this.columnSet.ToString();
			}

			#endregion ToString
		}
	}
}
