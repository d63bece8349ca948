// Stand-in for the missing rest of the control library: a component that shows tooltips for controls, over a WinForms ToolTip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
	/// <summary>
	/// Shows an <see cref="UltraToolTipInfo"/> for each control it is given, through a WinForms
	/// <see cref="ToolTip"/>.
	/// </summary>
	public class UltraToolTipManager : Component
	{
		private readonly System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
		private readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();
		private Control shownFor;

		/// <summary>Creates a manager.</summary>
		public UltraToolTipManager() { }

		/// <summary>Creates a manager in a component container.</summary>
		public UltraToolTipManager(IContainer container) { if (container != null) container.Add(this); }

		/// <summary>Gets or sets the control that contains the controls with tooltips.</summary>
		public Control ContainingControl { get; set; }

		/// <summary>Gets or sets how long a tooltip stays, in milliseconds; 0 keeps it.</summary>
		public int AutoPopDelay
		{
			get { return this.toolTip.AutoPopDelay; }
			set { this.toolTip.AutoPopDelay = value > 0 ? value : 32767; }
		}

		/// <summary>Gets or sets the delay before a tooltip appears, in milliseconds.</summary>
		public int InitialDelay
		{
			get { return this.toolTip.InitialDelay; }
			set { this.toolTip.InitialDelay = value; }
		}

		/// <summary>Gets or sets whether tooltips are shown.</summary>
		public bool Enabled
		{
			get { return this.toolTip.Active; }
			set { this.toolTip.Active = value; }
		}

		/// <summary>Returns the tooltip of a control, creating an empty one if it has none.</summary>
		public UltraToolTipInfo GetUltraToolTip(Control control)
		{
			UltraToolTipInfo info;
			if (!this.infos.TryGetValue(control, out info))
			{
				info = new UltraToolTipInfo();
				this.SetUltraToolTip(control, info);
			}
			return info;
		}

		/// <summary>Sets the tooltip of a control.</summary>
		public void SetUltraToolTip(Control control, UltraToolTipInfo info)
		{
			if (control == null)
				return;
			this.infos[control] = info;
			if (info != null)
				info.Changed += delegate { this.Apply(control, info); };
			this.Apply(control, info);
		}

		private void Apply(Control control, UltraToolTipInfo info)
		{
			if (info == null || info.Enabled == DefaultableBoolean.False)
			{
				this.toolTip.SetToolTip(control, null);
				return;
			}
			this.toolTip.ToolTipTitle = info.ToolTipTitle;
			this.toolTip.SetToolTip(control, info.DisplayText);
		}

		/// <summary>Shows the tooltip of a control at the mouse.</summary>
		public void ShowToolTip(Control control, bool autoPop)
		{
			UltraToolTipInfo info;
			if (control == null || !this.infos.TryGetValue(control, out info) || info.Enabled == DefaultableBoolean.False)
				return;
			this.toolTip.ToolTipTitle = info.ToolTipTitle;
			Point p = control.PointToClient(Cursor.Position);
			p.Offset(0, Cursor.Current != null ? Cursor.Current.Size.Height / 2 : 16);
			if (autoPop)
				this.toolTip.Show(info.DisplayText, control, p, this.toolTip.AutoPopDelay);
			else
				this.toolTip.Show(info.DisplayText, control, p);
			this.shownFor = control;
		}

		/// <summary>Shows the tooltip of a control at the mouse.</summary>
		public void ShowToolTip(Control control)
		{
			this.ShowToolTip(control, true);
		}

		/// <summary>Hides a shown tooltip.</summary>
		public void HideToolTip()
		{
			if (this.shownFor != null)
			{
				this.toolTip.Hide(this.shownFor);
				this.shownFor = null;
			}
		}

		/// <summary>Whether a tooltip is shown by <see cref="ShowToolTip(Control, bool)"/>.</summary>
		public bool IsToolTipVisible()
		{
			return this.shownFor != null;
		}

		/// <summary>Disposes the WinForms tooltip.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
