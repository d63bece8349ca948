// Stand-in for the missing rest of the control library: the base of the grid controls: data binding.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The base of the grid controls: the data source and member the grid is bound to, and the
	/// bound list and its item properties as the currency manager sees them.
	/// </summary>
	public abstract partial class UltraGridBase : UltraControlBase
	{
		private object dataSource;
		private string dataMember = string.Empty;

		/// <summary>The bound data source (a DataTable, DataSet, list or UltraDataSource).</summary>
		[DefaultValue( null )]
		public object DataSource
		{
			get { return this.dataSource; }
			set { this.SetDataBinding( value, this.dataMember ); }
		}

		/// <summary>The list within the data source (a table name of a DataSet).</summary>
		[DefaultValue( "" )]
		public string DataMember
		{
			get { return this.dataMember; }
			set { this.SetDataBinding( this.dataSource, value ); }
		}

		/// <summary>Binds the grid to the data source and member.</summary>
		public void SetDataBinding( object dataSource, string dataMember )
		{
			bool changed = !object.Equals( this.dataSource, dataSource ) || this.dataMember != ( dataMember ?? string.Empty );
			this.dataSource = dataSource;
			this.dataMember = dataMember ?? string.Empty;
			if ( changed )
				this.OnDataSourceChanged( EventArgs.Empty );
		}

		/// <summary>Raised when the data source or member changes.</summary>
		public event EventHandler DataSourceChanged;

		/// <summary>Raises DataSourceChanged.</summary>
		protected virtual void OnDataSourceChanged( EventArgs e )
		{
			if ( this.DataSourceChanged != null )
				this.DataSourceChanged( this, e );
		}

		/// <summary>Raises KeyPress; then a character typed on a grid's active cell may start its edit.</summary>
		protected override void OnKeyPress( KeyPressEventArgs e )
		{
			base.OnKeyPress( e );
			UltraGrid grid = this as UltraGrid;
			if ( grid != null && !e.Handled )
				grid.EditActiveCellOnKeyPress( e );
		}

		/// <summary>The bound list, or null when unbound.</summary>
		internal IList GetBoundList()
		{
			if ( this.dataSource == null )
				return null;
			BindingContext context = this.BindingContext ?? new BindingContext();
			CurrencyManager cm = context[this.dataSource, this.dataMember] as CurrencyManager;
			return cm == null ? null : cm.List;
		}

		/// <summary>The item properties (columns) of the bound list, or an empty collection.</summary>
		internal PropertyDescriptorCollection GetBoundProperties()
		{
			if ( this.dataSource == null )
				return PropertyDescriptorCollection.Empty;
			BindingContext context = this.BindingContext ?? new BindingContext();
			CurrencyManager cm = context[this.dataSource, this.dataMember] as CurrencyManager;
			return cm == null ? PropertyDescriptorCollection.Empty : cm.GetItemProperties();
		}

		/// <summary>True while the grid raises the event; the base raises none of its own.</summary>
		protected internal virtual bool IsEventInProgress( Enum eventId )
		{
			return false;
		}

		/// <summary>Whether the grid can be printed.</summary>
		protected internal virtual bool SupportsPrinting { get { return false; } }

		/// <summary>True while the InitializeLayout event runs.</summary>
		protected internal virtual bool InInitializeLayout { get { return false; } }

		/// <summary>Whether an attached editor may use its mask settings.</summary>
		protected virtual bool SupportsEditorWithMask { get { return false; } }

		/// <summary>The empty tool tip that the grid's elements show their tips in.</summary>
		protected internal virtual Infragistics.Win.ToolTip TooltipTool { get { return null; } }

		/// <summary>What a header click does when the layout leaves it at Default.</summary>
		internal virtual HeaderClickAction HeaderClickActionDefault { get { return HeaderClickAction.Select; } }
	}
}
