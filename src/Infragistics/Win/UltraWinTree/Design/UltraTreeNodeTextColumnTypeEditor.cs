namespace Infragistics.Win.UltraWinTree.Design
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;

	using Infragistics.Win.UltraWinTree;

	/// <summary>
	/// Summary description for UltraTreeNodeTextColumnTypeEditor.
	/// </summary>
	internal class UltraTreeNodeTextColumnTypeEditor : Infragistics.Shared.UITypeEditorListBase
	{
		#region GetListItems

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
			if ( context != null && context.Instance is UltraTreeColumnSet )
			{
				UltraTreeColumnSet colSet = context.Instance as UltraTreeColumnSet;					
			
				object[]	all				= colSet.Columns.All;
			
				// Slot 0 holds a "none" entry, so column i is shown at position i + 1.
				ColumnItem	[]returnCols    = new ColumnItem[ all.Length + 1 ];
			
				returnCols[ 0 ] = new ColumnItem( null );
			
				for( int i = 0;  i < all.Length; i++ )
				{				
					returnCols[i + 1] = new ColumnItem( (UltraTreeNodeColumn)all[i] );				
				}

				// Adding 1 maps NodeTextColumnIndex onto the list, so an index of -1 selects the
				// "none" entry at 0. For example, an index of 2 selects returnCols[3]. Indexes
				// below -1 leave nothing selected.
				int resolvedIndex = colSet.NodeTextColumnIndex + 1;

				if ( resolvedIndex >= 0 )
					currentEntry = returnCols[ resolvedIndex ];
			
				return returnCols;					

			}

			return null;
		}

		#endregion GetListItems

		#region ValidateEditItem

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
			// Choosing the "none" entry gives back a null column.
			if ( selectedEntry is ColumnItem )
				return ((ColumnItem)selectedEntry).Column;			
			
			return value;
		}

		#endregion ValidateEditItem

		#region ColumnItem Class

		private class ColumnItem
		{
			#region PrivateVars

			private UltraTreeNodeColumn column;

			#endregion PrivateVars

			#region Constructor

			internal ColumnItem( UltraTreeNodeColumn column )
			{
				this.column = column;
			}

			#endregion Constructor

			#region Column

			internal UltraTreeNodeColumn Column
			{
				get
				{ 
					return this.column;
				}
			}

			#endregion Column

			#region ToString

			public override string ToString() 
			{
				// A null column represents the "none" entry.
				if ( null == this.column )
					return Infragistics.Shared.SR.GetString( "LDR_None" );

				return this.column.ToString();
			}

			#endregion ToString
		}

		#endregion ColumnItem Class
	}
}
