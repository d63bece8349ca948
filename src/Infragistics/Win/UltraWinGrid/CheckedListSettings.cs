/*
 * Holds the checked-list settings of one UltraCombo and keeps its checked rows, values and text in
 * step with the data. The constructor hooks the combo's rows collection and
 * InitializeRowsCollection, so every later rows collection gets hooked too. Data changes then flow
 * through OnRowsCollectionDataChanged. That handler dirties the checked rows and compares them
 * with a saved snapshot to decide whether to raise CheckStateChanged, ValueChanged and
 * TextChanged. ToCheckState and FromCheckState convert between CheckState and the check column's
 * data type, used by the SetCheckState overloads. SetControlTextHelper maps typed text back to a
 * value list. OnDispose and OnRowsCollectionDisposed remove the handlers.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Specifies checked list settings for the Ultracombo.
	/// </summary>
    public class CheckedListSettings : EditorCheckedListSettings, ISerializable
	{
		#region Private/Internal Members

		/// <summary>
		/// Null and empty both mean no check state column; the CheckStateMember getter reports
		/// either as an empty string.
		/// </summary>
		private string checkStateMember           = null;
		private UltraCombo ultraCombo = null;
		/// <summary>
		/// Copy of the checked rows' values taken at the end of every dirtying pass in
		/// OnRowsCollectionDataChanged; the next pass compares against it to tell whether the
		/// checked values really changed.
		/// </summary>
		private List<object> lastValues = null;

		/// <summary>
		/// Text for which TextChanged was last raised by RaiseTextChangedEvent;
		/// SetControlTextHelper compares incoming text against it but does not assign it.
		/// </summary>
		private string controlText = String.Empty;

		#endregion // Private/Internal Members

		#region Constructor

		/// <summary>
		/// Requires a combo; the three handlers added here are removed again in OnDispose, and the
		/// rows handlers also in OnRowsCollectionDisposed.
		/// </summary>
		internal CheckedListSettings( UltraCombo ultraCombo ) 
		{
			this.controlText = String.Empty;

			if ( null == ultraCombo )
				throw new ArgumentNullException("ultraCombo");

			this.ultraCombo = ultraCombo;

			// Only the rows collection current at construction is hooked here; collections created
			// later are hooked by OnInitializeRowsCollection.
			RowsCollection rows = this.ultraCombo.Rows;
			rows.DataChanged += new DataChangedHandler( this.OnRowsCollectionDataChanged );
			rows.SubObjectDisposed += new SubObjectDisposedEventHandler( this.OnRowsCollectionDisposed );
			this.ultraCombo.InitializeRowsCollection += new InitializeRowsCollectionEventHandler( this.OnInitializeRowsCollection );
		}

		#endregion // Constructor

		#region Private/Internal Methods/Properties

		// This should always return false if CheckStateColumn is not set.
		//
		internal bool IsValueProvidedByCheckedItemList
		{
			get 
			{ 
				// Both conditions are needed: the value source alone is not enough when no check
				// state column resolves.
				return null != this.ultraCombo.CheckStateColumn 
					&& EditorWithComboValueSource.CheckedItemList == this.EditorValueSource;
			}
		}

		#endregion // Private/Internal Methods/Properties

		#region Public Properties

		/// <summary>
		/// Returns or sets name of the column that contains the check states of the rows.
		/// </summary>
		[DefaultValue(null)]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" )]
		[LocalizedDescription("LD_CheckedListSettings_P_CheckStateMember")]
		[LocalizedCategory("LC_Behavior")]
		public string CheckStateMember
		{
			get 
			{ 
				return !string.IsNullOrEmpty( this.checkStateMember ) ? this.checkStateMember : string.Empty; 
			}
			set
			{
				// The comparison uses the raw field, so assigning an empty string while the field
				// is null still counts as a change and dirties the checked rows, although
				// ShouldSerialize stays false.
				if ( value != this.checkStateMember )
				{
					// First verify that the string member is not the same as the value member.
					//
					this.VerifyCheckStateColumn( PropertyIds.CheckStateMember, ultraCombo.ValueMemberResolved, value );

					this.checkStateMember = value;

					// Which rows count as checked depends on the column read, so the cached
					// checked rows must be rebuilt.
					this.ultraCombo.CheckedRows.DirtyAll( );

					this.NotifyPropChange( PropertyIds.CheckStateMember );
				}
			}
		}

		#endregion  // Public Properties

		#region Methods

		#region ShouldSerializeCheckStateMember

		/// <summary>
		/// Indicates whether the CheckStateMember property should be persisted.
		/// </summary>
		/// <returns>True if the property is not empty.</returns>
		/// <seealso cref="CheckStateMember"/>
		protected bool ShouldSerializeCheckStateMember()
		{
			return !string.IsNullOrEmpty( this.checkStateMember );
		}
		#endregion // ShouldSerializeCheckStateMember

		#region ResetCheckStateMember

		/// <summary>
		/// Resets the CheckStateMember property to its default value.
		/// </summary>
		/// <seealso cref="CheckStateMember"/>
		/// <seealso cref="ShouldSerializeCheckStateMember"/>
		public void ResetCheckStateMember()
		{
			// Assigning null goes through the setter, so the checked rows are dirtied and a
			// property change is raised.
			this.CheckStateMember = null;
		}
		#endregion // ResetCheckStateMember

		#region ShouldSerialize

		/// <summary>
		/// Indicates whether any of the properties need to be serialized.
		/// </summary>
		/// <returns>True if any of the properties is not set to the default value.</returns>
		public override bool ShouldSerialize()
		{
			// The local member is checked first; the base settings are only asked when it is
			// unset.
			return this.ShouldSerializeCheckStateMember() || base.ShouldSerialize();
		}
		#endregion // ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets the editor checked list settings to their default values.
		/// </summary>
		public override void Reset()
		{
			// Resets the member through its setter before the base settings, so dependent state is
			// refreshed.
			this.ResetCheckStateMember();
			base.Reset();
		}
		#endregion // Reset

		#endregion // Methods

		#region Events

		#region DataChangedEventArgs and DataChangedHandler

		/// <summary>
		/// Carries the changed row and column key plus the list change that caused it; the row and
		/// the list arguments may each be null, and the handler treats null list arguments as a
		/// change that did not come from the list.
		/// </summary>
		internal class DataChangedEventArgs : System.EventArgs
		{
			private UltraGridRow row;
			private ListChangedEventArgs listChangedArgs;
			private string columnKey = String.Empty;

			internal DataChangedEventArgs( UltraGridRow row, string columnKey, ListChangedEventArgs listChangedArgs )
			{
				this.row = row;
				this.columnKey = columnKey;
				this.listChangedArgs = listChangedArgs;
			}

			internal UltraGridRow Row
			{
				get { return this.row; }
			}

			internal string ColumnKey
			{
				get { return this.columnKey; }
			}

			internal ListChangedEventArgs ListChangedArgs
			{
				get { return this.listChangedArgs; }
			}
		}

		internal delegate void DataChangedHandler( object sender, DataChangedEventArgs e );

		/// <summary>
		/// Does nothing until a check state column resolves, so combos without checkboxes pay no
		/// cost here.
		/// </summary>
		private void OnRowsCollectionDataChanged( object sender, DataChangedEventArgs e )
		{
			UltraGridColumn checkStateColumn = this.ultraCombo.CheckStateColumn;
			if ( null == checkStateColumn )
				return;

			ListChangedEventArgs lcArgs = e.ListChangedArgs;

			UltraGridLayout layout = this.ultraCombo.DisplayLayout;
			// List notifications raised while the layout itself is setting a cell value are
			// skipped; the cell-level notification for the same change arrives without list
			// arguments and is still handled.
			if ( null != lcArgs && null != layout && layout.IsInSetCellValue )
				return;

			// Column keys are matched without case, so a key differing only in case still counts
			// as a check state change.
			bool modifiedCheckState = string.Equals( e.ColumnKey, checkStateColumn.Key, StringComparison.InvariantCultureIgnoreCase );

			// doDirty is true for list changes such as adds, removes or resets, and false for
			// ItemChanged. removed is true only when a column (property descriptor) was deleted.
			bool doDirty = null != lcArgs && ListChangedType.ItemChanged != lcArgs.ListChangedType;
			bool removed = null != lcArgs && ListChangedType.PropertyDescriptorDeleted == lcArgs.ListChangedType;

			// Dirty the checked rows collection.
			//
			if ( modifiedCheckState
				// We need to dirty the checked rows collection even in the snyc mode becuase the
				// row could come back to visible region during the sync (for example due to filtering)
				// and we need to be able to refelct any changes made to the check states.
				//
				|| null != lcArgs )
			{
				// The collection reference is taken before dirtying; its values are compared and
				// copied after DirtyCheckedRowsCollection has run.
				CheckedRowsCollection oldValues = this.ultraCombo.CheckedRows;

				this.ultraCombo.DirtyCheckedRowsCollection( doDirty );

				bool isDirty = !oldValues.Equals( lastValues );

				// Example: a cell edit in the check column with a row and no list arguments raises
				// CheckStateChanged; a PropertyDescriptorDeleted notice never does, even when the
				// key matches.
				bool raiseCheckStateChanged = modifiedCheckState 
					// Also if row/value/cell/column added, removed or cleared, then raise the CheckStateChanged
					// event.
					//
					&& ! removed &&
					(
					( null != lcArgs && ListChangedType.ItemChanged == lcArgs.ListChangedType ) ||
					null != e.Row
					);

				// The snapshot is refreshed on every pass, whether or not any event is raised
				// below.
				this.lastValues = new List<object>( (IEnumerable<object>)oldValues.Values );

				if ( raiseCheckStateChanged )
				{
					UltraGridRow tmpModifiedRow = e.Row;

					// If this is being called in response to an item changed notification without
					// a row, find the row in the rows collection.
					// 
					if ( null == tmpModifiedRow && null != lcArgs && ListChangedType.ItemChanged == lcArgs.ListChangedType )
					{
						RowsCollection rowsCollection = sender as RowsCollection;

						if ( null != rowsCollection )
						{
							int oldIndex = lcArgs.OldIndex;
							int newIndex = lcArgs.NewIndex;

							if ( oldIndex == newIndex && newIndex >= 0 && newIndex < rowsCollection.Count )
								tmpModifiedRow = rowsCollection[ newIndex ];
						}
					}
				
					if ( null != tmpModifiedRow )
						this.ultraCombo.FireCheckStateChanged( tmpModifiedRow );
				}

				UltraGridComboEditor editor = this.ultraCombo.EditorInEditMode;

				// ValueChanged is raised only when the checked items actually provide the value,
				// either for an editor in edit mode or for the combo itself.
				bool shouldRaiseValueChanged =
					( null != editor && editor.InternalIsValueProvidedByCheckedItems )
					||
					IsValueProvidedByCheckedItemList;

				if ( isDirty && shouldRaiseValueChanged )
				{
                    // The editor in edit mode takes precedence; the combo raises its own
                    // ValueChanged only when no such editor supplies the value.
                    if ( null != editor && editor.InternalIsValueProvidedByCheckedItems )
						editor.InternalRaiseValueChangedEvent( );
					else if ( this.IsValueProvidedByCheckedItemList ) 
						this.ultraCombo.FireEvent( ComboEventIds.ValueChanged, EventArgs.Empty );

					// Call RaiseTextChangedEvent even if editor is null
					// so the text gets synched correctly.
					// 
					this.RaiseTextChangedEvent( );
				}

				// A deleted column changes what the combo shows, so its element tree is dirtied
				// and repositioned on the next pass.
				if ( removed )
				{
					Infragistics.Win.UIElement rootElement = this.ultraCombo.UIElement;
					if ( null != rootElement )
						rootElement.DirtyChildElements( true );
				}

				// If we modify the check state column then end the edit of the current row
				// if the row has any data change.
				//
				if ( modifiedCheckState )
				{
					UltraGridRow tmpRow = e.Row;
					if ( null != tmpRow && tmpRow.DataChanged )
						tmpRow.EndEdit( );
				}
			}
		}
		#endregion // DataChangedEventArgs and DataChangedHandler

		#region OnDispose
		/// <summary>
		/// Called when the object is disposed.
		/// </summary>
		protected override void OnDispose()
		{
            // Removes the same handlers the constructor and OnInitializeRowsCollection add, using
            // the combo's current rows collection.
            if ( null != this.ultraCombo )
            {
                RowsCollection rows = this.ultraCombo.Rows;
                if ( null != rows )
                {
                    rows.DataChanged -= new DataChangedHandler( this.OnRowsCollectionDataChanged );
                    rows.SubObjectDisposed -= new SubObjectDisposedEventHandler( this.OnRowsCollectionDisposed );
                }

                this.ultraCombo.InitializeRowsCollection -= new InitializeRowsCollectionEventHandler( this.OnInitializeRowsCollection );

                // Call into the base class also.
                //
                base.OnDispose();
            }
		}
		#endregion // OnDispose

		#region SetControlTextHelper

		/// <summary>
		/// Maps typed text to values. Example with separator ", ": Trim gives ",", and each
		/// character of the trimmed separator splits the text. "Red, Blue,,Red" splits into "Red",
		/// " Blue", "Red", since empty entries are dropped. The keys become Red and Blue, matched
		/// without case. Rows are scanned in order. A row whose display text matches a remaining
		/// key adds its value member cell value and removes the key, so each text adds at most one
		/// value.
		/// </summary>
		internal void SetControlTextHelper( string value )
		{
			// Null is treated as empty text, so it splits into no items and an empty list is
			// assigned.
			value = null != value ? value : string.Empty;

			if ( value != this.controlText )
			{
                UltraGridBand bandZero = this.ultraCombo.DisplayLayout.BandZero;

				if ( null != bandZero )
				{
					ColumnsCollection columns = bandZero.Columns;

					string displayMemberResolved = this.ultraCombo.DisplayMemberResolved;
					string valueMemberResolved = this.ultraCombo.ValueMemberResolved;

                    UltraGridColumn displayMemberColumn = columns.Exists( displayMemberResolved ) ? columns[ displayMemberResolved ] : null;
                    UltraGridColumn valueMemberColumn = columns.Exists( valueMemberResolved ) ? columns[ valueMemberResolved ] : null;

					// Only band zero's columns are searched; when the display column is missing
					// the value is left unchanged.
					if ( null != displayMemberColumn && null != valueMemberResolved )
					{

						string[] items = value.Split ( this.ListSeparatorResolved.Trim ().ToCharArray (), StringSplitOptions.RemoveEmptyEntries );

						Dictionary<string, object> remainingItems = new Dictionary<string, object> ( items.Length, StringComparer.InvariantCultureIgnoreCase );

						foreach ( string item in items )
						{
							string trimmedItem = item.Trim ();
							if ( ! remainingItems.ContainsKey ( trimmedItem ) )
								remainingItems.Add ( trimmedItem, null );
						}

                        RowsCollection rows = this.ultraCombo.Rows;

						int noOfItems = items.Length;
						int noOfPopulatedItems = 0;
						List<object> valList = new List<object> ( noOfItems );

                        foreach ( UltraGridRow row in rows )
						{
							string dataString = row.GetCellText( displayMemberColumn );

							// The row's display text is looked up untrimmed, so a row text with
							// surrounding spaces does not match a trimmed item.
							if ( remainingItems.ContainsKey( dataString ) )
							{
								noOfPopulatedItems++;
								remainingItems.Remove( dataString );

								object val = row.GetCellValue( valueMemberColumn );
								valList.Add( val );
							}

							// The count includes duplicate items, so with duplicates in the text
							// this stop is never reached and every row is scanned.
							if ( noOfItems == noOfPopulatedItems )
								break;
						}

						( this.ultraCombo as ICheckedItemList ).Value = valList;
					}

				}
			}
		}
		#endregion // SetControlTextHelper
		
		#region SetCheckState Methods

		/// <summary>
		/// The column is only resolved while a member is set; otherwise the call below returns
		/// false.
		/// </summary>
		internal bool SetCheckState( UltraGridRow row, CheckState checkState, bool checkExistingValue, bool fireDataChanged )
		{
			UltraGridColumn checkStateColumn = 
				!string.IsNullOrEmpty( this.checkStateMember ) ? this.ultraCombo.CheckStateColumn : null;

			return this.SetCheckState( row, checkStateColumn, checkState, checkExistingValue, fireDataChanged );
		}

		/// <summary>
		/// Returns false for a missing row or column. With checkExistingValue it returns true
		/// without writing when the current value already maps to the requested state.
		/// </summary>
		internal bool SetCheckState( UltraGridRow row, UltraGridColumn checkStateColumn, 
			CheckState checkState, bool checkExistingValue, bool fireDataChanged )
		{
			if ( null == row || null == checkStateColumn )
				return false;

			bool retVal = false;

            // Bound
            if ( !checkStateColumn.IsBound )
                retVal = this.SetCheckState_Unbound( row, checkStateColumn, checkState, checkExistingValue, fireDataChanged );
            else
            {
                if ( checkExistingValue )
                {
                    object val = row.GetCellValue( checkStateColumn );
                    CheckState cs = CheckedListSettings.ToCheckState( checkStateColumn, val );

                    if ( checkState == cs )
                        return true;
                }

                // Bound columns get the state converted to their data type, e.g. the true text for
                // Checked in a string column.
                object retValue = CheckedListSettings.FromCheckState( checkStateColumn, checkState );
                retVal = row.SetCellValue( checkStateColumn, retValue, true, false, fireDataChanged );
            }
        
			// The redraw runs only when a value was written; dirtying the combo's element and
			// refreshing the header checkbox always run.
			if ( retVal && this.ultraCombo.IsDroppedDown )
				row.InvalidateCellAllRegions( checkStateColumn, true, true );

			Infragistics.Win.UIElement ultraComboUIElement = this.ultraCombo.UIElement;
			if ( null != ultraComboUIElement )
				ultraComboUIElement.DirtyChildElements( true );

			checkStateColumn.UpdateHeaderCheckBox( row.ParentCollection );

			return retVal;
		}

		private bool SetCheckState_Unbound( UltraGridRow row, UltraGridColumn checkStateColumn, 
			CheckState checkState, bool checkExistingValue, bool fireDataChanged )
		{
			if ( null == row || null == checkStateColumn )
				return false;

			// Indexing Cells allocates the cell object; the CheckState itself is stored with no
			// type conversion.
			UltraGridCell cell = row.Cells[ checkStateColumn ];
			
			if ( checkExistingValue )
			{
				object val = cell.Value;
                CheckState cs = CheckedListSettings.ToCheckState( checkStateColumn, val );

				if ( checkState == cs )
					return true;
			}

			return cell.SetValueInternal( checkState, true, false, false, fireDataChanged );
		}

		#endregion // SetCheckState Methods

		#region RaiseTextChangedEvent

		/// <summary>
		/// Builds the text from the combo's Value read as a list. TextChanged is raised only when
		/// that text differs from the last text raised.
		/// </summary>
		internal void RaiseTextChangedEvent( )
		{
			string listSeparatorResolved = this.ListSeparatorResolved;

			string text = ((ICheckedItemList)this.ultraCombo).GetText( this.ultraCombo.Value as System.Collections.IList, listSeparatorResolved );

			if ( ! string.Equals( text, this.controlText ) )
			{
				this.controlText = text;
				
				this.ultraCombo.RaiseTextChangedEvent( );
			}
		}
		#endregion // RaiseTextChangedEvent

		#region ToCheckState

		/// <summary>
		/// Example: a string column holding "TRUE" maps to Checked when the column's format gives
		/// "True". "indeterminate" maps to Indeterminate by name. "abc" falls through to type
		/// conversion. A missing column always yields Indeterminate.
		/// </summary>
		internal static CheckState ToCheckState( UltraGridColumn checkStateColumn, object cellValue )
		{
			if ( null == checkStateColumn )
				return CheckState.Indeterminate;
			
			if ( typeof( string ) == checkStateColumn.DataType && cellValue is string )
			{
				string tmp = (string)cellValue;
				// Empty text in a string column means Indeterminate, before any name matching.
				if ( string.IsNullOrEmpty( tmp ) )
					return CheckState.Indeterminate;

				// In a string column, true/false text (matched without case) wins over CheckState
				// names. The true text maps to Checked in any case; the false text maps to
				// Unchecked.
				string trueString = true.ToString( checkStateColumn.FormatInfo );
				string falseString = false.ToString( checkStateColumn.FormatInfo );

				if ( string.Equals( tmp, trueString, StringComparison.InvariantCultureIgnoreCase ) 
					|| string.Equals( tmp, falseString, StringComparison.InvariantCultureIgnoreCase ) )
				{
					return string.Equals( tmp, trueString, StringComparison.InvariantCultureIgnoreCase ) ? CheckState.Checked : CheckState.Unchecked;
				}

				// CheckState names are matched without case, after the true and false texts have
				// failed.
				string checkedString = CheckState.Checked.ToString( );
				string uncheckedString = CheckState.Unchecked.ToString( );
				string indeterminateString = CheckState.Indeterminate.ToString( );

				bool isChecked = string.Equals( tmp, checkedString, StringComparison.InvariantCultureIgnoreCase );
				bool isUnchecked = string.Equals( tmp, uncheckedString, StringComparison.InvariantCultureIgnoreCase );
				bool isIndeterminate = string.Equals( tmp, indeterminateString, StringComparison.InvariantCultureIgnoreCase );

				if ( isChecked || isUnchecked || isIndeterminate )
				{
					if ( isChecked )
						return CheckState.Checked;
					else if ( isUnchecked )
						return CheckState.Unchecked;
					else
						return CheckState.Indeterminate;
				}

				// Otherwise fall through to the data type conversion below.
			}

			object tmpCellValue = checkStateColumn.ConvertValueToDataType( cellValue );
			// A null or DBNull result maps to Indeterminate. Any other converted value that is
			// neither a CheckState nor true, including false, maps to Unchecked.
			if ( !CheckedListSettings.IsNull( tmpCellValue ) )
			{
				if ( tmpCellValue is CheckState )
					return (CheckState)tmpCellValue;
				else if ( tmpCellValue is bool && (bool)tmpCellValue )
					return CheckState.Checked;
				else
					return CheckState.Unchecked;
			}

			return CheckState.Indeterminate;
		}
		#endregion // ToCheckState

		#region FromCheckState

        /// <summary>
        /// Inverse of ToCheckState. CheckState columns get the state unchanged; string columns get
        /// the true or false text, or null for Indeterminate; other types go through the column's
        /// conversion.
        /// </summary>
        internal static object FromCheckState(UltraGridColumn checkStateColumn, CheckState checkState)
        {
			if ( null == checkStateColumn )
				return CheckState.Indeterminate;

			Type dataType = checkStateColumn.DataType;

			if ( dataType == typeof( CheckState ) )
				return checkState;
				
			if ( dataType == typeof( string ) )
			{
				// Uses the same format as ToCheckState, so Checked written as the true text reads
				// back as Checked.
				string trueString = true.ToString( checkStateColumn.FormatInfo );
				string falseString = false.ToString( checkStateColumn.FormatInfo );

				switch ( checkState )
				{
					case CheckState.Checked:
						return trueString;
					case CheckState.Unchecked:
						return falseString;
					default:
						return null;
				}
			}

			return checkStateColumn.ConvertValueToDataType( checkState );
        }
		#endregion // FromCheckState

		#region IsNull

		/// <summary>
		/// DBNull counts as null, as data sources use it for missing values.
		/// </summary>
		internal static bool IsNull( object value )
		{
			return null == value || value == DBNull.Value;
		}
		#endregion // IsNull

		#region VerifyCheckStateColumn

        /// <summary>
        /// Checks the currently stored member against the given value member.
        /// </summary>
        internal void VerifyCheckStateColumn(PropertyIds? propId, string valueMemberResolved)
        {
            this.VerifyCheckStateColumn(propId, valueMemberResolved, this.checkStateMember);
        }

		internal void VerifyCheckStateColumn( PropertyIds? propId, string valueMemberResolved, string checkStateMember )
		{
			// Only property-driven checks are skipped while the combo initializes; a call without
			// a property id always checks.
			if ( propId.HasValue && this.ultraCombo.Initializing )
				return;

			if ( string.IsNullOrEmpty( valueMemberResolved ) || string.IsNullOrEmpty( checkStateMember ) )
				return;

			// The two members are compared without case. The message names whichever property was
			// being set, or both when no property is given.
			if ( string.Equals( valueMemberResolved, checkStateMember, StringComparison.InvariantCultureIgnoreCase ) )
			{
				string message;

				if ( propId.HasValue && PropertyIds.ValueMember == propId.Value )
					message = SR.GetString("UltraCombo_E_ValueMemberCannotEqualCheckStateMember", valueMemberResolved );
				else if ( propId.HasValue && PropertyIds.CheckStateMember == propId.Value )
					message = SR.GetString("CheckedListSettings_E_CheckStateMemberCannotEqualValueMember", valueMemberResolved );
				else
					message = SR.GetString("UltraCombo_E_ValueMemberAndCheckStateMemberAreSame", valueMemberResolved );

				throw new Exception( message );
			}
		}
		#endregion // VerifyCheckStateColumn

		#region OnInitializeRowsCollection

		/// <summary>
		/// Removing before adding keeps exactly one subscription even when the collection was
		/// already hooked. Only collections of this combo are handled.
		/// </summary>
		private void OnInitializeRowsCollection( object sender, InitializeRowsCollectionEventArgs e )
		{
			if ( sender as UltraCombo == this.ultraCombo )
			{
				RowsCollection rows = e.Rows;
				if ( null != rows )
				{
					rows.DataChanged -= new DataChangedHandler( this.OnRowsCollectionDataChanged );
					rows.DataChanged += new DataChangedHandler( this.OnRowsCollectionDataChanged );

					rows.SubObjectDisposed -= new SubObjectDisposedEventHandler( this.OnRowsCollectionDisposed );
					rows.SubObjectDisposed += new SubObjectDisposedEventHandler( this.OnRowsCollectionDisposed );
				}
			}
		}
		#endregion  // OnInitializeRowsCollection

		#region OnRowsCollectionDisposed

		/// <summary>
		/// A disposed rows collection is unhooked and the checked rows are dirtied, since they may
		/// refer to its rows.
		/// </summary>
		private void OnRowsCollectionDisposed( Infragistics.Shared.SubObjectBase notifier )
		{
			RowsCollection rowsCollection = notifier as RowsCollection;
			if ( null != rowsCollection )
			{
				rowsCollection.DataChanged -= new DataChangedHandler( this.OnRowsCollectionDataChanged );
				rowsCollection.SubObjectDisposed -= new SubObjectDisposedEventHandler( this.OnRowsCollectionDisposed );

                this.ultraCombo.DirtyCheckedRowsCollection( true );
			}
		}
		#endregion // OnRowsCollectionDisposed
		
		#endregion // Events

		#region Serialization Related

		#region InitFromSerializationInfo
		/// <summary>
		/// Serializes settings from the specified SerializationInfo.
		/// </summary>
		/// <param name="info">Source to retrieve data from.</param>
		/// <param name="context">Describes the streaming context.</param>
        protected CheckedListSettings( SerializationInfo info, StreamingContext context ) : base( info, context ) 
		{
			// Only the CheckStateMember entry is read here; the remaining entries are handled by
			// the base constructor.
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );

			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry loopSerEntry = enumerator.Current; 

				string loopName = loopSerEntry.Name;

				// check the loopname to see which prop the value is for
				// and assign it to the member using DeserializeProperty
				if ( "CheckStateMember" == loopName )
					this.checkStateMember = (string)Utils.DeserializeProperty( loopSerEntry, typeof(string), checkStateMember );
			}
		}
		#endregion

		#region GetObjectData
		/// <summary>
		/// Serializes settings into the SerializationInfo.
		/// </summary>
		/// <param name="info">Destination to serialize data to.</param>
		/// <param name="context">Describes the streaming context.</param>
		[System.Security.Permissions.SecurityPermissionAttribute( System.Security.Permissions.SecurityAction.Demand, Flags=System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter )]
        void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// The member is written only when non-empty, so an empty member deserializes as null,
			// which the getter reports as empty.
			if ( this.ShouldSerializeCheckStateMember( ) )
				Utils.SerializeProperty( info, "CheckStateMember", this.checkStateMember );

			base.GetObjectData( info, context );
		}
		#endregion

		#endregion
	}
}
