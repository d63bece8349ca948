// Stand-in for the missing rest of the control library: a column filter's conditions and how they combine.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The filter of a column: its conditions, combined with And or Or; a row passes when its cell value meets them.
	/// </summary>
	public partial class ColumnFilter
	{
		private readonly FilterConditionsCollection filterConditions = new FilterConditionsCollection();

		/// <summary>Creates an empty filter.</summary>
		public ColumnFilter()
		{
		}

		/// <summary>Creates an empty filter of the column.</summary>
		internal ColumnFilter( UltraGridColumn column )
		{
			this.Column = column;
		}

		/// <summary>The column filtered.</summary>
		public UltraGridColumn Column { get; internal set; }

		/// <summary>The conditions.</summary>
		public FilterConditionsCollection FilterConditions { get { return this.filterConditions; } }

		/// <summary>How the conditions combine.</summary>
		public FilterLogicalOperator LogicalOperator { get; set; }

		/// <summary>True if the filter has any condition.</summary>
		internal bool HasFilterConditions { get { return this.filterConditions.Count > 0; } }

		/// <summary>Removes all conditions.</summary>
		public void ClearFilterConditions()
		{
			this.filterConditions.Clear();
		}

		/// <summary>True if the value passes the filter (always, when it has no condition).</summary>
		internal bool MeetsCriteria( object value )
		{
			if ( this.filterConditions.Count == 0 )
				return true;
			bool and = this.LogicalOperator == FilterLogicalOperator.And;
			foreach ( FilterCondition condition in this.filterConditions )
			{
				bool meets = condition.MeetsCriteria( value );
				if ( and && !meets )
					return false;
				if ( !and && meets )
					return true;
			}
			return and;
		}

		/// <summary>A copy of the filter.</summary>
		internal ColumnFilter Clone()
		{
			ColumnFilter copy = new ColumnFilter( this.Column );
			copy.InitializeFrom( this );
			return copy;
		}

		/// <summary>Takes the conditions and operator of the source.</summary>
		internal void InitializeFrom( ColumnFilter source )
		{
			this.filterConditions.Clear();
			foreach ( FilterCondition condition in source.FilterConditions )
				this.filterConditions.Add( condition );
			this.LogicalOperator = source.LogicalOperator;
		}
	}
}
