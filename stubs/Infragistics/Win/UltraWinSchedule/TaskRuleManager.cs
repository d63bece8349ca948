// Stand-in for the missing rest of the control library: the scheduling rules of tasks (constraints, dependencies, project range).
using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The scheduling rules of tasks: constraints, dependencies and the project range.</summary>
	internal static class TaskRuleManager
	{
		/// <summary>Whether the constraint fixes the task to a date.</summary>
		internal static bool ConstraintAnchorsTime( TaskConstraint constraint )
		{
			return constraint != TaskConstraint.AsSoonAsPossible && constraint != TaskConstraint.AsLateAsPossible;
		}

		/// <summary>Raises the calendar info's TaskConstraintViolation event and returns the action chosen.</summary>
		internal static TaskConstraintViolationAction FireTaskConstraintViolationHelper( UltraCalendarInfo calendarInfo,
			TaskConstraintViolationEventArgs e, TaskConstraintViolationAction defaultAction )
		{
			if ( calendarInfo == null )
				return defaultAction;
			calendarInfo.FireTaskConstraintViolation( e );
			return e.Action;
		}

		/// <summary>The project's start and end for the task.</summary>
		internal static void GetProjectRange( Task task, out DateTime projectStart, out DateTime start, out DateTime end )
		{
			Project project = task.Project;
			projectStart = project != null ? project.StartDate : DateTime.MinValue;
			start = projectStart;
			end = DateTime.MaxValue;
		}

		/// <summary>The start of a task under its constraint and the tasks it depends on.</summary>
		internal static DateTime ResolveTaskStart( TaskConstraint constraint, DateTime constraintDateTime, DateTime start, DateTime end,
			List<TaskDependency> dependencies, List<TaskDependency.DependentTaskInfo> dependents, DateTime projectStart, DateTime projectEnd )
		{
			DateTime result = start;
			TimeSpan duration = end - start;
			if ( dependencies != null )
			{
				foreach ( TaskDependency d in dependencies )
				{
					Task p = d.Predecessor;
					if ( p == null )
						continue;
					DateTime earliest;
					switch ( d.DependencyType )
					{
						case TaskDependencyType.StartToStart: earliest = p.StartDateTime; break;
						case TaskDependencyType.FinishToFinish: earliest = p.EndDateTime - duration; break;
						case TaskDependencyType.StartToFinish: earliest = p.StartDateTime - duration; break;
						default: earliest = p.EndDateTime; break;
					}
					if ( earliest > result )
						result = earliest;
				}
			}
			if ( constraint == TaskConstraint.StartNoEarlierThan && constraintDateTime > result )
				result = constraintDateTime;
			if ( result < projectStart )
				result = projectStart;
			return result;
		}

		/// <summary>Throws when the two tasks can't be linked (the same task, or a summary and its subtask).</summary>
		internal static bool VerifyCanLinkTasks( Task task, Task predecessor, TaskDependencyType dependencyType, bool throwException )
		{
			bool ok = task != null && predecessor != null && task != predecessor;
			for ( Task p = task != null ? task.Parent : null; ok && p != null; p = p.Parent )
				if ( p == predecessor )
					ok = false;
			if ( !ok && throwException )
				throw new TaskException( "The tasks can't be linked." );
			return ok;
		}
	}
}
