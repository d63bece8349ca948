/*
 * Builds exceptions for rejected task links and hierarchy moves. Each static factory pairs the
 * task with a resource string fetched by a fixed key. Only the parse-error and summary-task
 * factories pass extra arguments into that lookup.
 */
namespace Infragistics.Win.UltraWinSchedule
{
    using Infragistics.Shared;

    /// <summary>
    /// A TaskException related to the task's dependency on another (or multiple) tasks.
    /// </summary>
    public class TaskDependencyException : TaskException
    {
        internal TaskDependencyException(Task task, string message) : base(task, message)
        {
        }

        #region methods

        internal static TaskDependencyException CreateInstance_CannotLinkSelf(Task task)
        {
            return new TaskDependencyException(task, SR.GetString("TaskDependencyException_CannotLinkSelf"));
        }

        /// <summary>
        /// This factory is declared to return the base TaskException, so callers see it typed that
        /// way even though a TaskDependencyException is created.
        /// </summary>
        internal static TaskException CreateInstance_CircularReference(Task task)
        {
            return new TaskDependencyException(task, SR.GetString("TaskDependencyException_CircularReference"));
        }

        internal static TaskDependencyException CreateInstance_CannotLinkSubTask(Task task)
        {
            return new TaskDependencyException(task, SR.GetString("TaskDependencyException_CannotLinkSubTask"));
        }

        internal static TaskDependencyException CreateInstance_ParseError(Task task, string invalidValue)
        {
            // The rejected input text is passed to the resource lookup as an argument for the
            // message.
            return new TaskDependencyException(task, SR.GetString("TaskDependencyException_ParseError", invalidValue));
        }

        internal static TaskDependencyException CreateInstance_CannotIndent(Task task)
        {
            return new TaskDependencyException(task, SR.GetString("TaskDependencyException_CannotIndent"));
        }

        internal static TaskDependencyException CreateInstance_CannotOutdent(Task task)
        {
            return new TaskDependencyException(task, SR.GetString("TaskDependencyException_CannotOutdent"));
        }

        internal static TaskDependencyException CreateInstance_InvalidForSummary(Task task, TaskDependencyType dependencyType)
        {
            // The dependency type is first turned into its display string, which is then passed
            // into the message lookup.
            string d = TaskDependency.GetDisplayString(dependencyType, true);
            return new TaskDependencyException(task, SR.GetString("TaskDependencyException_InvalidForSummary", d));
        }

        #endregion //methods
    }
}
