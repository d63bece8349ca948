// Stand-in for the missing rest of the control library: the navigation toolbar with back and forward history.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A toolbar with back and forward buttons over a history of places. NavigateTo adds a place
	/// (dropping the forward history); NavigateBack and NavigateForward move through it. Each move
	/// raises BeforeNavigation on the manager first, which may cancel it.
	/// </summary>
	public class NavigationToolbar : UltraToolbarBase
	{
		private readonly List<NavigationHistoryItem> back = new List<NavigationHistoryItem>();
		private readonly List<NavigationHistoryItem> forward = new List<NavigationHistoryItem>();
		private NavigationToolbarSettings settings;

		/// <summary>Whether the navigation toolbar shows the MDI child's history (merged).</summary>
		internal NavigationToolbar MergedChildToolbar { get; private set; }

		/// <summary>Takes the MDI child's navigation toolbar as the one whose history shows.</summary>
		internal void MergeMdiChildToolbar(NavigationToolbar child) { this.MergedChildToolbar = child; }

		internal NavigationToolbar(UltraToolbarsManager manager) : base("NavigationToolbar") { this.manager = manager; }

		/// <summary>The item shown now, or null.</summary>
		public NavigationHistoryItem CurrentItem { get; private set; }

		/// <summary>The places behind, nearest first.</summary>
		public NavigationHistoryItem[] BackHistory { get { NavigationHistoryItem[] a = this.back.ToArray(); System.Array.Reverse(a); return a; } }

		/// <summary>The places ahead, nearest first.</summary>
		public NavigationHistoryItem[] ForwardHistory { get { NavigationHistoryItem[] a = this.forward.ToArray(); System.Array.Reverse(a); return a; } }

		/// <summary>The most places kept in the history, 0 for no limit.</summary>
		public int MaximumNavigationItems { get; set; }

		/// <summary>The accessible name of the toolbar.</summary>
		public string AccessibleName { get; set; }

		/// <summary>The height of the toolbar.</summary>
		public int Height { get { return this.Visible ? 25 : 0; } }

		/// <summary>The settings of the toolbar.</summary>
		public new NavigationToolbarSettings Settings
		{
			get
			{
				if (this.settings == null)
					this.settings = new NavigationToolbarSettings();
				return this.settings;
			}
		}

		/// <summary>Goes to a new place; the current one goes to the back history.</summary>
		public bool NavigateTo(NavigationHistoryItem item)
		{
			if (!this.OnBeforeNavigation(item))
				return false;
			if (this.CurrentItem != null)
				this.back.Add(this.CurrentItem);
			this.forward.Clear();
			this.CurrentItem = item;
			if (this.MaximumNavigationItems > 0)
				while (this.back.Count + 1 > this.MaximumNavigationItems && this.back.Count > 0)
					this.back.RemoveAt(0);
			return true;
		}

		/// <summary>Goes back a number of places.</summary>
		public bool NavigateBack(int count)
		{
			if (count < 1 || count > this.back.Count)
				return false;
			NavigationHistoryItem target = this.back[this.back.Count - count];
			if (!this.OnBeforeNavigation(target))
				return false;
			this.forward.Add(this.CurrentItem);
			for (int i = 0; i < count - 1; i++)
			{
				this.forward.Add(this.back[this.back.Count - 1]);
				this.back.RemoveAt(this.back.Count - 1);
			}
			this.back.RemoveAt(this.back.Count - 1);
			this.CurrentItem = target;
			return true;
		}

		/// <summary>Goes forward a number of places.</summary>
		public bool NavigateForward(int count)
		{
			if (count < 1 || count > this.forward.Count)
				return false;
			NavigationHistoryItem target = this.forward[this.forward.Count - count];
			if (!this.OnBeforeNavigation(target))
				return false;
			this.back.Add(this.CurrentItem);
			for (int i = 0; i < count - 1; i++)
			{
				this.back.Add(this.forward[this.forward.Count - 1]);
				this.forward.RemoveAt(this.forward.Count - 1);
			}
			this.forward.RemoveAt(this.forward.Count - 1);
			this.CurrentItem = target;
			return true;
		}

		/// <summary>Clears the history.</summary>
		public void ResetNavigationHistory()
		{
			this.back.Clear();
			this.forward.Clear();
			this.CurrentItem = null;
		}

		private bool OnBeforeNavigation(NavigationHistoryItem item)
		{
			if (this.manager == null)
				return true;
			BeforeNavigationEventArgs e = new BeforeNavigationEventArgs(this.CurrentItem, item);
			this.manager.OnBeforeNavigation(e);
			return !e.Cancel;
		}
	}
}
