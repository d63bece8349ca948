using System;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Event arguments for the TaskConstraintViolation event.
	/// </summary>
	public class TaskConstraintViolationEventArgs : TaskEventArgs
	{
        #region Private Members

        private TaskConstraintViolationAction	action;
		private TaskConstraintViolationReason	reason;
		/// <summary>
		/// The constructor always overwrites this default.
		/// </summary>
		private TaskConstraint constraint	= TaskConstraint.StartNoEarlierThan;
		/// <summary>
		/// Handlers may clear this to stop the prompt; AddHelper sets it before the event fires,
		/// going by the constraint.
		/// </summary>
		private bool promptUser				= true;
		private string messageBoxText		= string.Empty;
		private string messageBoxTitle		= string.Empty;

        #endregion //Private Members

        #region Constructor
        /// <summary>
		/// Constructor for the TaskConstraintViolationEventArgs
		/// </summary>
		public TaskConstraintViolationEventArgs( Task task, TaskConstraint constraint, TaskConstraintViolationReason reason, 
			TaskConstraintViolationAction action, string messageBoxText ) : base( task )
		{
			this.constraint		= constraint;
			this.reason			= reason;
			// Handlers can change Action; the value after the event decides the result, and
			// DoNothing makes a dependency add fail.
			this.action			= action;
			this.messageBoxText = messageBoxText;
            // The title comes from the string resources; the text comes from the caller.
            this.messageBoxTitle = SR.GetString("TaskConstraintViolation_MessageBoxTitle");
		}	//TaskConstraintViolationEventArgs

        #endregion //Constructor

        #region Constraint

        /// <summary>
		/// The Constraint that was set in the Task.
		/// </summary>
		public TaskConstraint Constraint
		{
			get {return this.constraint;}
		}	//Constraint

        #endregion //Constraint
 
        #region Reason

        /// <summary>
		/// The Reason that the Task Constraint conflicted with the Calendar.
		/// </summary>
		public TaskConstraintViolationReason Reason
		{
			get {return this.reason;}
		}	//Reason

		#endregion //Reason

		#region Action

		/// <summary>
		/// The Action that will be taken to resolve the violation.
		/// </summary>
		public TaskConstraintViolationAction Action
		{
			get {return this.action;}
			set {this.action = value;}
		}	//Action

        #endregion //Action

        #region PromptUser

        /// <summary>
		/// This flag indicates if the control should prompt the user when a constraint has been violated.
		/// Default is 'true'.
		/// </summary>
		public bool PromptUser
		{
			get {return this.promptUser;}
			set {this.promptUser = value;}
		}	//PromptUser

        #endregion //PromptUser

        #region MessageBoxText

        /// <summary>
		/// Defines the text for the message box that describes the violation.
		/// </summary>
		public string MessageBoxText
		{
			get {return this.messageBoxText;}
			set {this.messageBoxText = value;}
		}	//MessageBoxText

        #endregion //MessageBoxText

        #region MessageBoxTitle

        /// <summary>
		/// Defines the Title for the message box.
		/// </summary>
		public string MessageBoxTitle
		{
			get {return this.messageBoxTitle;}
			set {this.messageBoxTitle = value;}
		}	//MessageBoxTitle

        #endregion //MessageBoxTitle
    }	//TaskConstraintViolationEventArgs
}
