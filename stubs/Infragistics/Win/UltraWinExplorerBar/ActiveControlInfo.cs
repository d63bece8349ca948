// Stand-in for the missing rest of the control library: the control with the focus inside the explorer bar's container groups.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The control with the focus inside the bar, and the container group that holds it.</summary>
	internal class ActiveControlInfo
	{
		private readonly UltraExplorerBar bar;

		internal ActiveControlInfo(UltraExplorerBar bar) { this.bar = bar; }

		/// <summary>The focused control inside the bar, or null.</summary>
		internal Control ActiveControl
		{
			get
			{
				if (!this.bar.ContainsFocus)
					return null;
				Control control = this.bar;
				ContainerControl container;
				while ((container = control as ContainerControl) != null && container.ActiveControl != null)
					control = container.ActiveControl;
				if (control == this.bar)
					foreach (Control child in this.bar.Controls)
						if (child.ContainsFocus)
							return FindFocused(child);
				return control == this.bar ? null : control;
			}
		}

		private static Control FindFocused(Control control)
		{
			foreach (Control child in control.Controls)
				if (child.ContainsFocus)
					return FindFocused(child);
			return control;
		}

		/// <summary>The container group that holds the focused control, or null.</summary>
		internal UltraExplorerBarGroup GroupContainingActiveControl
		{
			get
			{
				Control active = this.ActiveControl;
				if (active == null)
					return null;
				foreach (UltraExplorerBarGroup group in this.bar.Groups)
					if (group.Container != null && (group.Container == active || group.Container.Contains(active)))
						return group;
				return null;
			}
		}
	}
}
