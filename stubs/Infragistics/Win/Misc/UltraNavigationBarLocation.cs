// Stand-in for the missing rest of the control library: a location of a navigation bar: a node of the path it shows.
using System.Collections.Generic;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A location of a navigation bar: a node in the tree of locations whose path the bar shows.
	/// </summary>
	public class UltraNavigationBarLocation : Infragistics.Shared.KeyedSubObjectBase
	{
		private readonly UltraNavigationBarLocationsCollection locations;
		private bool visible = true;

		/// <summary>Creates a location.</summary>
		public UltraNavigationBarLocation() : this(null, null) { }

		/// <summary>Creates a location with a key and text.</summary>
		public UltraNavigationBarLocation(string key, string text) : base(key)
		{
			this.Text = text ?? string.Empty;
			this.locations = new UltraNavigationBarLocationsCollection(this);
		}

		/// <summary>Gets or sets the text.</summary>
		public string Text { get; set; }

		/// <summary>Gets or sets the text shown; when empty, the text.</summary>
		public string DisplayText { get; set; }

		/// <summary>Gets the text shown.</summary>
		public string DisplayTextResolved { get { return string.IsNullOrEmpty(this.DisplayText) ? this.Text : this.DisplayText; } }

		/// <summary>Gets the child locations.</summary>
		public UltraNavigationBarLocationsCollection Locations { get { return this.locations; } }

		/// <summary>Gets the parent location.</summary>
		public UltraNavigationBarLocation Parent { get; internal set; }

		/// <summary>Gets or sets whether the location is shown.</summary>
		public virtual bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; }
		}

		/// <summary>Gets whether the location is on the selected path.</summary>
		public virtual bool IsSelected
		{
			get
			{
				UltraNavigationBar bar = this.GetNavigationBar();
				for (UltraNavigationBarLocation l = bar != null ? bar.SelectedLocation : null; l != null; l = l.Parent)
					if (l == this)
						return true;
				return false;
			}
		}

		internal virtual bool IsRootLocation { get { return false; } }

		/// <summary>The navigation bar, found through the root location.</summary>
		internal virtual UltraNavigationBar GetNavigationBar()
		{
			return this.Parent != null ? this.Parent.GetNavigationBar() : null;
		}

		/// <summary>The locations from the root to this one.</summary>
		public UltraNavigationBarLocation[] GetPath()
		{
			List<UltraNavigationBarLocation> path = new List<UltraNavigationBarLocation>();
			for (UltraNavigationBarLocation l = this; l != null; l = l.Parent)
				path.Insert(0, l);
			return path.ToArray();
		}

		/// <summary>Returns the text shown.</summary>
		public override string ToString() { return this.DisplayTextResolved; }
	}
}
