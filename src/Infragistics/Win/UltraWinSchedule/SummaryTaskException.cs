/*
 * Builds the exceptions thrown when an operation is rejected for a summary task. Each internal
 * factory pairs the task with a message read from the localized string resources by a fixed key,
 * so callers never supply message text themselves.
 */
namespace Infragistics.Win.UltraWinSchedule
{
    using System;
    using Infragistics.Shared;

    /// <summary>
    /// A TaskException caused by a request to do something that is invalid for a summary task.
    /// </summary>
    public class SummaryTaskException : TaskException
    {
        internal SummaryTaskException(Task task, string message) : base(task, message)
        {
        }

        internal static SummaryTaskException CreateInstance_CannotChangeTime(Task task)
        {
            return new SummaryTaskException(task, SR.GetString("SummaryTaskException_CannotChangeTime"));
        }

        internal static SummaryTaskException CreateInstance_InvalidForSummary(Task task)
        {
            // Each constraint's display name is looked up by a key built from the enum member's
            // name. For example, TaskConstraint.StartNoEarlierThan gives
            // TaskConstraint_StartNoEarlierThan_DisplayText, so the message can name these three
            // constraints in the current language.
            String asSoonAsPossible = SR.GetString(String.Format("TaskConstraint_{0}_DisplayText", TaskConstraint.AsSoonAsPossible));
            String startNoEarlierThan = SR.GetString(String.Format("TaskConstraint_{0}_DisplayText", TaskConstraint.StartNoEarlierThan));
            String finishNoLaterThan = SR.GetString(String.Format("TaskConstraint_{0}_DisplayText", TaskConstraint.FinishNoLaterThan));

            return new SummaryTaskException(task, SR.GetString("SummaryTaskException_ConstraintInvalidForSummary", asSoonAsPossible, startNoEarlierThan, finishNoLaterThan));
        }

        internal static SummaryTaskException CreateInstance_CannotSetPercentComplete(Task task)
        {
            return new SummaryTaskException(task, SR.GetString("SummaryTaskException_CannotSetPercentComplete"));
        }
    }
}
