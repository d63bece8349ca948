// Stand-in for the missing rest of the control library: the settings of a tab, where unset taken from the manager's and then the defaults.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>The settings of a tab, where unset taken from the manager's and then the defaults.</summary>
	public class MdiTabSettingsResolved
	{
		internal MdiTabSettingsResolved(MdiTabSettings tab, MdiTabSettings manager)
		{
			DefaultableBoolean allowClose = tab != null ? tab.AllowClose : DefaultableBoolean.Default;
			if (allowClose == DefaultableBoolean.Default && manager != null)
				allowClose = manager.AllowClose;
			this.AllowClose = allowClose != DefaultableBoolean.False;

			MdiTabDragStyle allowDrag = tab != null ? tab.AllowDrag : MdiTabDragStyle.Default;
			if (allowDrag == MdiTabDragStyle.Default && manager != null)
				allowDrag = manager.AllowDrag;
			this.AllowDrag = allowDrag == MdiTabDragStyle.Default ? MdiTabDragStyle.WithinAndAcrossGroups : allowDrag;
		}

		/// <summary>Whether the tab may be closed (default: yes).</summary>
		public bool AllowClose { get; private set; }

		/// <summary>How the tab may be dragged (default: within and across groups).</summary>
		public MdiTabDragStyle AllowDrag { get; private set; }
	}
}
