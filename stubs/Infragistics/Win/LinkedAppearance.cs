// Stand-in for the missing rest of the control library: an appearance that reads and writes another (root) appearance.
using System;

namespace Infragistics.Win
{
	/// <summary>An appearance that stands for an appearance of a collection: it reads and writes that root appearance.</summary>
	[Serializable]
	public class LinkedAppearance : AppearanceBase
	{
		private int linkedId;
		private AppearanceBase root;

		/// <summary>Creates a link to the appearance with the id.</summary>
		public LinkedAppearance(int internalId)
		{
			this.linkedId = internalId;
			this.SetInternalID(internalId);
		}

		/// <summary>Binds the link to its root appearance and passes on the root's changes.</summary>
		public void Initialize(AppearanceBase root)
		{
			if (this.root != null)
				this.root.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.root = root;
			if (root != null)
				root.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		/// <summary>The appearance linked to (itself if not bound).</summary>
		public AppearanceBase RootAppearance
		{
			get
			{
				LinkedAppearance linked = this.root as LinkedAppearance;
				if (linked != null)
					return linked.RootAppearance;
				return this.root ?? this;
			}
		}

		/// <summary>The root appearance.</summary>
		protected override AppearanceBase Target { get { return this.root != null ? this.RootAppearance : this; } }

		/// <summary>Passes a change of the root on.</summary>
		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			this.NotifyPropChange(AppearancePropIds.Appearance, propChange);
		}

		/// <summary>Unhooks from the root.</summary>
		protected override void OnDispose()
		{
			this.Initialize(null);
			base.OnDispose();
		}
	}
}
