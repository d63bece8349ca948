// Stand-in for the missing rest of the control library: the named references of a calc manager.
using System.Collections.ObjectModel;

namespace Infragistics.Win.UltraWinCalcManager
{
	/// <summary>The named references of a calc manager; an added reference knows this collection as its parent.</summary>
	public class NamedReferencesCollection : Collection<NamedReference>
	{
		private IUltraCalcManager calcManager;

		/// <summary>Creates the collection of the manager.</summary>
		public NamedReferencesCollection(IUltraCalcManager calcManager)
		{
			this.calcManager = calcManager;
		}

		/// <summary>The calc manager the collection belongs to.</summary>
		public IUltraCalcManager CalcManager { get { return this.calcManager; } }

		/// <summary>Adds the reference and makes this its parent collection.</summary>
		protected override void InsertItem(int index, NamedReference item)
		{
			base.InsertItem(index, item);
			item.ParentCollection = this;
		}

		/// <summary>Removes the reference and clears its parent collection.</summary>
		protected override void RemoveItem(int index)
		{
			this[index].ParentCollection = null;
			base.RemoveItem(index);
		}
	}
}
