// Stand-in for the missing rest of the control library: the locations visited before on a navigation bar, newest first.
using System.Collections.Generic;

namespace Infragistics.Win.Misc
{
	/// <summary>The locations visited before on a navigation bar, newest first, kept within a maximum.</summary>
	public class NavigationBarPreviousLocationsCollection
	{
		private readonly List<UltraNavigationBarLocation> items = new List<UltraNavigationBarLocation>();

		internal NavigationBarPreviousLocationsCollection(UltraNavigationBar owner) { }

		/// <summary>The number of locations.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The location at an index (0 = newest).</summary>
		public UltraNavigationBarLocation this[int index] { get { return this.items[index]; } }

		/// <summary>Adds a location as the newest and trims the collection to the maximum.</summary>
		public void Add(UltraNavigationBarLocation location)
		{
			this.items.Remove(location);
			this.items.Insert(0, location);
			this.VerifyCollectionSize();
		}

		/// <summary>The most locations kept (0 = no limit).</summary>
		internal int MaximumItems { get; set; } = 25;

		/// <summary>Drops the oldest locations beyond <see cref="MaximumItems"/>.</summary>
		internal void VerifyCollectionSize()
		{
			if (this.MaximumItems == 0)
				return;
			while (this.items.Count > this.MaximumItems)
				this.items.RemoveAt(this.items.Count - 1);
		}
	}
}
