// Stand-in for the missing rest of the control library: one column of a band: a property of the bound list's items.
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
	/// One column of a band: a property of the bound list's items.
	/// </summary>
	public partial class UltraGridColumn : KeyedSubObjectBase
	{
		private UltraGridBand band;
		private ColumnHeader header;

		/// <summary>Creates the column with the key.</summary>
		public UltraGridColumn( string key ) : base( key ) { }

		/// <summary>Creates an unbound column with the key (the designer gives its index among the unbound columns).</summary>
		public UltraGridColumn( string key, int index ) : base( key ) { }

		/// <summary>Gets or sets when the cells show their button.</summary>
		public ButtonDisplayStyle ButtonDisplayStyle { get; set; }

		/// <summary>The band of the column.</summary>
		public UltraGridBand Band { get { return this.band; } }

		/// <summary>Sets the band of the column.</summary>
		internal void InitBand( UltraGridBand band ) { this.band = band; }

		/// <summary>Forgets the column's cached font values.</summary>
		internal void ClearFontCache( object a0 = null )
		{
		}

		/// <summary>The property of the bound items the column shows, or null for an unbound column.</summary>
		internal PropertyDescriptor PropertyDescriptor { get; set; }

		/// <summary>The type of the column's values.</summary>
		public Type DataType
		{
			get { return this.dataType ?? ( this.PropertyDescriptor != null ? this.PropertyDescriptor.PropertyType : typeof( string ) ); }
			set { this.dataType = value; }
		}

		private Type dataType;

		/// <summary>The position of the column in its band.</summary>
		public int Index { get { return this.band == null ? -1 : this.band.Columns.IndexOf( this ); } }

		/// <summary>Whether the column is hidden; the grid lays itself out again when it changes.</summary>
		public bool Hidden
		{
			get { return this.hidden; }
			set
			{
				if ( this.hidden == value )
					return;
				this.hidden = value;
				if ( this.band != null && this.band.Layout != null )
					this.band.Layout.DirtyGridElement( true );
			}
		}

		private bool hidden;

		/// <summary>The header of the column.</summary>
		public ColumnHeader Header { get { if ( this.header == null ) this.header = new ColumnHeader( this ); return this.header; } }
	}
}
