// Stand-in for the missing rest of the control library: the grid's group-by row: the row above the rows that share a value of a group-by column.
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
	/// The grid's group-by row: the row above the rows that share a value of a group-by column. Its rows are its one
	/// child band's rows, so that the rows show below it while it is expanded.
	/// </summary>
	public partial class UltraGridGroupByRow : UltraGridRow
	{
		/// <summary>Creates the group-by row of the column's value in the parent collection (under the parent group-by row, if any).</summary>
		internal UltraGridGroupByRow( UltraGridColumn column, object value, RowsCollection parentCollection, UltraGridGroupByRow parentRow )
		{
			this.band = column.Band;
			this.Column = column;
			this.Value = value;
			this.ParentCollection = parentCollection;
			this.ParentRow = parentRow;
			this.Rows = new RowsCollection( column.Band, this );
			this.Rows.TopLevelRowsCollection = parentCollection.TopLevelRowsCollection;
			UltraGridChildBand child = new UltraGridChildBand();
			child.Band = column.Band;
			child.Rows = child.TopLevelRows = this.Rows;
			this.ChildBands = new ChildBandsCollection();
			this.ChildBands.InternalAdd( child );
		}

		/// <summary>A group-by row.</summary>
		public override bool IsGroupByRow { get { return true; } }

		/// <summary>The row's text: the band's description mask (else the layout's) with [caption] the column's caption,
		/// [value] the value's text and [count] the number of rows.</summary>
		public override string Description
		{
			get
			{
				string mask = this.band.Override.GroupByRowDescriptionMask;
				UltraGridLayout layout = this.band.Layout;
				if ( layout != null && ( string.IsNullOrEmpty( mask ) || mask == DefaultDescriptionMask ) )
					mask = layout.Override.GroupByRowDescriptionMask;
				if ( string.IsNullOrEmpty( mask ) )
					mask = DefaultDescriptionMask;
				return mask.Replace( "[caption]", this.Column.Header.Caption ).Replace( "[value]", this.ValueText )
					.Replace( "[count]", this.Rows.Count.ToString() );
			}
			set { }
		}

		private const string DefaultDescriptionMask = "[caption] : [value] ([count])";

		/// <summary>The value's text: a date as a date (month and year when grouped by month), else the text the first row's cell shows.</summary>
		internal string ValueText
		{
			get
			{
				if ( this.Value is DateTime )
				{
					GroupByMode mode = this.Column.GroupByMode;
					return mode == GroupByMode.CalendarMonthYear || mode == GroupByMode.DateRange
						? ( (DateTime)this.Value ).ToString( "MMMM yyyy" ) : ( (DateTime)this.Value ).ToShortDateString();
				}
				if ( this.Column.GroupByMode == GroupByMode.Text || this.Rows.Count == 0 || this.Rows[0].IsGroupByRow )
					return this.Value == null ? string.Empty : this.Value.ToString();
				return this.Rows[0].GetCellText( this.Column ) ?? string.Empty;
			}
		}

		/// <summary>The value a row is grouped by in the column: its text (GroupByMode Text), its date (Date, OutlookDate),
		/// the first day of its month (CalendarMonthYear, DateRange), else its value.</summary>
		internal static object GetGroupValue( UltraGridRow row, UltraGridColumn column )
		{
			object value = row.GetCellValue( column );
			if ( value is DBNull )
				value = null;
			switch ( column.GroupByMode )
			{
				case GroupByMode.Text:
					return row.GetCellText( column ) ?? string.Empty;
				case GroupByMode.Date:
				case GroupByMode.OutlookDate:
					return value is DateTime ? (object)( (DateTime)value ).Date : value;
				case GroupByMode.CalendarMonthYear:
				case GroupByMode.DateRange:
					return value is DateTime ? (object)new DateTime( ( (DateTime)value ).Year, ( (DateTime)value ).Month, 1 ) : value;
				default:
					return value;
			}
		}
	}
}
