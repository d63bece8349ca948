// Stand-in for the missing rest of the control library: the columns in view in the day view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The columns in view in the day view, from the column scroll position on, rebuilt when the layout changes.</summary>
	public class InViewColumnsCollection : IEnumerable
	{
		private UltraDayView dayView;
		private List<InViewColumn> columns = new List<InViewColumn>();

		internal InViewColumnsCollection( UltraDayView dayView )
		{
			this.dayView = dayView;
		}

		private List<InViewColumn> Columns
		{
			get
			{
				int count = Math.Max( 0, Math.Min( this.dayView.InViewColumnCount, this.dayView.LogicalColumnCount - this.dayView.ColumnScrollPosition ) );
				int first = this.dayView.ColumnScrollPosition;
				bool same = count == this.columns.Count;
				for ( int i = 0; same && i < count; i++ )
				{
					same = this.columns[ i ].Date == this.dayView.GetDateAtLogicalColumn( first + i ).Date
						&& this.columns[ i ].Owner == this.dayView.GetOwnerAtLogicalColumn( first + i );
				}
				if ( !same )
				{
					this.columns.Clear();
					for ( int i = 0; i < count; i++ )
						this.columns.Add( new InViewColumn( this.dayView, this.dayView.GetDateAtLogicalColumn( first + i ), this.dayView.GetOwnerAtLogicalColumn( first + i ), i ) );
				}
				return this.columns;
			}
		}

		/// <summary>Number of columns in view.</summary>
		public int Count { get { return this.Columns.Count; } }

		/// <summary>The column at an index.</summary>
		public InViewColumn this[ int index ] { get { return this.Columns[ index ]; } }

		/// <summary>Index of the column of a date and owner, or -1.</summary>
		public int IndexOf( DateTime date, Owner owner )
		{
			List<InViewColumn> list = this.Columns;
			for ( int i = 0; i < list.Count; i++ )
			{
				if ( list[ i ].Date == date.Date && ( owner == null || list[ i ].Owner == owner ) )
					return i;
			}
			return -1;
		}

		/// <summary>Clears the more-items flags of all columns.</summary>
		internal void ResetShowMoreItemsIndicators()
		{
			foreach ( InViewColumn column in this.Columns )
			{
				column.ShowMoreItemsUpIndicator = false;
				column.ShowMoreItemsDownIndicator = false;
			}
		}

		/// <summary>Enumerates the columns.</summary>
		public IEnumerator GetEnumerator()
		{
			return this.Columns.GetEnumerator();
		}
	}
}
