// Stand-in for the missing rest of the control library: a navigation bar settings object holding a button's normal, hot-track and pressed appearances.
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.Misc.UltraWinNavigationBar;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Holds a button's normal, hot-track and pressed appearances in slots 0-2 of an appearance holder array;
	/// derived classes add their own slots after <see cref="AppearancePropertyCount"/>.
	/// </summary>
	public abstract class ButtonAppearancesBase : SubObjectBase
	{
		internal const int BUTTON_APPEARANCE_INDEX = 0;
		internal const int BUTTON_HOTTRACK_APPEARANCE_INDEX = 1;
		internal const int BUTTON_PRESSED_APPEARANCE_INDEX = 2;

		private readonly ISubObjectOwner owner;

		/// <summary>The appearance holders by slot; null until an appearance is used.</summary>
		internal AppearanceHolder[] appearanceHolder;

		internal ButtonAppearancesBase(ISubObjectOwner owner) { this.owner = owner; }

		/// <summary>Constructor used during deserialization (reads the three button appearances).</summary>
		protected ButtonAppearancesBase(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
			{
				int index = entry.Name == "Appearance" ? BUTTON_APPEARANCE_INDEX : entry.Name == "HotTrackAppearance" ? BUTTON_HOTTRACK_APPEARANCE_INDEX : entry.Name == "PressedAppearance" ? BUTTON_PRESSED_APPEARANCE_INDEX : -1;
				if (index < 0)
					continue;
				this.CreateAppearanceHolderArray(this.AppearancePropertyCount);
				this.appearanceHolder[index] = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), null);
			}
		}

		/// <summary>The owner (a location or the bar).</summary>
		internal ISubObjectOwner Owner { get { return this.owner; } }

		/// <summary>The navigation bar; null if the owner has none.</summary>
		internal UltraNavigationBar Control { get { return this.owner != null ? this.owner.NavigationBar : null; } }

		internal abstract NavigationBarPropertyIds AppearancePropId { get; }
		internal abstract NavigationBarPropertyIds HotTrackAppearancePropId { get; }
		internal abstract NavigationBarPropertyIds PressedAppearancePropId { get; }

		/// <summary>The number of appearance slots (3 here; derived classes add theirs).</summary>
		protected internal virtual int AppearancePropertyCount { get { return 3; } }

		internal void CreateAppearanceHolderArray(int count)
		{
			if (this.appearanceHolder == null)
				this.appearanceHolder = new AppearanceHolder[count];
		}

		internal AppearanceBase GetAppearance(int index)
		{
			this.CreateAppearanceHolderArray(this.AppearancePropertyCount);
			if (this.appearanceHolder[index] == null)
			{
				this.appearanceHolder[index] = new AppearanceHolder();
				this.appearanceHolder[index].SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			return this.appearanceHolder[index].Appearance;
		}

		internal bool SetAppearance(int index, AppearanceBase value)
		{
			AppearanceBase current = this.GetAppearance(index);
			if (value == current)
				return false;
			this.appearanceHolder[index].Appearance = value;
			return true;
		}

		internal bool GetHasAppearance(int index)
		{
			return this.appearanceHolder != null && this.appearanceHolder[index] != null && this.appearanceHolder[index].HasAppearance;
		}

		internal bool GetShouldSerializeAppearance(int index)
		{
			return this.GetHasAppearance(index) && this.appearanceHolder[index].ShouldSerialize();
		}

		internal void ResetAppearance(int index)
		{
			if (this.GetHasAppearance(index))
			{
				this.appearanceHolder[index].Reset();
				this.NotifyPropChange(NavigationBarPropertyIds.Appearance);
			}
		}

		/// <summary>Resets the three button appearances.</summary>
		internal void ResetHelper()
		{
			this.ResetAppearance(BUTTON_APPEARANCE_INDEX);
			this.ResetAppearance(BUTTON_HOTTRACK_APPEARANCE_INDEX);
			this.ResetAppearance(BUTTON_PRESSED_APPEARANCE_INDEX);
		}

		/// <summary>True if any of the three button appearances needs persisting.</summary>
		internal bool ShouldSerializeHelper()
		{
			return this.GetShouldSerializeAppearance(BUTTON_APPEARANCE_INDEX)
				|| this.GetShouldSerializeAppearance(BUTTON_HOTTRACK_APPEARANCE_INDEX)
				|| this.GetShouldSerializeAppearance(BUTTON_PRESSED_APPEARANCE_INDEX);
		}

		/// <summary>Writes the three button appearances that need persisting.</summary>
		internal void GetObjectDataHelper(SerializationInfo info, StreamingContext context)
		{
			if (this.GetShouldSerializeAppearance(BUTTON_APPEARANCE_INDEX))
				Utils.SerializeProperty(info, "Appearance", this.appearanceHolder[BUTTON_APPEARANCE_INDEX]);
			if (this.GetShouldSerializeAppearance(BUTTON_HOTTRACK_APPEARANCE_INDEX))
				Utils.SerializeProperty(info, "HotTrackAppearance", this.appearanceHolder[BUTTON_HOTTRACK_APPEARANCE_INDEX]);
			if (this.GetShouldSerializeAppearance(BUTTON_PRESSED_APPEARANCE_INDEX))
				Utils.SerializeProperty(info, "PressedAppearance", this.appearanceHolder[BUTTON_PRESSED_APPEARANCE_INDEX]);
		}

		/// <summary>Forwards a change of one of the button appearances to listeners under its property id.</summary>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			if (this.appearanceHolder == null)
				return;
			NavigationBarPropertyIds[] ids = { this.AppearancePropId, this.HotTrackAppearancePropId, this.PressedAppearancePropId };
			for (int i = 0; i < ids.Length; i++)
				if (this.appearanceHolder[i] != null && (object)propChange.Source == this.appearanceHolder[i].RootAppearance)
					this.NotifyPropChange(ids[i], propChange);
		}
	}
}
