#region Using directives

using System;
using System.Text;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win;

#endregion // Using directives
namespace Infragistics.Win.UltraWinTree
{
	public partial class UltraTreeNode : KeyedSubObjectBase, ISerializable,
		ICloneable, IComparable, ISelectableItem, IDeserializationCallback
	{
		#region ChangedBoundCellsHash

		/// <summary>
		/// Lazily builds a map from each data column to a "changed" flag, with every flag starting
		/// at false. Once the map exists, each later read first calls VerifyCachedCellValues.
		/// </summary>
		internal System.Collections.Hashtable ChangedBoundCellsHash
		{
			get
			{
				if ( null == this.changedBoundCellsHash )
				{
					this.changedBoundCellsHash = new System.Collections.Hashtable( this.Cells.Count );	
					TreeColumnsCollection columns = this.DataColumns;
					for ( int i = 0; i < columns.Count; i++ )
					{
						UltraTreeNodeColumn column = columns[i];

						this.changedBoundCellsHash.Add( column,	false );
					}
				}
				else
				{
					this.VerifyCachedCellValues( );
				}

				return this.changedBoundCellsHash;
			}
		}

		#endregion // ChangedBoundCellsHash 

		/// <summary>
		/// Sets every changed flag back to false but keeps the keys. Does nothing when there are no
		/// data columns or the map was never built.
		/// </summary>
		internal void ResetChangedBoundCellsHash( )
		{
			TreeColumnsCollection columns = this.DataColumns;
			
			if ( null != columns && null != this.changedBoundCellsHash )
			{
				for ( int i = 0; i < columns.Count; i++ )
				{
					UltraTreeNodeColumn column = columns[i];

					if ( this.changedBoundCellsHash.ContainsKey( column ) )
						this.changedBoundCellsHash[column] = false;
				}
			}
		}

		#region SetPendingCellValue

		/// <summary>
		/// Bound columns write straight through to the list object and are flagged as changed.
		/// Unbound columns only record the value as pending, and only when the column already has a
		/// pending entry. A value for an unknown column is dropped.
		/// </summary>
		internal void SetPendingCellValue( UltraTreeNodeColumn column, object value )
		{
			if ( this.IsBound( column ) )
			{
				// Call SetBoundCellValue for all the bound cells thar are changed, 
				// whether they are being edited or not.
				//
				this.SetBoundCellValue( column, value );

				System.Collections.Hashtable cellValues = this.ChangedBoundCellsHash;

				if ( cellValues.ContainsKey( column ) )
				{
					// Set it to true.
					cellValues[column] = true;
				}
			}
			else
			{
				System.Collections.Hashtable pendingCellValues = this.PendingCellValues;

				if ( pendingCellValues.ContainsKey( column ) )
				{
					pendingCellValues[column] = value;
				}
			}
		}

		#endregion // SetPendingCellValue

		#region CommitCellValue

		/// <summary>
		/// Overload for callers that only need to know whether a null or empty value is allowed,
		/// and not the substituted value.
		/// </summary>
		internal bool VerifyNullCellValue( UltraTreeNodeColumn column, object value )
		{
			object dummy = value;
			return this.VerifyNullCellValue( column, value, out dummy );
		}

		/// <summary>
		/// Returns false only when the value is null, DBNull or an empty string and the column
		/// disallows nulls. Any other value passes through unchanged in newValue. Under Automatic,
		/// a null becomes DBNull when the column is nullable for this node, and an empty string
		/// otherwise.
		/// </summary>
		internal bool VerifyNullCellValue( UltraTreeNodeColumn column, object value, out object newValue )
		{
			bool isEmptyString = value is string && 0 == ((string)value).Length;
			bool isDBNull = null == value || value is DBNull;

			bool isBound = column.IsNullable( this );

			Nullable nullable = column.Nullable;

			newValue = value;

			if ( ( isEmptyString || isDBNull ) )
			{
				switch ( nullable )
				{
					case Nullable.Disallow:
						return false;
					case Nullable.Automatic:
						newValue = isBound ? DBNull.Value : (object)string.Empty;
						break;
					case Nullable.DbNull:
						newValue = DBNull.Value;
						break;
					case Nullable.Nothing:
						newValue = null;
						break;
					case Nullable.EmptyString:
						newValue = string.Empty;
						break;
				}
			}
			return true;
		}

		/// <summary>
		/// Commits a single cell. A clean cell counts as success. The commit fails when columns are
		/// not shown or BeforeNodeUpdate is cancelled. Returns true only when something was
		/// actually committed, and AfterNodeUpdate fires only in that case.
		/// </summary>
		internal bool CommitCellValue( UltraTreeNodeColumn column )
		{
			if ( ! this.IsCellValueDirty( column ) )
				return true;

			if ( ! this.ShowColumnsResolved )
				return false;

			if ( null != this.owningControl )
			{
				CancelableNodeEventArgs args = new CancelableNodeEventArgs( this );
				this.owningControl.FireEvent( TreeEventIds.BeforeNodeUpdate, args );

				if ( args.Cancel )
					return false;
			}
			
			bool needNotification = false;

			if ( this.IsBound( column ) )
			{
				// The changed flag is cleared only when EndEdit succeeds, so a failed commit stays
				// dirty and can be retried or undone.
				needNotification = this.ListObjectEndEdit( column );
				
				if ( needNotification )
					this.ChangedBoundCellsHash[column] = false;
			}
			else
			{
				System.Collections.Hashtable cellValues = this.PendingCellValues;


				if ( ! cellValues.ContainsKey( column ) )
					return false;

				object val = cellValues[column];

				// A null pending entry means "no change". Because of this, null itself can never
				// be committed through the pending path.
				if ( null != val )
				{
					// The pending entry is nulled rather than removed, so the key stays for later
					// edits.
					cellValues[ column ] = null;

					this.SetCellValue( column, val );

					needNotification = true;
				}
			}

			if ( needNotification && null != this.owningControl )
			{	
				NodeEventArgs args = new NodeEventArgs( this );
				// This point is reached only when something was committed and the node belongs
				// to a control.
				this.owningControl.FireEvent( TreeEventIds.AfterNodeUpdate, args );
			}

			return needNotification;
		}

		/// <summary>
		/// Commits all pending changes on this node. If BeforeNodeUpdate is cancelled, the edits
		/// are rolled back without firing cancel events. AfterNodeUpdate fires whenever the method
		/// gets past the column check, even when nothing changed.
		/// </summary>
		internal bool CommitCellValues( )
		{
			if ( ! this.HasCellChanges )
				return true;

			if ( null != this.owningControl )
			{
				CancelableNodeEventArgs args = new CancelableNodeEventArgs( this );
				this.owningControl.FireEvent( TreeEventIds.BeforeNodeUpdate, args );

				if ( args.Cancel )
				{
					this.UndoEdit( false, false );
					return false;
				}
			}

			bool needNotification = false;

			if ( this.IsBound( ) )
			{
				needNotification = this.ListObjectEndEdit( );

				if ( needNotification )
					this.changedBoundCellsHash = null;
			}

			System.Collections.Hashtable cellValues = this.PendingCellValues;
			TreeColumnsCollection columns = this.DataColumns;
			// Check for null on the columns because DataColumns will return null if the node
			// is bound.
			// 
			if ( null == columns )
				return false;
			
			for ( int i = 0; i < columns.Count; i ++ )
			{
				UltraTreeNodeColumn column = columns[ i ];

				// Skip bound columns because PendingCellValues will be null for them.
				// 
				if ( this.IsBound( column ) )
					continue;

				if ( ! cellValues.ContainsKey( column ) )
					continue;

				object val = cellValues[ column ];

				if ( null != val )
				{
					// The value is written into CellValues directly, not through SetCellValue.
					// This skips the equality check, the data type conversion and the sort
					// invalidation.
					this.CellValues[ column ] = val;

					cellValues[ column ] = null;

					needNotification = true;
				}

			}

			if ( null != this.owningControl )
			{
				NodeEventArgs args = new NodeEventArgs( this );
				this.owningControl.FireEvent( TreeEventIds.AfterNodeUpdate, args );
			}

			return needNotification;
		}

		/// <summary>
		/// True when any data column has a non-null pending value or a true changed flag. Columns
		/// missing from either map are skipped.
		/// </summary>
		internal bool HasCellChanges
		{
			get
			{
				System.Collections.Hashtable cellValues = this.PendingCellValues;
				System.Collections.Hashtable hash = this.ChangedBoundCellsHash;
				TreeColumnsCollection columns = this.DataColumns;
				for ( int i = 0; i < columns.Count; i ++ )
				{
					UltraTreeNodeColumn column = columns[ i ];

					if ( null != cellValues && ! cellValues.ContainsKey( column ) )
						continue;

					if ( null != hash && ! hash.ContainsKey( column ) )
						continue;

					bool isBoundCellChanged = null != hash && hash[ column ] is bool
						? (bool)hash[ column ] : false;

					if ( ( null != cellValues && null != cellValues[ column ] ) || isBoundCellChanged )
						// Found col that is dirty, so return true.
						return true;
				}

				return false;
			}
		}

		/// <summary>
		/// A bound column known to the changed map is answered from its flag. Every other column is
		/// dirty only when it holds a non-null pending value.
		/// </summary>
		internal bool IsCellValueDirty( UltraTreeNodeColumn column )
		{
			if ( this.IsBound( column ) )
			{
				System.Collections.Hashtable hash = this.ChangedBoundCellsHash;
				if ( hash.ContainsKey( column ) )
					return (bool)hash[ column ];
			}

			System.Collections.Hashtable cellValues = this.PendingCellValues;
			if ( ! cellValues.ContainsKey( column ) )
				return false;

			return null != cellValues[ column ];
		}

		#endregion // CommitCellValue

		#region IEditableObject Methods

		internal void ListObjectBeginEdit( )
		{
			IEditableObject editObj = this.ListObject as IEditableObject;
			if ( null != editObj )
				editObj.BeginEdit( );

		}

		internal void ListObjectCancelEdit( )
		{
			IEditableObject editObj = this.ListObject as IEditableObject;
			if ( null != editObj )
				editObj.CancelEdit( );
		}

		internal bool ListObjectEndEdit( )
		{
			return this.ListObjectEndEdit( null );
		}

		/// <summary>
		/// Ends the edit on the list object when it implements IEditableObject. A failure raises
		/// DataError, which can show a message box, and then returns false. Without IEditableObject
		/// there is nothing to end, so the method reports success.
		/// </summary>
		internal bool ListObjectEndEdit( UltraTreeNodeColumn column )
		{
			IEditableObject editObj = this.ListObject as IEditableObject;
			
			if ( null != editObj )
			{
				try
				{
					editObj.EndEdit( );
				}
				catch ( Exception ex )
				{
					if ( null != this.owningControl )
					{
						DataErrorEventArgs args = new DataErrorEventArgs( 
							this, column, ex, null );
						this.owningControl.FireEvent( TreeEventIds.DataError, args );

						if ( args.DisplayMessageBox )
							Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show(
								args.ErrorTextResolved,
								SR.GetString( "DataError_MessageBox_Title" ),
								MessageBoxButtons.OK,
								MessageBoxIcon.Asterisk );
					}

					return false;
				}
			}
			else
			{
				// If it's a regular row that is bound to some data then don't do anything here
				// and allow the Commit to commit the changes.
				return true;
			}

			return true;
		}

		#endregion // IEditableObject Methods

		#region UndoEdit

		/// <summary>
		/// Throws away uncommitted edits. The list object's edit is cancelled and the changed flags
		/// and pending values are cleared. The Before and After cancel events are raised only when
		/// fireEvents is true, and a cancelled Before event leaves everything untouched.
		/// </summary>
		internal void UndoEdit( bool dirtyElements, bool fireEvents )
		{
			if ( fireEvents && null != this.owningControl )
			{
				CancelableNodeEventArgs args = new CancelableNodeEventArgs( this );
				this.owningControl.FireEvent( TreeEventIds.BeforeNodeCancelUpdate, args );

				if ( args.Cancel )
					return;
			}

			if ( this.IsBound( ) )
			{
				this.ListObjectCancelEdit( );

				this.ResetChangedBoundCellsHash( );
			}

			this.ResetPendingCellValues( );

            if (dirtyElements && this.owningControl != null)
            {
                // We reset the the pending cell values, but we also have to dirty the entire ui element
                // such that the ui elements will refresh with the new values. So call DirtyChildElements 
                // (just dirtying will only dirty the node ui elements, but not the cell ui elements. we 
                // need to dirty the cell ui elements as well).
                // 
                Infragistics.Win.UIElement uiElement = this.owningControl.UIElement;
                if ( null != uiElement )
                    uiElement.DirtyChildElements( );
            }

			if ( fireEvents && null != this.owningControl )
			{
				NodeEventArgs args = new NodeEventArgs( this );
				this.owningControl.FireEvent( TreeEventIds.AfterNodeCancelUpdate, args );
			}
		}

		#endregion // UndoEdit

		#region SetCellValue

		/// <summary>
		/// Sets the value of the cell at the specified column.
		/// </summary>
		/// <param name="column">Column of the cell whose value is to be reset.</param>
		/// <param name="value">Value to be set.</param>
		/// <remarks>
		/// <p class="body">
		/// Once the value is committed, the <b>UltraTree</b> fires an <see cref="UltraTree.AfterCellUpdate"/> event. 
		/// </p>
		/// </remarks>
		public void SetCellValue( UltraTreeNodeColumn column, object value )
		{
			#region Check Equality Of New Value

			// Compare with a boxed null object so that changes are committed even if only one value is null. 
			// This is needed because bound nodes could return null or DB_Null and comparisons
			// with this property might fail even though code might be assigning null for the time 
			// DB_Null was returned previously.
			//
			object currentValue = this.GetCellValueHelper( column, false );
			// Setting a value equal to the current one is a no-op, so no notification or sort
			// invalidation happens.
			bool isEqual = object.Equals( currentValue, value );
			
			if ( isEqual )
				return;

			#endregion // Check Equality Of New Value

			#region Convert Value To DataType and Fire DataError if needed

			string errorText = string.Empty;
			// A value that cannot be converted to the column's data type raises DataError and is
			// not stored. This check is made only when the node belongs to a control.
			if ( null != this.owningControl
				&& null == column.ConvertValueToDataType( this, value, out errorText ) )
			{
				DataErrorEventArgs args = new DataErrorEventArgs( 
					this, column, null, value, errorText, false );
				this.owningControl.FireEvent( TreeEventIds.DataError, args );

				if ( args.DisplayMessageBox )
					Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show(
						args.ErrorTextResolved,
						SR.GetString( "DataError_MessageBox_Title" ),
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk );

				return;
			}

			#endregion // Convert Value To DataType and Fire DataError if needed

			if ( this.IsBound( column ) )
			{
				this.SetBoundCellValue( column, value );
			}
			else
			{
				if ( null != this.pendingCellValues )
					// Clear the pending value for this column since unbound columns follow parent
					// bound column's pattern where this entry only remains if there are outstanding changes.
					//
					this.SetPendingCellValue( column, null );

				// set cell value into the CellValues hashtable 
				Hashtable cellValues = this.CellValues;

				if ( cellValues.ContainsKey( column ) )
					cellValues[ column ] = value;				
			}

			// If this is a sorted column then dirty the sorted node collections associated with
			// the container.
			//
			if ( null != this.owningControl && null != column && SortType.None != column.SettingsResolved.SortType )
			{
				// Changing a value in a sorted column makes the sorted node collections stale, so
				// they are marked for re-sorting.
				column.ColumnSet.DirtySortForAssociatedNodesCollections( this.owningControl );
			}

			this.NotifyPropChange( PropertyIds.Value );
		}

		/// <summary>
		/// Writes the value through the bound property and opens an edit on the list object before
		/// writing. The list object is left untouched when the value is unchanged, but the cell is
		/// still flagged as changed.
		/// </summary>
		private void SetBoundCellValue( UltraTreeNodeColumn column ,object value )
		{
			if ( ! this.IsBound( column ) )
				return;

			#region Get Prop. Descriptor And Begin Edit, set value

			PropertyDescriptor prop = this.GetBoundPropertyDescriptor(
				column );

			if ( null == prop )
				return;

			this.ListObjectBeginEdit( );

			// Only set the value on the list object when it differs from the current one.
			//
			if ( ! object.Equals( prop.GetValue( this.listObject ), value ) )
				prop.SetValue( this.listObject, value );

			#endregion // Get Prop. Descriptor And Begin Edit, set value	

			#region Set ChangedBoundCellsHash

			System.Collections.Hashtable hash = this.ChangedBoundCellsHash;
			if ( hash.ContainsKey( column ) )
				// Set it to true.
				hash[ column ] = true;			

			#endregion // Set ChangedBoundCellsHash
		}

		#endregion // SetCellValue

		#region GetCellValue

		/// <summary>
		/// Gets the value of the cell at the respective column. If the value of the underlying object or entity 
		/// is db null object or null, then it returns the null object or null respectively.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// If you need to get the text of the specified column cell, then call <see cref="GetCellText"/> method.
		/// </p>
		/// </remarks>
		public object GetCellValue( UltraTreeNodeColumn column )
		{
			return this.GetCellValueHelper( column, false );
		}

		/// <summary>
		/// Values are read in this order: the live editor value, when requested and this cell is in
		/// edit mode; then a non-null pending value; then the unbound store; then the bound
		/// property. Throws on a null column.
		/// </summary>
		internal object GetCellValueHelper( UltraTreeNodeColumn column, bool useEditorValueWhenInEditMode )
		{
			#region Vargs Check

			if ( null == column )
				throw new ArgumentNullException( );

			#endregion // Vargs Check

			#region Get PendingCellValues

			// If the PendingCellValues has pending value in it for the passed in column,
			// return it since those changes have not been committed 
			if ( useEditorValueWhenInEditMode && this.IsActive
				&& null			!= this.owningControl
				&& this.owningControl.ActiveCellColumn == column 
				&& this.owningControl.IsCellInEditMode )
			{
				// GetCellEmbeddableElement returns the editor element for the given column.
				// 
				EmbeddableUIElementBase embeddableElem = this.GetCellEmbeddableElement( column );
				
				if ( null == embeddableElem )
					return null;
				
				return embeddableElem.Editor.Value;
			}

			Hashtable cellValues = this.PendingCellValues;
			object pendingValue = cellValues.ContainsKey( column ) ? cellValues[ column ] : null;

			if ( null != pendingValue )
				return pendingValue;
	
			#endregion // Get PendingCellValues

			#region Get PropertyDescriptor

			// Get the property descriptor. This will return null if the passed 
			// in column is unbound
			//
			PropertyDescriptor prop = this.GetBoundPropertyDescriptor( column );

			#endregion // Get PropertyDescriptor 

			#region Get Unbound Cell Value
			
			// If the column is unbound, then return the value from the CellValues
			// Hashtable
			//
			if ( null == prop )
			{
				Hashtable cellVals = this.CellValues;
				if ( cellVals.ContainsKey( column ) )
					return cellVals[ column ];

				// In column set view in multi-band grouping, return the description as cell value for the
				// expansion indicator column in non-band nodes.
				// 
				if ( null != this.owningControl && ViewStyle.MultiBand == this.owningControl.ViewStyleResolved && this.IsBandNode && column.IsExpansionIndicatorColumn )
					return this.Text;

				return null;
			}

			#endregion // Get Unbound Cell Value
			
			#region Get Bound Celll Value

			object obj = this.ListObjectResolved;
			// If the obj is the same as UltraTree.dummyListObject, which should only be present
			// in the design data loader, don't access the data.
			// 
			object cellVal;
			if ( obj != UltraTree.dummyListObject )
			{
				try
				{
					// A getter that throws is reported as a null value rather than passed on to
					// the caller.
					cellVal = prop.GetValue( obj );
				}
				catch
				{
					cellVal = null;
				}
			}
			else
			{
				// The design-time placeholder list object yields sample data for the property type
				// instead of real data.
				return DataBindingUtils.GetSampleDataForType( prop.PropertyType );
			}

			#endregion // Get Bound Celll Value

			return cellVal;
		}

		/// <summary>
		/// Gets the text of the cell in the specified column.
		/// </summary>
		/// <param name="column">Column whose cell's text property is being retrieved.</param>
		/// <returns>Returns string representation of the cell in the specified column. If the value of the underlying object or entity 
		/// is db null object or null, then it returns the NullText property of the corresponding column if it is not a null reference (<b>Nothing</b> in Visual Basic).</returns>
		/// <remarks>
		/// <p class="body">
		/// If you need to get the value of the specified column cell, then call <see cref="GetCellValue"/> method.
		/// </p>
		/// </remarks>
		public string GetCellText( UltraTreeNodeColumn column )
		{
			// Null and DBNull both map to the column's NullText. Any other value is formatted by
			// the cell's editor, or by the column's editor when the cell has not been created.
			object cellValue = this.GetCellValue( column );

			if ( null == cellValue || cellValue == DBNull.Value )
				return column.SettingsResolved.NullText;

			UltraTreeNodeCell cell = this.Cells.HasCell( column ) ? this.Cells[column] : null;
			EmbeddableEditorBase editor = column.SettingsResolved.GetEditor( cell );
			object control;

			if ( null != cell )
				control = cell;
			else
				control = column;

			return editor.DataValueToText( cellValue, column.EditorOwner, control );
		}

		#endregion // GetCellValue

		#region Data Columns <-> Display Columns Mapping Code

		/// <summary>
		/// Returns the data column from a display column.
		/// </summary>
		internal UltraTreeNodeColumn GetDataColumnFromDisplayColumn( UltraTreeNodeColumn displayColumn )
		{
			return this.GetDataColumnFromDisplayColumn( displayColumn, false );
		}

		/// <summary>
		/// The allowNull parameter is not used here.
		/// </summary>
		internal UltraTreeNodeColumn GetDataColumnFromDisplayColumn( UltraTreeNodeColumn displayColumn, bool allowNull )
		{
			if ( null == displayColumn )
				return null;

			UltraTreeColumnSet displayColumnSet = this.DisplayColumnSetResolved;
			UltraTreeColumnSet dataColumnSet = this.DataColumnSetResolved;

			return displayColumnSet.DataColumnCache.DataColumnFromDisplayColumn( dataColumnSet, displayColumn );
		}

		/// <summary>
		/// Returns the display column from a data column.
		/// </summary>
		internal UltraTreeNodeColumn GetDisplayColumnFromDataColumn( UltraTreeNodeColumn dataColumn )
		{
			// Tries three things in turn: the column named by MapToColumn, then a display column
			// with the same key, then the same index in the display set. Returns null when none of
			// them match.
			if ( null == dataColumn )
				return null;

			UltraTreeColumnSet displayColumnSet = this.DisplayColumnSetResolved;
			UltraTreeColumnSet dataColumnSet = this.DataColumnSetResolved;

			// If they are they same collection, then the display column is the same
			// as the data column.
			if ( displayColumnSet == dataColumnSet )
				return dataColumn;

			VisibleColumnsCollection displayColumns = displayColumnSet.VisibleColumns;
			VisibleColumnsCollection dataColumns = dataColumnSet.VisibleColumns;

			// Check if the data column's key is in the display column collection.
			// If it is there then return the display column from the display collection.
			//
			string mapToColumn = dataColumn.MapToColumn;
			if ( null != mapToColumn && mapToColumn.Length > 0 && displayColumns.Exists( mapToColumn ) )
				return displayColumns[ mapToColumn ];

			string dataColumnKey = dataColumn.Key;
			if ( null != dataColumnKey && dataColumnKey.Length > 0 && displayColumns.Exists( dataColumnKey ) )
				return displayColumns[ dataColumnKey ];

			// Try to get it by index.
			if ( dataColumn.Index >= 0 && dataColumn.Index < displayColumnSet.Columns.Count )
				return displayColumnSet.Columns[ dataColumn.Index ];

			return null;
		}

		#endregion // Data Columns <-> Display Columns Mapping Code

		#region DisplayChapteredProperties, DataColumnSetResolved

		/// <summary>
		/// Returns the column set that provides the data columns of this node.
		/// </summary>
		public UltraTreeColumnSet DataColumnSetResolved
		{
			get
			{
				return this.GetColumnSet( NodeColumnRelationship.Data );
			}
		}

		/// <summary>
		/// Returns the column set that is used to display the cells of this node.
		/// </summary>
		public UltraTreeColumnSet DisplayColumnSetResolved
		{
			get
			{
				return this.GetColumnSet( NodeColumnRelationship.Display );
			}
		}

		/// <summary>
		/// Horizontally scrolls the layout to bring the specified cell into view - a cell being an intersection of this node and the specified column.
		/// </summary>
		/// <param name="column">Cell in that column will be brought into view.</param>
		/// <remarks>
		/// <p class="body">
		/// This method horizontally scrolls the layout in node's areas such that the cell in the specified column is brought into view. If it's already in view calling this method has no effect.
		/// </p>
		/// </remarks>
		public void BringCellIntoView( UltraTreeNodeColumn column )
		{
			this.BringColumnIntoViewHelper( column, LayoutItemType.Cell );
		}

		/// <summary>
		/// Horizontally scrolls the layout to bring the specified cell's label into view - a label being an intersection of this node and the specified column.
		/// </summary>
		/// <param name="column">Cell in that column will be brought into view.</param>
		/// <remarks>
		/// <p class="body">
		/// This method horizontally scrolls the layout in node's areas such that the label for the specified column is brought into view. If it's already in view calling this method has no effect.
		/// </p>
		/// </remarks>
		public void BringLabelIntoView( UltraTreeNodeColumn column )
		{
			this.BringColumnIntoViewHelper( column, LayoutItemType.Header );
		}

		internal void BringColumnIntoViewHelper( UltraTreeNodeColumn column, LayoutItemType layoutItemType )
		{
			if ( null == this.owningControl )
				return;

			UltraTreeColumnSet displayColumnSet = this.DisplayColumnSetResolved;
			// Throws when the column does not belong to this node's display column set, or when
			// the node has no display column set.
			if ( null == displayColumnSet || ! displayColumnSet.Columns.Contains( column ) )
			{
				throw new Exception( SR.GetString( "UltraTreeNode_Exception_BringCellIntoView" ) );
			}

			NodeLayoutLabelPosition labelPosition = displayColumnSet.SettingsResolved.LabelPosition;
			NodeLayoutLabelStyle	labelStyle		= displayColumnSet.SettingsResolved.LabelStyle;

			// If labels are not displayed or displayed separately then return.
			if ( LayoutItemType.Header == layoutItemType 
				&& ( NodeLayoutLabelPosition.None	== labelPosition 
					|| NodeLayoutLabelStyle.Separate == labelStyle ) )
				return;

			// If we are displaying only the labels then cells are not displayed. So return if the
			// layoutItemType is cell.
			if ( LayoutItemType.Cell == layoutItemType && NodeLayoutLabelPosition.LabelOnly == labelPosition )
				return;

			// Make sure the node is completely displayed. Otherwise GetCellRectInNode will return an empty
			// and this method will be useless.
			this.BringIntoViewHelper( false, false );

			ColumnSetLayoutManager.LayoutPositionCalculator positionCalculator = new ColumnSetLayoutManager.LayoutPositionCalculator( this );
			Rectangle rect = positionCalculator[ column, layoutItemType ];

			// This represents the amount by which to increment various x coordinates to get the
			// absolute coordinates.
			//
			int xIncrement = this.Indentation;
			if ( this.Level > 0 )
			{
				int extraIndent = this.owningControl.ShouldIndentRootLevel ? this.owningControl.IndentResolved : 0;

				xIncrement += extraIndent;
			}

			int scrollPosition = this.owningControl.ScrollbarControl.HScrollPosition;
			// Cell rectangles are relative to the node, so the node's indentation is added to get
			// the x positions that the horizontal scrollbar works in. The control's root indent is
			// added only for nodes below the root level.
			int startX = rect.Left + xIncrement;
			int endX = rect.Right + xIncrement;
			Size viewableAreaSize = this.owningControl.ViewableArea.Size;

			// If it's all in view, return.
			if ( startX >= scrollPosition && endX < scrollPosition + viewableAreaSize.Width )
				return;

			if ( startX < scrollPosition )
				this.owningControl.ScrollbarControl.HScrollPosition = startX;
			else if ( endX > scrollPosition + rect.Width )
			{
				// If the cell's width is more than the viewable area's width then scroll it to the left.
				if ( rect.Width > viewableAreaSize.Width )
					// We are scrolling in the direction of the horizontal scroll so set it to the left edge.
					this.owningControl.ScrollbarControl.HScrollPosition = startX;
				else
				{
					// Otherwise substract the right overhanging area's width and scroll the cell towards the right direction
					// just enough for it to fit in the viewable area.
					startX -= viewableAreaSize.Width - rect.Width;
					this.owningControl.ScrollbarControl.HScrollPosition = startX;
				}
			}
		}

		#endregion // DisplayChapteredPropertiesResolved, DataColumnSetResolved

		#region ListIndex

		/// <summary>
		/// Returns the numeric index (based on the DataList of the associated TreeNodesClollection) of 
		/// the bound node for this UltraTreeNode (-1 if the node is not bound).
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[Browsable( false )]
		public int ListIndex
		{
			get
			{
				return null != this.ParentNodesCollection && null != this.ParentNodesCollection.BoundNodeList
					? this.ParentNodesCollection.BoundNodeList.IndexOf( this ) : -1;
			}
		}

		#endregion // ListIndex

		#region ListObject

		/// <summary>
		/// Returns the object from the data list that this node is bound to.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[Browsable( false )]
		public object ListObject
		{
			get
			{
				// Verify the cached list object if the list change notifications for the list
				// are supressed during editing because list changes could have occurred while in
				// edit node and could have added/removed nodes. This in turn would change the
				// list object for those nodes. Use data list version to detect list changes.
				// 
				if ( this.IsBound( ) && this.verifiedDataListVersion != this.ParentNodesCollection.dataListVersion )
				{
					// Verify the cached list object.
					int index = this.ListIndex;
					if ( index >= 0 )
					{
						this.listObject = this.ParentNodesCollection.DataList[ index ];
						this.verifiedDataListVersion = this.ParentNodesCollection.dataListVersion;
					}
				}

				return this.listObject;
			}
		}

		#endregion // ListObject

		#region IsBandNode, BandName
		
		/// <summary>
		/// Indicates whether the associated node represents a band.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <see cref="IsBandNode"/> property indicates whether the associated node represents a band. 
		/// If this property returns <b>True</b>, then you can get the name of the band by accessing the 
		/// associated <see cref="BandName"/> property.
		/// </p>
		/// </remarks>
		[Browsable( false )]
		public bool IsBandNode
		{
			get
			{
				return this.isBandNode;
			}
		}

		/// <summary>
		/// Gets bandname of the underlying chapter in cases when the associated node represents
		/// a band.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// If the associated node represents a band, this <see cref="BandName"/> property returns the
		/// property name of the underlying chapter. Otherwise it returns the data member of the
		/// parent nodes collection.
		/// </p>
		/// </remarks>
		[Browsable( false )]
		public string BandName
		{
			get
			{
				if ( this.IsBandNode )
					return this.propertyDescriptorInfo.GetFirstChapteredPropertyDescriptorName( );
				else
					return this.ParentNodesCollection.dataMember;
			}
		}

		#endregion // IsBandNode, BandName

		#region BoundRootDescendantCount Related Code

		internal int BoundRootDescendantCount
		{
			get
			{
				return this.boundRootDescendantCount;
			}
			// Negative values are clamped to 0, so over-decrementing cannot produce a negative
			// count.
			set
			{
				if ( this.boundRootDescendantCount == value )
					return;

				// Check to make sure the value is not negative.
				//
				if ( value < 0 )
				{
					this.boundRootDescendantCount = 0;
					return;
				}
                
				this.boundRootDescendantCount = value;
			}
		}

		internal void DecrementBoundRootDescendantCount()
		{
			this.DecrementBoundRootDescendantCount( 1 );
		}

		/// <summary>
		/// Applies the change to this node and to every ancestor up to the control, so each level's
		/// count includes all bound descendants.
		/// </summary>
		internal void DecrementBoundRootDescendantCount( int count )
		{
			if ( 0 == count )
				//Nothing to do.
				return;

			this.BoundRootDescendantCount -= count;

			if ( null != this.Parent )
			{
				this.parent.DecrementBoundRootDescendantCount( count );
			}
			else if ( null != this.ParentNodesCollection && null != this.Control )
			{
				// Call the DecrementBoundRootDescendantCount on the UltraTree.				
				this.Control.DecrementBoundRootDescendantCount( count );
			}
		}

		internal void IncrementBoundRootDescendantCount()
		{
			this.BoundRootDescendantCount += 1;

			if ( null != this.Parent  )
			{
				this.parent.IncrementBoundRootDescendantCount(  );
			}
			else if ( null != this.ParentNodesCollection && null != this.Control )
			{
				// Call the IncrementBoundRootDescendantCount on the UltraTree.
				this.Control.IncrementBoundRootDescendantCount(  );
			}
		}

		#endregion // BoundRootDescendantCount Related Code

		#region IsBound/GetBoundPropertyDescriptor/GetDataType

		/// <summary>
		/// A column is bound when its key names a property, whether non-chaptered or chaptered, of
		/// this node's property descriptor info. Non-chaptered properties take precedence.
		/// </summary>
		internal System.ComponentModel.PropertyDescriptor GetBoundPropertyDescriptor( UltraTreeNodeColumn column )
		{
			#region Vargs Check

			if ( null == column )
				throw new System.NullReferenceException( "column" );

			#endregion // Vargs Check

			#region Validate and get property descriptor if possible

			string bindingName = column.Key;

			if ( null == this.PropertyDescriptorInfo )
				return null;

			if ( null == this.PropertyDescriptorInfo )
				return null;

			PropertyDescriptor prop = this.PropertyDescriptorInfo.GetNonChapteredPropertyDescriptor( bindingName );

			if ( null != prop )
				return prop;

			prop = this.PropertyDescriptorInfo.GetChapteredPropertyDescriptor( bindingName );

			if ( null != prop )
				return prop;

			#endregion // Validate and get property descriptor if possible

			return null;
		}

		internal System.Type GetDataType( UltraTreeNodeColumn column )
		{
			#region Vargs Check

			if ( null == column )
				throw new NullReferenceException( "column" );

			#endregion // Vargs Check

			#region Get Type From Data Source

			// A column with an empty key never uses the data source type and falls back to the
			// column's DataType.
			if ( column.Key.Length > 0 )
			{
				System.ComponentModel.PropertyDescriptor descriptor = this.GetBoundPropertyDescriptor( column );

				if ( null != descriptor )
					return descriptor.PropertyType;
			}

			#endregion // Get Type From Data Source

			#region Get type from the column

			return column.DataType;

			#endregion // Get type from the column
		}

		#endregion // IsBound/GetBoundPropertyDescriptor/GetDataType

		#region GetNodesWithoutVerification/HasNodesWithoutVerification

		internal TreeNodesCollection GetNodesWithoutVerification()
		{
			if ( false == this.HasNodesWithoutVerification )
				return null;

			return this.nodes;
		}

		internal bool HasNodesWithoutVerification
		{
			get
			{
				return this.HasNodesCollectionBeenCreated && this.nodes.ListCount > 0;
			}
		}

		#endregion // GetNodesWithoutVerification/HasNodesWithoutVerification 

		#region IsBound

		internal bool IsBound( UltraTreeNodeColumn column )
		{
			#region Vargs Check

			if ( null == column )
				throw new NullReferenceException( "column" );

			#endregion // Vargs Check

			if ( null != this.GetBoundPropertyDescriptor( column ) )
				return true;

			return false;
		}

		private bool IsBoundOrHasBoundDescendant
		{
			get
			{
				// Use the cached bound descendant count here. Otherwise binding to a datatable
				// with self-referential relation takes too long to load.
				//
				if ( null != this.ParentNodesCollection && this.ParentNodesCollection.IsBound )
					return true;

				return this.boundRootDescendantCount != 0;
			}
		}

		#endregion // IsBound

		#region ListObjectResolved

		internal object ListObjectResolved
		{
			get
			{
				object listObject = null;

				// A band node has no list object of its own, so it uses its parent's. A band node
				// without a parent resolves to null.
				if ( false == this.isBandNode )
				{
					listObject = this.ListObject;
				}
				else
				{
					if ( null != this.parent )
					{
						// We are now getting the Resolved list object from the parent

						listObject = this.parent.ListObject;
					}
				}
            
				return listObject;
			}
		}    

		#endregion // ListObjectResolved

		#region PropertyDescriptorInfo Property

		internal PropertyDescriptorInfo PropertyDescriptorInfo
		{
			get
			{
				return this.propertyDescriptorInfo;
			}
			set
			{
				this.propertyDescriptorInfo = value;
			}
		}
	
		#endregion PropertyDescriptorInfo Property

		#region SparseArrayOwnerData property

		internal object SparseArrayOwnerData
		{
			get
			{
				return this.sparseArrayOwnerData;
			}

			set
			{
				this.sparseArrayOwnerData = value;
			}
		}
		#endregion // SparseArrayOwnerData property

		#region VerifyCanCutCopyOrPaste

		internal void VerifyCanCutCopyOrPaste( )
		{
			// Should not cut/copy/paste bound nodes...
			if ( this.IsBoundOrHasBoundDescendant )
				throw new InvalidOperationException( SR.GetString("LE_Exception_54") );

		}

		#endregion VerifyCanCutCopyOrPaste

		#region VerifyCanReposition

		private void VerifyCanReposition(TreeNodesCollection originalNodesCollection, TreeNodesCollection newNodesCollection)
		{
			// Should not move bound nodes from place to place...
			if (originalNodesCollection != null && originalNodesCollection.IsBound )
				throw new InvalidOperationException( SR.GetString("LE_Exception_52") );

			// Don't allow to add unbound nodes to a bound tree
			if (newNodesCollection != null && newNodesCollection.IsBound )
				throw new InvalidOperationException( SR.GetString("LE_Exception_53") );
		}

		#endregion VerifyCanReposition

		#region InitializeIndex
		internal void InitializeIndex(int index)
		{
			this.index = index;
		}
		#endregion InitializeIndex

		#region CellClickActionResolved

		/// <summary>
		/// Uses the first CellClickAction that is explicitly set, looking in this order: the node's
		/// own override, the parent collection's, the node level's, and then the control's. When
		/// none of them is set, the result is SelectNodeOnly.
		/// </summary>
		internal CellClickAction CellClickActionResolved
		{
			get
			{
				Override nodeOverride = this.HasOverride && this.Override.ShouldSerializeCellClickAction( )
					? this.Override : null;

				Override nodesCollOverride = null == nodeOverride && this.ParentNodesCollection.HasOverride 
					&& this.ParentNodesCollection.Override.ShouldSerializeCellClickAction( )
					? this.ParentNodesCollection.Override : null;

				Override levelOverride = null == nodesCollOverride && null != this.owningControl 
					&& this.owningControl.HasNodeLevelOverride( this.Level )
					&& this.owningControl.NodeLevelOverrides[ this.Level ].ShouldSerializeCellClickAction( )
					? this.owningControl.NodeLevelOverrides[ this.Level ] : null;

				Override ovrride = null == levelOverride && null != this.owningControl 
					&& this.owningControl.Override.ShouldSerializeCellClickAction( )
					? this.owningControl.Override : null;

				if ( null != nodeOverride )
					return nodeOverride.CellClickAction;
				else if ( null != nodesCollOverride )
					return nodesCollOverride.CellClickAction;
				else if ( null != levelOverride )
					return levelOverride.CellClickAction;
				else if ( null != ovrride )
					return ovrride.CellClickAction;

				return UltraWinTree.CellClickAction.SelectNodeOnly;
			}
		}

		#endregion // CellClickActionResolved

		#region CellPositions
		
		internal Hashtable CellPositions
		{
			get
			{
				if ( null == this.owningControl )
					return null;

				if ( null == this.layoutPositionCalculator )
				{
					this.layoutPositionCalculator = new ColumnSetLayoutManager.LayoutPositionCalculator( this );
				}

				return this.layoutPositionCalculator.CellPositions;
			}
		}

		/// <summary>
		/// True only when columns are shown and at least one visible column has a non-empty cell
		/// rectangle.
		/// </summary>
		internal bool DisplaysCells
		{
			get
			{
				if ( ! ShowColumnsResolved )
					return false;

				Hashtable cellPositions = this.CellPositions;
				if ( null == cellPositions )
					return false;

				UltraTreeColumnSet columnSet = this.DisplayColumnSetResolved;
				if ( null == columnSet )
					return false;

				VisibleColumnsCollection columns = columnSet.VisibleColumns;
				for ( int i = 0; i < columns.Count; i++ )
				{
					UltraTreeNodeColumn column = columns[i];
					if ( cellPositions.Contains( column ) )
					{
						// We've found a cell in the node.
						if ( ! ((Rectangle)cellPositions[ column ]).IsEmpty )
							return true;
					}
				}

				return false;
			}
		}

		#endregion // CellPositions

		#region AllowCellEdit Member Code

		[LocalizedDescription( "LD_P_UltraTreeNode_AllowCellEdit" )]
		[LocalizedCategory( "LC_Behavior" )]
		public AllowCellEdit AllowCellEdit
		{
			get
			{
				return this.allowCellEdit;
			}

			set
			{
				if ( value != this.allowCellEdit )
				{
					this.allowCellEdit = value;

					this.NotifyPropChange( PropertyIds.AllowCellEdit );
				}
			}
		}

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeAllowCellEdit()
		{
			return AllowCellEdit.Default != this.allowCellEdit;
		}

		/// <summary>
		/// Resets the <see cref="AllowCellEdit"/> to its default value
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAllowCellEdit()
		{
			this.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Default;
		}

		#endregion // AllowCellEdit Member Code

		#region CanCellEnterEditMode

		internal bool CanCellEnterEditMode( UltraTreeNodeColumn column )
		{
			return null != column && column.SettingsResolved.CanCellEnterEditMode( this );
		}

		internal bool IsCellReadOnly( UltraTreeNodeColumn column )
		{
			return null != column && column.SettingsResolved.IsCellReadOnly( this );
		}

		internal bool IsCellEnabled( UltraTreeNodeColumn column )
		{
			return null != column && column.SettingsResolved.IsCellEnabled( this );
		}

		#endregion // CanCellEnterEditMode

		#region GetFirstActivateableNodeInCollection

		/// <summary>
		/// Returns the first node in the parent collection that is enabled and visible. When
		/// mustDisplayCells is true, the node must also display cells and must not have cell
		/// editing disabled. Returns null when the collection's parent node is collapsed.
		/// </summary>
		internal UltraTreeNode GetFirstActivateableNodeInCollection( bool mustDisplayCells )
		{
			UltraTreeNode retVal = null;

			TreeNodesCollection coll = this.ParentNodesCollection;

			if ( null != coll )
			{
				if ( null == coll.ParentNode || coll.ParentNode.Expanded )
				{
					for ( int i = 0; i < coll.Count; i++ )
					{
						UltraTreeNode n = coll[i];

						// Make sure the node is enabled.
						//
						if ( ! n.EnabledResolved )
							continue;

						// Make sure the node is visible.
						//
						if ( ! n.VisibleResolved )
							continue;

						if ( mustDisplayCells && ! ( n.DisplaysCells 
							&& ( Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled != n.AllowCellEdit ) ) )
							continue;

						retVal = n;
						break;
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Mirror of the method above that scans from the end of the collection.
		/// </summary>
		internal UltraTreeNode GetLastActivateableNodeInCollection( bool mustDisplayCells )
		{
			UltraTreeNode retVal = null;

			TreeNodesCollection coll = this.ParentNodesCollection;

			if ( null != coll )
			{
				if ( null == coll.ParentNode || coll.ParentNode.Expanded )
				{
					for ( int i = coll.Count - 1; i >= 0; i-- )
					{
						UltraTreeNode n = coll[i];

						// Make sure the node is enabled.
						//
						if ( ! n.EnabledResolved )
							continue;

						// Make sure the node is visible.
						//
						if ( ! n.VisibleResolved )
							continue;

						if ( mustDisplayCells && ! ( n.DisplaysCells 
							&& ( Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled != n.AllowCellEdit ) ) )
							continue;

						retVal = n;
						break;
					}
				}
			}

			return retVal;
		}

		#endregion // GetFirstActivateableNodeInCollection

		#region ActivateCell

		/// <summary>
		/// Sets the active cell to the specified column which must be associated with the control's <see cref="UltraTree.DisplayLayout"/>.
		/// </summary>
		/// <param name="column"></param>
		/// <returns>True if the active cell was set successfully.</returns>
		/// <remarks>
		/// <p class="note"><b>Note:</b> If this node is not active, the active node is first set to this node during this method's call.</p>
		/// </remarks>
		/// <seealso cref="UltraTree.DisplayLayout"/>
		/// <seealso cref="UltraTree.ActiveCellColumn"/>
		/// <seealso cref="UltraTree.ActiveCell"/>
		/// <seealso cref="UltraTree.ActiveNode"/>
		/// <seealso cref="BeginCellEdit"/>
		/// <seealso cref="EndCellEdit"/>
		public bool ActivateCell( UltraTreeNodeColumn column )
		{
			return null != this.owningControl && this.owningControl.SetActiveCellHelper( this, column );
		}

		#endregion // ActivateCell

		#region BeginCellEdit

		/// <summary>
		/// Enters into edit mode for the specified cell. Specified column must be in this node's visible columns
		/// (<see cref="ColumnSetResolved"/>) and must be in <see cref="UltraTreeColumnSet.VisibleColumns"/> collection.
		/// </summary>
		/// <param name="column"></param>
		/// <remarks>
		/// <p class="note"><b>Note:</b> If this node is not active, the active node is first set to this node during this method's call.</p>
		/// </remarks>
		public bool BeginCellEdit( UltraTreeNodeColumn column )
		{
			// Returns false when an edit mode event is already in progress, so the edit cannot be
			// re-entered from inside its own event handler. It also returns false when focus
			// cannot be taken. The editor is entered only when it can edit the column's data type.
			if ( null != this.owningControl && this.ActivateCell( column ) )
			{
				// If the before or after cell enter edit mode events for the control are
				// in progress then return false.
				// 
				if ( this.owningControl.EventManager.InProgress( TreeEventIds.BeforeCellEnterEditMode )
					|| this.owningControl.EventManager.InProgress( TreeEventIds.AfterCellEnterEditMode )
					)
					return false;

                if (!this.owningControl.SetFocus())
                    return false;

				EmbeddableUIElementBase embeddableUIElement = this.GetCellEmbeddableElement( this.owningControl.ActiveCellColumn );
				if ( null != embeddableUIElement )
				{
					EmbeddableEditorBase editor = embeddableUIElement.Editor;

					if ( editor.CanEditType( column.DataType ) )
						return editor.EnterEditMode( embeddableUIElement );
				}
			}

			return false;
		}

		#endregion // BeginCellEdit

		#region EndCellEdit

		/// <summary>
		/// Exits the edit mode of the specified cell.
		/// </summary>
		/// <param name="cancel">True to cancel the changes being made in the current edit session.</param>
		/// <returns>True if the edit mode was exited successfully.</returns>
		/// <remarks>
		/// <p class="note"><b>Note:</b> The edit session fails if it is invalidated by the active editor.</p>
		/// </remarks>
		public bool EndCellEdit( bool cancel )
		{
			if ( null != this.owningControl && this.owningControl.IsCellInEditMode && this.IsActive )
			{
				if ( this.owningControl.EventManager.InProgress( TreeEventIds.BeforeCellExitEditMode )
					|| this.owningControl.EventManager.InProgress( TreeEventIds.AfterCellExitEditMode ) )
					return false;

				bool exitedEdit = true;
				EmbeddableUIElementBase embeddableUIElement = this.GetCellEmbeddableElement( this.owningControl.ActiveCellColumn );

				if ( null != embeddableUIElement )
				{
					EmbeddableEditorBase editor = embeddableUIElement.Editor;
					// If exiting edit mode is refused, focus is returned to the editor so the user
					// can correct the value.
					exitedEdit = editor.ExitEditMode( false, ! cancel );

					if ( !exitedEdit && editor.CanFocus )
						editor.Focus();
				}

				return exitedEdit;
			}

			return false;
		}

		#endregion // EndCellEdit

		#region CellMouseDown processing code

		internal void OnCellMouseDown( CellMouseDownInfo info )
		{
			// If the active node is already editing this cell then don't alter the current
			// state of the object.
			if ( null != this.owningControl && this.owningControl.IsActiveCell( this, info.CellElement.DataColumn ) && this.owningControl.IsCellInEditMode )
				return;

			if ( null != this.owningControl && this.owningControl.IsCellInEditMode )
			{
				// Exit the edit mode here after the checks for the double clicking in the already
				// active cell. If the end edit process got cancelled then eat the message and return.
				// 
				if ( ! this.owningControl.ActiveNode.EndCellEdit( false ) )
				{
					info.EatMessage = true;
					info.NotifyParentElement = false;
					return;
				}
			}

			UltraTreeNode node = null != info.CellElement ? info.CellElement.Node : null;

			// If the control is null, then return.
			// 
			if ( null != node && null == node.Control )
				return;

			// Clicks on cells that cannot be activated are consumed, so the node does not react to
			// them.
			if ( ! info.CellElement.Column.SettingsResolved.CanActivateCell( info.CellElement.Node ) )
			{
				info.EatMessage = true;
				info.NotifyParentElement = false;
				return;
			}

			CellClickAction cellClickAction = this.CellClickActionResolved;

			switch ( cellClickAction )
			{
				case CellClickAction.SelectNodeOnly:
				{
					// Don't eat the message here because we allowing the selection to
					// change. And if we set this, then the node ui element wont' get the
					// message.
					//
					info.EatMessage = false;

					// Let the node know (the node's UIElement) about this message.
					//
					info.NotifyParentElement = true;
					break;
				}
				case CellClickAction.EditCell:
				case CellClickAction.EditCellSelectText:
				case CellClickAction.ActivateCell:
				{
					if ( MouseButtons.Left == info.MouseEventArgs.Button )
					{
						UltraTreeNodeColumn cell = info.CellElement.DataColumn;

						if ( this.ActivateCell( cell ) )
						{
							// Mouse down in button area (for eg. cell with combo button - pop up button) always works.
							//
							if ( info.PointInButtonArea && cell.SettingsResolved.CanCellEnterEditMode( this ) && ! cell.SettingsResolved.IsCellReadOnly( this ) 
								|| info.PointInEditArea && ( cellClickAction == CellClickAction.EditCell || cellClickAction == CellClickAction.EditCellSelectText ) )
							{
								this.BeginCellEdit( cell );

								info.EatMessage = true;

								info.NotifyParentElement = false;
							}
						}
						else
						{
							info.EatMessage = true;
							info.NotifyParentElement = false;
						}
					}
					
					break;
				}

				default:
				{
					break;
				}
			}
		}

		#endregion // CellMouseDown processing code

		#region GetPreviousVisibleNodeAtSameLevel

		/// <summary>
		/// Gets the previous enabled visible node at the same level.
		/// </summary>
		internal UltraTreeNode GetPreviousVisibleNodeAtSameLevel( )
		{
			// Searches backwards through the control's visible nodes for the nearest enabled node
			// at the same level. Returns null when this node is not visible or the node has no
			// control.
			int thisVisibleIndex = this.VisibleIndex;
			if( null == this.owningControl || -1 == thisVisibleIndex )
				return null;
        
			System.Collections.ArrayList visibleNodes = this.owningControl.VisibleNodesArray;
        
			for ( int index = thisVisibleIndex - 1; index >= 0; index-- )
			{
				UltraTreeNode node = visibleNodes[ index ] as UltraTreeNode;
                
				if ( node.EnabledResolved && node.Level == this.Level )
				{
					return node;
				}
			}
        
			return null;
		}
		#endregion //GetPreviousVisibleNodeAtSameLevel
	}

}
