// Stand-in for the missing rest of the control library: the action of an appointment (a command run when its reminder goes off).
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The action of an appointment: a command with parameters, run when the reminder goes off if enabled.</summary>
	[Serializable]
	public class AppointmentAction : SubObjectBase
	{
		private string command = string.Empty;
		private string parameters = string.Empty;
		private bool enabled;
		private AppointmentActionType type = AppointmentActionType.None;

		/// <summary>The program or document to run.</summary>
		public string Command
		{
			get { return this.command; }
			set { this.command = value == null ? string.Empty : value; this.NotifyPropChange( PropertyIds.Action ); }
		}

		/// <summary>The parameters passed to the command.</summary>
		public string Parameters
		{
			get { return this.parameters; }
			set { this.parameters = value == null ? string.Empty : value; this.NotifyPropChange( PropertyIds.Action ); }
		}

		/// <summary>Whether the action runs.</summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; this.NotifyPropChange( PropertyIds.Action ); }
		}

		/// <summary>What the action does.</summary>
		public AppointmentActionType Type
		{
			get { return this.type; }
			set { this.type = value; this.NotifyPropChange( PropertyIds.Action ); }
		}

		internal void CopyFrom( AppointmentAction source )
		{
			this.command = source.command;
			this.parameters = source.parameters;
			this.enabled = source.enabled;
			this.type = source.type;
		}

		/// <summary>Returns the command and parameters.</summary>
		public override string ToString()
		{
			return ( this.command + " " + this.parameters ).Trim();
		}
	}
}
