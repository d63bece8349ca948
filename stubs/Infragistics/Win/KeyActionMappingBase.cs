// Stand-in for the missing rest of the control library: a key mapped to a control action in given states.
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>A key mapped to a control action, allowed only in some control states and with some modifier keys.</summary>
	public abstract class KeyActionMappingBase
	{
		private Keys keyCode;
		private object actionCode;
		private long stateDisallowed;
		private long stateRequired;
		private SpecialKeys specialKeysDisallowed;
		private SpecialKeys specialKeysRequired;

		/// <summary>Creates the mapping.</summary>
		protected KeyActionMappingBase(Keys keyCode, object actionCode, long stateDisallowed, long stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
		{
			this.keyCode = keyCode;
			this.actionCode = actionCode;
			this.stateDisallowed = stateDisallowed;
			this.stateRequired = stateRequired;
			this.specialKeysDisallowed = specialKeysDisallowed;
			this.specialKeysRequired = specialKeysRequired;
		}

		/// <summary>The key.</summary>
		public Keys KeyCode { get { return this.keyCode; } set { this.keyCode = value; } }

		/// <summary>The action.</summary>
		public object ActionCode { get { return this.actionCode; } set { this.actionCode = value; } }

		/// <summary>States in which the mapping does not apply.</summary>
		public long StateDisallowed { get { return this.stateDisallowed; } set { this.stateDisallowed = value; } }

		/// <summary>States that must all be set for the mapping to apply.</summary>
		public long StateRequired { get { return this.stateRequired; } set { this.stateRequired = value; } }

		/// <summary>Modifier keys that must not be down.</summary>
		public SpecialKeys SpecialKeysDisallowed { get { return this.specialKeysDisallowed; } set { this.specialKeysDisallowed = value; } }

		/// <summary>Modifier keys that must be down.</summary>
		public SpecialKeys SpecialKeysRequired { get { return this.specialKeysRequired; } set { this.specialKeysRequired = value; } }

		/// <summary>True if the mapping applies to the key in the state with the modifiers.</summary>
		public bool Matches(Keys keyCode, long currentState, SpecialKeys specialKeys)
		{
			return this.keyCode == keyCode
				&& (currentState & this.stateDisallowed) == 0
				&& (currentState & this.stateRequired) == this.stateRequired
				&& (specialKeys & this.specialKeysDisallowed) == 0
				&& (specialKeys & this.specialKeysRequired) == this.specialKeysRequired;
		}
	}
}
