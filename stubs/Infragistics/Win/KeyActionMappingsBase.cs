// Stand-in for the missing rest of the control library: the key-to-action mappings of a control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// The key-to-action mappings of a control, loaded with the defaults on first use, and the states in which
	/// each action is allowed.
	/// </summary>
	public abstract class KeyActionMappingsBase : SubObjectsCollectionBase
	{
		private int initialCapacity;
		private bool loaded;
		private ActionStateMappingsCollection actionStateMappings;

		/// <summary>Creates the collection.</summary>
		protected KeyActionMappingsBase(int initialCapacity)
		{
			this.initialCapacity = initialCapacity;
		}

		/// <summary>The capacity the list starts with.</summary>
		protected override int InitialCapacity { get { return this.initialCapacity; } }

		/// <summary>Adds the default mappings.</summary>
		public abstract void LoadDefaultMappings();

		/// <summary>Creates the states in which each action is allowed.</summary>
		protected virtual ActionStateMappingsCollection CreateActionStateMappingsCollection()
		{
			return new ActionStateMappingsCollection(new ActionStateMapping[0]);
		}

		/// <summary>Loads the default mappings the first time.</summary>
		protected void VerifyMappingsAreLoaded()
		{
			if (this.loaded)
				return;
			this.loaded = true;
			this.LoadDefaultMappings();
		}

		/// <summary>The number of mappings.</summary>
		public override int Count { get { this.VerifyMappingsAreLoaded(); return base.Count; } }

		/// <summary>The mapping at the index.</summary>
		public KeyActionMappingBase this[int index]
		{
			get { this.VerifyMappingsAreLoaded(); return (KeyActionMappingBase)this.GetItem(index); }
		}

		/// <summary>Adds a mapping.</summary>
		public int Add(KeyActionMappingBase mapping)
		{
			this.loaded = true;
			return this.InternalAdd(mapping);
		}

		/// <summary>Removes a mapping.</summary>
		public void Remove(KeyActionMappingBase mapping)
		{
			this.VerifyMappingsAreLoaded();
			this.InternalRemove(mapping);
		}

		/// <summary>Removes every mapping (the defaults are not loaded again).</summary>
		public void Clear()
		{
			this.loaded = true;
			this.InternalClear();
		}

		/// <summary>Removes the mappings and loads the defaults again.</summary>
		public void LoadDefaults()
		{
			this.InternalClear();
			this.loaded = true;
			this.LoadDefaultMappings();
		}

		/// <summary>The states in which each action is allowed.</summary>
		protected ActionStateMappingsCollection ActionStateMappings
		{
			get
			{
				if (this.actionStateMappings == null)
					this.actionStateMappings = this.CreateActionStateMappingsCollection();
				return this.actionStateMappings;
			}
		}

		/// <summary>The modifier keys in the key data.</summary>
		public static SpecialKeys GetSpecialKeys(Keys keyData)
		{
			SpecialKeys special = SpecialKeys.None;
			if ((keyData & Keys.Shift) == Keys.Shift) special |= SpecialKeys.Shift;
			if ((keyData & Keys.Control) == Keys.Control) special |= SpecialKeys.Ctrl;
			if ((keyData & Keys.Alt) == Keys.Alt) special |= SpecialKeys.Alt;
			return special;
		}

		/// <summary>True if a mapping applies to the key (with its modifiers) in the state.</summary>
		public bool IsKeyMapped(Keys keyData, long currentState)
		{
			return this.GetActionMappings(keyData & Keys.KeyCode, currentState, GetSpecialKeys(keyData)).Length > 0;
		}

		/// <summary>The mappings that apply to the key in the state with the modifiers, in order.</summary>
		public KeyActionMappingBase[] GetActionMappings(Keys keyCode, long currentState, SpecialKeys specialKeys)
		{
			this.VerifyMappingsAreLoaded();
			List<KeyActionMappingBase> result = new List<KeyActionMappingBase>();
			foreach (KeyActionMappingBase mapping in this.List)
			{
				if (mapping.Matches(keyCode, currentState, specialKeys))
					result.Add(mapping);
			}
			return result.ToArray();
		}

		/// <summary>True if the action is allowed in the state.</summary>
		public bool IsActionAllowed(object actionCode, long currentState)
		{
			ActionStateMapping mapping = this.ActionStateMappings.Find(actionCode);
			if (mapping == null)
				return true;
			return (currentState & mapping.StateDisallowed) == 0 && (currentState & mapping.StateRequired) == mapping.StateRequired;
		}

		/// <summary>Enumerates the mappings.</summary>
		public override IEnumerator GetEnumerator()
		{
			this.VerifyMappingsAreLoaded();
			return base.GetEnumerator();
		}

		/// <summary>The states in which an action is allowed.</summary>
		public class ActionStateMapping
		{
			private object action;
			private long stateDisallowed;
			private long stateRequired;

			/// <summary>Creates the mapping.</summary>
			public ActionStateMapping(object action, long stateDisallowed, long stateRequired)
			{
				this.action = action;
				this.stateDisallowed = stateDisallowed;
				this.stateRequired = stateRequired;
			}

			/// <summary>The action.</summary>
			public object Action { get { return this.action; } }

			/// <summary>States in which the action is not allowed.</summary>
			public long StateDisallowed { get { return this.stateDisallowed; } }

			/// <summary>States that must be set for the action.</summary>
			public long StateRequired { get { return this.stateRequired; } }
		}

		/// <summary>The states in which each action is allowed.</summary>
		public class ActionStateMappingsCollection
		{
			private readonly ActionStateMapping[] mappings;

			/// <summary>Creates the collection.</summary>
			public ActionStateMappingsCollection(ActionStateMapping[] mappings)
			{
				this.mappings = mappings ?? new ActionStateMapping[0];
			}

			/// <summary>The number of mappings.</summary>
			public int Count { get { return this.mappings.Length; } }

			/// <summary>The mapping at the index.</summary>
			public ActionStateMapping this[int index] { get { return this.mappings[index]; } }

			/// <summary>The mapping of the action, or null.</summary>
			public ActionStateMapping Find(object action)
			{
				foreach (ActionStateMapping mapping in this.mappings)
				{
					if (Equals(mapping.Action, action))
						return mapping;
				}
				return null;
			}
		}
	}
}
