// Stand-in for the missing rest of the control library: a collection of calendar look objects keyed by number (day, week, month), made on first use.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A collection of calendar look objects keyed by number, each made on first use.</summary>
	public class CalendarLookObjects<T> where T : CalendarLookObject, new()
	{
		private Dictionary<int, T> items = new Dictionary<int, T>();

		/// <summary>Whether the object with this number was made.</summary>
		public bool Exists(int key) { return this.items.ContainsKey(key); }

		/// <summary>The object with this number, made if absent.</summary>
		public T this[int key] { get { return this.GetLook(key, true); } }

		/// <summary>The object with this number; made if absent and <paramref name="create"/>, else null.</summary>
		public T GetLook(int key, bool create)
		{
			T item;
			if (!this.items.TryGetValue(key, out item) && create)
				this.items[key] = item = new T();
			return item;
		}

		/// <summary>The number of objects made.</summary>
		public int Count { get { return this.items.Count; } }
	}
}
