// Stand-in for the missing rest of the control library: a collection of the intervals of a timeline control.
using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A collection of the intervals of a timeline control.</summary>
	public class DateTimeIntervalsCollectionBase : Infragistics.Shared.SubObjectBase, IEnumerable<DateTimeInterval>, System.Collections.IEnumerable
	{
		private readonly List<DateTimeInterval> list = new List<DateTimeInterval>();
		private readonly UltraScheduleControlBase control;

		/// <summary>Creates the collection of a control.</summary>
		internal DateTimeIntervalsCollectionBase( UltraScheduleControlBase control )
		{
			this.control = control;
		}

		/// <summary>The control of the intervals.</summary>
		internal UltraScheduleControlBase Control { get { return this.control; } }

		/// <summary>The list that holds the intervals.</summary>
		protected List<DateTimeInterval> List { get { return this.list; } }

		/// <summary>The number of intervals.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The interval at an index.</summary>
		public DateTimeInterval this[ int index ] { get { return this.list[ index ]; } }

		/// <summary>Whether the collection holds an interval.</summary>
		public bool Contains( DateTimeInterval interval ) { return this.list.Contains( interval ); }

		/// <summary>The index of an interval, or -1.</summary>
		public int IndexOf( DateTimeInterval interval ) { return this.list.IndexOf( interval ); }

		/// <summary>Adds an interval without notifications.</summary>
		internal void InternalAdd( DateTimeInterval interval ) { this.list.Add( interval ); }

		/// <summary>Removes all intervals without notifications.</summary>
		internal void ClearCollection() { this.list.Clear(); }

		/// <summary>Enumerates the intervals.</summary>
		public IEnumerator<DateTimeInterval> GetEnumerator() { return this.list.GetEnumerator(); }

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return this.list.GetEnumerator(); }
	}
}
