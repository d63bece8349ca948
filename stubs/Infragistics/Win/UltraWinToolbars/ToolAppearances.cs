// Stand-in for the missing rest of the control library: the appearances of a tool.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The appearances of a tool (its image among them).</summary>
	public class ToolAppearances
	{
		private SharedProps owner;
		private Appearance appearance;

		internal ToolAppearances(SharedProps owner) { this.owner = owner; }

		/// <summary>The appearance of the tool.</summary>
		public Appearance Appearance
		{
			get
			{
				if (this.appearance == null)
					this.appearance = new Appearance();
				return this.appearance;
			}
			set { this.appearance = value; this.owner.Changed(); }
		}

		/// <summary>The appearance of the tool on a toolbar.</summary>
		public Appearance AppearanceOnToolbar { get; set; }

		/// <summary>The appearance of the tool on a menu.</summary>
		public Appearance AppearanceOnMenu { get; set; }

		/// <summary>The appearance of the tool while pressed.</summary>
		public Appearance PressedAppearance { get; set; }

		/// <summary>The appearance of the tool under the mouse.</summary>
		public Appearance HotTrackAppearance { get; set; }
	}
}
