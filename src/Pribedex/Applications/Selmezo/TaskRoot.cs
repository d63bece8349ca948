/*
 * Builds a tree of task nodes from the calendar appointments whose Tag holds SerializableTaskData,
 * linking each node to its parent through the task data's ParentId, and offers recursive
 * operations over that tree. TaskNode wraps one TaskData and carries completion, rescheduling and
 * date-span queries through its children, reaching appointments by UID through Utilities. TaskRoot
 * keeps a static UID-to-node cache shared by every TaskRoot instance plus a per-instance snapshot
 * of it. Two static calendar event handlers clear the cache when a task appointment is added or
 * changed, and the next constructor or GetTaskNode call rebuilds it with Populate.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
  /// <summary>
  /// A node without task data, as made by the parameterless constructor, reports Complete as false
  /// and ends HasAncestor's walk upward.
  /// </summary>
  public class TaskNode : ComplexTreeNode<TaskNode>
  {
    public TaskNode( Data.TaskData data )
    {
      this.m_taskData = data;
    }
    public TaskNode()
    {
    }

    private TaskData m_taskData;

    public string UID
    {
      get
      {
        return this.m_taskData.UID;
      }
    }

    public bool Complete
    {
      get
      {
        bool result = false;
        if (this.m_taskData != null)
        {
          result = this.m_taskData.Completed;
        }

        return result;
      }
      set
      {
        // Completing a node first completes every child through this same setter, so the whole
        // subtree below is completed depth first before this node's own appointment.
        if (value == true)
        {
          foreach (ComplexTreeNode<TaskNode> child in this.Children)
          {
            ( (TaskNode) child ).Complete = true;
          }
        }
        else
        {

          // If it has a completed parent, mark the parent incomplete.
          if (this.Parent != null && this.Parent.Complete)
          {
            // Get the parent's appointment (task).
            Appointment taskApp = Utilities.GetAppointmentFromId( this.Parent.m_taskData.UID );
            if (taskApp != null)
            {
              // The parent's appointment is set incomplete directly through CompleteItem, not
              // through the parent's setter, so the parent's other children are left as they are.
              // The last argument is true only when the undo stack has no current operation.
              Utilities.MainForm.CompleteItem( taskApp, value, Utilities.UndoStack.CurrentOperation == null );
            }
          }

          // Now see if all children are complete, in which case
          // we need to mark all of the children incomplete.

          bool allChildrenComplete = true;
          foreach (ComplexTreeNode<TaskNode> child in this.Children)
          {
            if (!((TaskNode) child).Complete)
            {
              allChildrenComplete = false;
              break;
            }
          }

          // With no children the flag stays true and the loop does nothing; with, say, three
          // complete children, all three are set incomplete through this setter, which recurses
          // further down.
          if (allChildrenComplete)
          {
            foreach (ComplexTreeNode<TaskNode> child in this.Children)
            {
              ( (TaskNode) child ).Complete = false;
            }
          }

        }

        // Last, this node's own appointment gets the new state; a node without task data changes
        // nothing here.
        if (this.m_taskData != null)
        {
          // Get the task's appoitnment (task).
          Appointment taskApp = Utilities.GetAppointmentFromId(this.m_taskData.UID);
          if (taskApp != null)
          {
            Utilities.MainForm.CompleteItem(taskApp, value, Utilities.UndoStack.CurrentOperation == null);
          }
        }
      }
    }

    /// <summary>
    /// Shifts this task's start by offset and then every descendant's by the same amount; children
    /// are visited even when this task's appointment is not found.
    /// </summary>
    public void Reschedule(TimeSpan offset)
    {
      Appointment ap = Utilities.GetAppointmentFromId(this.m_taskData.UID);
      if (ap != null)
      {
        ap.OffsetStartTime(offset);
      }
      foreach (ComplexTreeNode<TaskNode> child in this.Children)
      {
        ( (TaskNode) child ).Reschedule( offset );
      }
    }

    /// <summary>
    /// Walks up through Parent comparing UIDs and returns false at the first parent without task
    /// data, such as a TaskRoot. Example: for C under B under A, C.HasAncestor with A's UID checks
    /// B, then B checks its parent A and returns true. Each node visited must have a Parent.
    /// </summary>
    public bool HasAncestor( string ancestorId )
    {
      bool result = false;

      if (this.Parent.m_taskData != null)
      {
        if (this.Parent.m_taskData.UID == ancestorId)
        {
          result = true;
        }
        else
        {
          result = this.Parent.HasAncestor( ancestorId );
        }
      }

      return result;
    }

    /// <summary>
    /// Depth-first search over the subtree that stops at the first match; a node without children
    /// returns false.
    /// </summary>
    public bool HasDescendent(string descendentId)
    {
      bool result = false;
      foreach (TaskNode child in this.Children)
      {
        if (child.m_taskData.UID == descendentId)
        {
          result = true;
        }
        else
        {
          result = child.HasDescendent(descendentId);
        }

        if (result)
        {
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// Widens start and end to cover every descendant's appointment and sets allDay when an all-day
    /// appointment moved either bound; it never clears allDay. Default-valued dates in year 1 are
    /// ignored, and a child whose appointment is not found is skipped together with its own
    /// children.
    /// </summary>
    public void GetChildSpan(ref DateTime start, ref DateTime end, ref bool allDay)
    {
      foreach (TaskNode child in Children)
      {
        Appointment ap = Utilities.GetAppointmentFromId(child.m_taskData.UID);
        if (ap != null)
        {
          if (ap.StartDateTime.Year > 1 && ap.StartDateTime < start)
          {
            start = ap.StartDateTime;
            if (!allDay && ap.AllDayEvent)
            {
              allDay = true;
            }
          }
          if (ap.EndDateTime.Year > 1 && ap.EndDateTime > end)
          {
            end = ap.EndDateTime;
            if (!allDay && ap.AllDayEvent)
            {
              allDay = true;
            }
          }
          child.GetChildSpan(ref start,ref end, ref allDay);
        }
      }
    }

  }

  /// <summary>
  /// Acts as the unnamed top of the task tree; it has no task data of its own.
  /// </summary>
  public class TaskRoot : TaskNode
  {
    // This is the original (un-sorted) collection of task nodes.
    private static Dictionary<string, TaskNode> m_taskIdNodeMap;
    /// <summary>
    /// Per-instance copy of the cache's UID-to-node pairs; GetTaskNode uses it to tell a known task
    /// whose cache was cleared from a task this root has never seen.
    /// </summary>
    private Dictionary<string, TaskNode> m_snapshotIdNodeMap = new Dictionary<string, TaskNode>();

    /// <summary>
    /// Clears the shared cache when a task appointment is added, so the next TaskRoot or
    /// GetTaskNode call rebuilds it; any exception here is swallowed.
    /// </summary>
    public static void CalendarInfo_AfterAppointmentAdded( object sender, AppointmentEventArgs e )
    {
      try
      {
        if (m_taskIdNodeMap != null && m_taskIdNodeMap.Count > 0)
        {
          if (e.Appointment.Tag is SerializableTaskData)
          {
            m_taskIdNodeMap.Clear();
          }
        }
      }
      catch (Exception)
      {
        // ignore any error.
      }
    }

    public static void CalendarInfo_CalendarInfoChanged( object sender, CalendarInfoChangedEventArgs e )
    {
      try
      {
        if (m_taskIdNodeMap != null && m_taskIdNodeMap.Count > 0)
        {
          string propId = e.PropChangeInfo.PropId.ToString();

          // Selection and active-day changes are ignored, so they never force a rebuild; only
          // other changes whose source is a task appointment clear the cache.
          if (propId != "SelectedAppointments" &&
            propId != "SelectedDay" &&
            propId != "SelectedDays" &&
            propId != "ActiveDay")
          {
            Appointment saveSrcApp = e.PropChangeInfo.FindSource(typeof(Appointment)) as Appointment;
            if ( saveSrcApp != null && saveSrcApp.Tag is SerializableTaskData)
            {
              m_taskIdNodeMap.Clear();
            }
          }
        }
      }
      catch (Exception)
      {
        // ignore any error.
      }
    }

    /// <summary>
    /// Reuses the shared cache when it has entries, copying them into this instance's snapshot and
    /// adopting nodes with Depth 1 as children; an empty cache is built with Populate.
    /// </summary>
    public TaskRoot()
    {
      if (m_taskIdNodeMap == null)
      {
        m_taskIdNodeMap = new Dictionary<string, TaskNode>();
      }

      if (m_taskIdNodeMap.Count == 0)
      {
        this.Populate();
      }
      else
      {
        foreach (string uid in m_taskIdNodeMap.Keys)
        {
          TaskNode node = m_taskIdNodeMap[uid];
          m_snapshotIdNodeMap.Add(uid, node);
          if (m_taskIdNodeMap[uid].Depth == 1)
          {
            this.Children.Add(node);
          }
        }
      }
    }

    private void Populate()
    {
      if ( m_taskIdNodeMap.Count == 0 )
      {
        this.Children.Clear();
        foreach (Appointment app in Utilities.MainForm.CalendarInfo.Appointments)
        {
          // Skips null, removed and non-task appointments.
          if(app != null && app.Tag is SerializableTaskData && !app.IsRemoved)
          {
            TaskData td = Utilities.GetTaskData( app );
            TaskNode node = null;
            // A node may already exist because an earlier child created it as its parent; reusing
            // it keeps the links made then.
            if(m_taskIdNodeMap.ContainsKey(td.UID))
            {
              node = m_taskIdNodeMap[td.UID];
            }
            else
            {
              node = new TaskNode(td);
              m_taskIdNodeMap.Add(td.UID, node);
            }

            if (td.ParentId.Length > 0)
            {
              TaskNode pNode = null;
              if (m_taskIdNodeMap.ContainsKey(td.ParentId))
              {
                pNode = m_taskIdNodeMap[td.ParentId];
              }
              else
              {
                Appointment parApp = Utilities.GetAppointmentFromId(td.ParentId);
                if (parApp != null)
                {
                  // The parent's node is made ahead of time from its appointment and is picked up
                  // by the lookup above when the loop reaches that appointment.
                  pNode = new TaskNode(Utilities.GetTaskData(parApp));
                  m_taskIdNodeMap.Add(td.ParentId, pNode);
                }
                else
                {
                  // The parent could not be found, so remove the dependency.
                  td.ParentId = "";
                  // The orphaned task gets a fresh timestamp and a higher sequence number, and its
                  // tag is replaced so the cleared ParentId is stored in the appointment.
                  td.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                  td.SequenceNumber++;
                  app.Tag = new SerializableTaskData(td);
                }
              }

              if (pNode != null)
              {
                node.Parent = pNode;
              }
            }
            else
            {
              // Tasks without a parent become direct children of this root.
              Children.Add(node);
            }
          }
        }
        // Copies every cache entry into the snapshot, overwriting UIDs already present.
        foreach (string key in m_taskIdNodeMap.Keys)
        {
          if (m_snapshotIdNodeMap.ContainsKey(key))
          {
            m_snapshotIdNodeMap[key] = m_taskIdNodeMap[key];
          }
          else
          {
            m_snapshotIdNodeMap.Add(key, m_taskIdNodeMap[key]);
          }
        }
      }

    }

    /// <summary>
    /// Returns the cached node for the task's appointment, or null for a null task. If the UID is
    /// in the snapshot, an emptied cache is rebuilt first; if not, both maps are cleared and
    /// rebuilt, and this call still returns null. Exceptions are logged and rethrown.
    /// </summary>
    public TaskNode GetTaskNode( Infragistics.Win.UltraWinSchedule.Appointment task )
    {
      TaskNode result = null;
      try
      {
        if (task != null)
        {
          TaskData td = Utilities.GetTaskData(task);

          if (m_snapshotIdNodeMap.ContainsKey(td.UID))
          {
            if (m_taskIdNodeMap.Count == 0)
            {
              this.Populate();
            }
            result = m_taskIdNodeMap[td.UID];
          }
          else
          {
            m_taskIdNodeMap.Clear();
            m_snapshotIdNodeMap.Clear();
            Populate();
          }
        }
      }
      catch (Exception e)
      {
        ErrorHandler.StackError(e);
        throw e;
      }
      return result;

    }


  }
}
