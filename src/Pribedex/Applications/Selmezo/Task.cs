/*
 * Holds to-do tasks with due dates, optional start times, repetition and snooze settings, and a
 * list that owns them and can load them from an XML file. Each Task property setter stores a
 * changed value and raises DataChanged with null event args. TaskList subscribes to that event on
 * every task it adds or loads and re-raises it as TaskChanged, with the task as sender. Bulk
 * updates go through SetData or InitializeFromTask, which write fields directly and raise
 * DataChanged at most once. Repetition ties several properties together: completion cannot be set
 * through IsCompleted while a task repeats, and turning repetition on clears completion and forces
 * a due date.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using System.IO;
using Infragistics.Win.UltraWinSchedule;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// XmlSerializer saves the public read-write properties under the element Task; get-only
    /// properties such as IsOverdue and RepeatDescription are not stored and are computed on each
    /// read.
    /// </summary>
    [XmlRoot("Task")]
    public class Task
    {
        /// <summary>
        /// Raised with a null EventArgs whenever a setter's value actually differs, and by the bulk
        /// methods, so handlers must not read e; assigning an equal value raises nothing.
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// Write-only and static, so one assignment is shared by every Task instance.
        /// </summary>
        private static Categories m_categories = null;
        static public Categories Categories
        {
            set
            {
                m_categories = value;
            }
        }

        private string m_description = "";
        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                if (m_description != value)
                {
                    m_description = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        private string m_details = "";
        public string Details
        {
            get
            {
                return m_details;
            }
            set
            { 
                if (m_details != value)
                {
                    m_details = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// New tasks start at priority 5.
        /// </summary>
        private int m_priority = 5;
        private string m_category = "Default";
        public string Category
        {
            get
            {
                return m_category;
            }
            set
            {
                if (m_category != value)
                {
                    m_category = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        public int Priority
        {
            get
            {
                // A stored zero reads back as 10 and is written into the field without raising
                // DataChanged; for example after Priority = 0, the next read returns 10 and keeps
                // returning it.
                if (m_priority == 0)
                {
                    m_priority = 10;
                }

                return m_priority;
            }
            set
            {
                if (m_priority != value)
                {
                    m_priority = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }       
        }

        private bool m_completed = false;

        public bool IsCompleted
        {
            get
            {
                return m_completed;
            }
            set
            {
                // The change is dropped while the task repeats, so IsCompleted cannot mark a
                // repeating task done; SetData and InitializeFromTask write m_completed directly
                // and are not held by this guard.
                if ((m_completed != value) && (m_repeats == false))
                {
                    m_completed = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        public bool IsOverdue
        {
            get
            {
                bool isOverdue = false;
                
                // Only tasks that have a due date and are not completed can be overdue.
                if (m_hasDueDate && !m_completed)
                {
                    // With a start time, the due date and the StartTime text are combined by
                    // Utilities.GetDateTime, so a task due today at 08:30 becomes overdue at 08:31
                    // today.
                    if (m_hasStartTime)
                    {
                        DateTime dueDateTime = Utilities.GetDateTime(m_dueDate.Date, m_startTime);
                        isOverdue = DateTime.Now > dueDateTime;
                    }
                    else
                    {
                        // Without a start time only dates are compared, so a task due today is not
                        // overdue until the date rolls over to tomorrow.
                        isOverdue = (DateTime.Now.Date > m_dueDate.Date);
                    }
                }
                return isOverdue;
            }
        }

        private DateTime m_dueDate;
        public DateTime DueDate
        {
            get
            {
                return m_dueDate;
            }
            set
            {
                if (m_dueDate != value)
                {
                    m_dueDate = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// New tasks have a due date by default.
        /// </summary>
        private bool m_hasDueDate = true;
        public bool HasDueDate
        {
            get
            {
                return m_hasDueDate;
            }
            set
            {
                if (m_hasDueDate != value)
                {
                    m_hasDueDate = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        private bool m_repeats = false;
        public bool IsRepeating
        {
            get
            {
                if (m_repeats && m_completed)
                {
                    IsCompleted = false;
                }
                return m_repeats;
            }
            set
            {
                if (m_repeats != value)
                {
                    // Completion is cleared while m_repeats is still false, so the guard in the
                    // IsCompleted setter accepts the change.
                    if (value)
                    {
                        IsCompleted = false;
                    }

                    m_repeats = value;

                    // After this a repeating task always has a due date; turning repetition off
                    // leaves HasDueDate as it was. The completion change, the HasDueDate setter
                    // and the raise below can each fire DataChanged, so one assignment can raise
                    // it up to three times.
                    if (m_repeats == true)
                    {
                        HasDueDate = true;
                    }

                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Counts units of RepeatType; NextDueDate multiplies it by 7 for weeks and 12 for years.
        /// </summary>
        private int m_repeatValue;
        public int RepeatValue
        {
            get
            {
                return m_repeatValue;
            }
            set
            {
                if (m_repeatValue != value)
                {
                    m_repeatValue = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        private string m_repeatType;
        /// <summary>
        /// NextDueDate recognizes only the lower-case values days, weeks, months and years; any
        /// other value, including null, makes it return today.
        /// </summary>
        public string RepeatType
        {
            get
            {
                return m_repeatType;
            }
            set
            {
                if (m_repeatType != value)
                {
                    m_repeatType = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        private bool m_repeatUseCompletion = true;
        public bool RepeatUseCompletion
        {
            get
            {
                return m_repeatUseCompletion;
            }
            set
            {
                if (m_repeatUseCompletion != value)
                {
                    m_repeatUseCompletion = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        public string RepeatDescription
        {
            get
            {
                string repeatDescription;
                // For example RepeatValue 3 and RepeatType "days" with RepeatUseCompletion true
                // give "Repeats every 3 days upon task completion."; a null RepeatType simply adds
                // nothing after the number.
                repeatDescription = "Repeats every " + m_repeatValue.ToString() + " " + m_repeatType;

                if (m_repeatUseCompletion)
                {
                    repeatDescription = repeatDescription + " upon task completion.";
                }
                else
                {
                    repeatDescription = repeatDescription + ".";
                }

                return repeatDescription;
            }
        }

        private bool m_hasStartTime = false;
        /// <summary>
        /// Start time is kept as text, 08:30 by default, and IsOverdue uses it only when
        /// m_hasStartTime is true.
        /// </summary>
        private string m_startTime = "08:30";

        public bool HasStartTime
        {
            get
            {
                return m_hasStartTime;
            }
            set
            {
                if( m_hasStartTime != value )
                {
                    m_hasStartTime = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }
        
        public string StartTime
        {
            get
            {
                return m_startTime;
            }
            set
            {
                if (m_startTime != value)
                {
                    m_startTime = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        private string m_duration = "30 minutes";

        public string Duration
        {
            get
            {
                return m_duration;
            }
            set
            {
                if( m_duration != value )
                {
                    m_duration = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        private string m_guid = "";

        /// <summary>
        /// GetTask searches by this value. Its setter raises no DataChanged, and the copy
        /// constructor takes the source's value, so a copy shares the original's identity.
        /// </summary>
        public string Guid
        {
            get
            {
                return m_guid;
            }
            set
            {
                m_guid = value;
            }
        }

        /// <summary>
        /// A list view over the single m_category string, converted both ways by Utilities; unlike
        /// Category, its setter raises no DataChanged.
        /// </summary>
        public List<string> CategoryList
        {
            get
            {
                return Utilities.CategoryNamesFromString(m_category);
            }
            set
            {
                string s = Utilities.CategoriesToString(value);
                if (m_category != s)
                {
                    m_category = s;
                }
            }
        }

        /// <summary>
        /// Snooze sets this field directly with the current time; assigning through this property
        /// instead raises DataChanged.
        /// </summary>
        public DateTime SnoozeTime
        {
            get
            {
                return m_snoozeTime;
            }
            set
            {
                if (m_snoozeTime != value)
                {
                    m_snoozeTime = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        public int SnoozeInterval
        {
            get
            {
                return m_snoozeInterval;
            }
            set
            {
                if (m_snoozeInterval != value)
                {
                    m_snoozeInterval = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        public SnoozeIntervalUnits SnoozeUnits
        {
            get
            {
                return m_snoozeUnits;
            }
            set
            {
                if (m_snoozeUnits != value)
                {
                    m_snoozeUnits = value;
                    if (DataChanged != null)
                    {
                        DataChanged(this, null);
                    }
                }
            }
        }

        private DateTime m_snoozeTime;
        private int m_snoozeInterval;
        private SnoozeIntervalUnits m_snoozeUnits;

        /// <summary>
        /// Kept as an object but exposed through ExtendedData as the text produced by WriteData.
        /// </summary>
        private ExtendedEventData m_extendedData = new ExtendedEventData();

        public string ExtendedData
        {
            get
            {
                return m_extendedData.WriteData();
            }
            set
            {
                
                // The new text is compared with the current WriteData output; null is ignored, and
                // DataChanged fires only after ReadData has taken a different value.
                if (m_extendedData.WriteData() != value)
                {
                    if (value != null)
                    {
                        m_extendedData.ReadData(value);
                        if (DataChanged != null)
                        {
                            DataChanged(this, null);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Each new task gets a freshly generated Guid as its identity.
        /// </summary>
        public Task()
        {
            // initialize global id
            m_guid = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so no new Guid is made and the copy
        /// keeps the source's Guid. No handlers are attached yet, so the DataChanged raise inside
        /// InitializeFromTask reaches nobody here.
        /// </summary>
        public Task(Task copyTask)
        {            
            InitializeFromTask(copyTask);
        }

        /// <summary>
        /// Copies every stored field by direct assignment, bypassing the setters and their guards,
        /// then raises DataChanged once. Subscribers of the source are not carried over because the
        /// event is not copied. A null task throws on the first access; the exception goes to
        /// ErrorHandler.StackError and is rethrown.
        /// </summary>
        public void InitializeFromTask(Task task)
        {
            try
            {
                m_category = task.m_category;
                m_completed = task.m_completed;
                m_description = task.m_description;
                m_details = task.m_details;
                m_dueDate = task.m_dueDate;
                m_duration = task.m_duration;
                // The extended data is written out and read back into this task's own object
                // rather than taking the source's object.
                m_extendedData.ReadData(task.m_extendedData.WriteData());
                m_guid = task.m_guid;
                m_hasDueDate = task.m_hasDueDate;
                m_hasStartTime = task.m_hasStartTime; 
                m_priority = task.m_priority;
                m_repeats = task.m_repeats;
                m_repeatType = task.m_repeatType;
                m_repeatValue = task.m_repeatValue;
                m_repeatUseCompletion = task.m_repeatUseCompletion;
                m_snoozeInterval = task.m_snoozeInterval;
                m_snoozeTime = task.m_snoozeTime;
                m_snoozeUnits = task.m_snoozeUnits;
                m_startTime = task.m_startTime;

                if (DataChanged != null)
                {
                    DataChanged(this, null);
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
        }

        /// <summary>
        /// Computes the due date a repeating task should move to next, without changing any field.
        /// Non-repeating tasks and unrecognized repeat types get today at midnight.
        /// </summary>
        public DateTime NextDueDate()
        {
            DateTime nextDueDate = DateTime.Today;  // initialize to today so if we return it in case of an error, it will be sane
            if (m_repeats)
            {
                // With RepeatUseCompletion the interval counts from now, including the current
                // time of day; otherwise it counts from the stored due date.
                DateTime now = (DateTime.Now);
                
                if (m_repeatType == "days")
                {
                    if (m_repeatUseCompletion)
                    {
                        nextDueDate = now.AddDays(m_repeatValue);
                    }
                    else
                    {
                        nextDueDate = m_dueDate.AddDays(m_repeatValue);
                    }
                }
                else if (m_repeatType == "weeks")
                {
                    if (m_repeatUseCompletion)
                    {
                        // For example RepeatValue 2 in weeks adds 14 days: a task due on a Monday
                        // moves to the Monday two weeks later when counted from the due date.
                        nextDueDate = now.AddDays(7 * m_repeatValue);
                    }
                    else
                    {
                        nextDueDate = m_dueDate.AddDays(7 * m_repeatValue);
                    }
                }
                else if (m_repeatType == "months")
                {
                    if (m_repeatUseCompletion)
                    {
                        // AddMonths clamps to the end of a shorter month, so a due date on the
                        // 31st moving one month into a 30-day month lands on the 30th.
                        nextDueDate = now.AddMonths(m_repeatValue);
                    }
                    else
                    {
                        nextDueDate = m_dueDate.AddMonths(m_repeatValue);
                    }
                }
                else if (m_repeatType == "years")
                {
                    if (m_repeatUseCompletion)
                    {
                        // Years are added as 12 months each, so a due date on 29 February moving
                        // by one year lands on 28 February.
                        nextDueDate = now.AddMonths(12 * m_repeatValue);
                    }
                    else
                    {
                        nextDueDate = m_dueDate.AddMonths(12 * m_repeatValue);
                    }
                }
            }
             
            return nextDueDate;
        }

        /// <summary>
        /// Applies a whole edit in one call. Each field is compared and assigned directly, and
        /// DataChanged is raised once at the end if any field differed. Because setters are
        /// bypassed, the IsCompleted guard and the forced due date for repeating tasks do not
        /// apply, and the given combination is stored as passed.
        /// </summary>
        public void SetData(string description,
            string details,
            int priority,
            string category,
            bool completed,
            bool hasDueDate,
            DateTime dueDate,
            bool repeats,
            int repeatValue,
            string repeatType,
            bool repeatUseCompletion,
            bool hasStartTime,
            string startTime,
            string duration,
            ExtendedEventData extendedData)
        {
            try
            {
                bool dataChanged = false;
                if (m_description != description)
                {
                    m_description = description;
                    dataChanged = true;
                }

                if (m_details != details)
                {
                    m_details = details;
                    dataChanged = true;
                }

                if (m_priority != priority)
                {
                    m_priority = priority;
                    dataChanged = true;
                }

                if (m_category != category)
                {
                    m_category = category;
                    dataChanged = true;
                }

                if (m_completed != completed)
                {
                    m_completed = completed;
                    dataChanged = true;
                }

                if (m_hasDueDate != hasDueDate)
                {
                    m_hasDueDate = hasDueDate;
                    dataChanged = true;
                }

                if (m_dueDate != dueDate)
                {
                    m_dueDate = dueDate;
                    dataChanged = true;
                }

                if (m_repeats != repeats)
                {
                    m_repeats = repeats;
                    dataChanged = true;
                }

                if (m_repeatValue != repeatValue)
                {
                    m_repeatValue = repeatValue;
                    dataChanged = true;
                }

                if (m_repeatType != repeatType)
                {
                    m_repeatType = repeatType;
                    dataChanged = true;
                }

                if (m_repeatUseCompletion != repeatUseCompletion)
                {
                    m_repeatUseCompletion = repeatUseCompletion;
                    dataChanged = true;
                }

                if (m_hasStartTime != hasStartTime)
                {
                    m_hasStartTime = hasStartTime;
                    dataChanged = true;
                }

                if (m_startTime != startTime)
                {
                    m_startTime = startTime;
                    dataChanged = true;
                }

                if (m_duration != duration)
                {
                    m_duration = duration;
                    dataChanged = true;
                }

                // The passed object replaces the stored one only when Compare returns a positive
                // value; zero or negative keeps the current object and marks nothing as changed.
                if (m_extendedData.Compare(extendedData) > 0)
                {
                    m_extendedData = extendedData;
                    dataChanged = true;
                }

                if ((dataChanged) && (DataChanged != null))
                {
                    DataChanged(this, null);
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
        }

        /// <summary>
        /// Records now as the snooze start, together with the interval and units. Fields are
        /// written directly, so unlike the SnoozeTime, SnoozeInterval and SnoozeUnits setters this
        /// raises no DataChanged.
        /// </summary>
        public void Snooze(int interval, SnoozeIntervalUnits units)
        {
            try
            {
                m_snoozeTime = System.DateTime.Now;
                m_snoozeInterval = interval;
                m_snoozeUnits = units;
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
        }
    }

    /// <summary>
    /// Carries the affected task for TaskList's TaskAdded, TaskRemoved and TaskChanged events.
    /// </summary>
    public class TaskEventArgsDeprecated : EventArgs
    {
        private Task m_task;

        public TaskEventArgsDeprecated(Task task)
        {
            m_task = task;
        }

        public Task Task
        {
            get
            {
                return m_task;
            }
        }
    }

    /// <summary>
    /// Saved under the element TaskList with its public read-write properties Tasks,
    /// HideCompletedTasks and DefaultTaskSettings.
    /// </summary>
    [XmlRoot("TaskList")]

    public class TaskList
    {
        /// <summary>
        /// TaskAdded and TaskChanged pass the task as sender, while TaskRemoved passes this list;
        /// all three carry the task in the event args.
        /// </summary>
        public event TaskEventHandlerDeprecated TaskAdded;
        public event TaskEventHandlerDeprecated TaskRemoved;
        public event TaskEventHandlerDeprecated TaskChanged;

        /// <summary>
        /// Holds only Task objects. Task does not override Equals, so Contains and Remove here
        /// match by reference, and two distinct tasks with the same Guid are both kept.
        /// </summary>
        private ArrayList m_tasks = new ArrayList();
        /// <summary>
        /// A template task created with its own Guid; this class only stores and returns it.
        /// </summary>
        private Task m_defaultTaskSettings = new Task();

        private bool m_hideCompletedTasks = false;
        public event EventHandler HideCompletedTasksChanged;

        public bool HideCompletedTasks
        {
            get
            {
                return m_hideCompletedTasks;
            }
            set
            {
                if (m_hideCompletedTasks != value)
                {
                    m_hideCompletedTasks = value;
                    if (HideCompletedTasksChanged != null)
                    {
                        HideCompletedTasksChanged(this, null);
                    }
                }
            }
        }

        public Task[] Tasks
        {
            get
            {
                // Each read returns a new array, so reordering or replacing its elements leaves
                // the list untouched, though the Task objects themselves are shared.
                Task[] tasks = new Task[m_tasks.Count];
                m_tasks.CopyTo(tasks);
                return tasks;
            }
            set
            {
                // A null array is ignored. Otherwise the list is replaced and each task subscribed
                // for TaskChanged, but no TaskAdded is raised.
                if (value != null)
                {
                    Task[] tasks = value;
                    m_tasks.Clear();
                    foreach (Task task in tasks)
                    {
                        task.DataChanged += new EventHandler(task_DataChanged);
                        m_tasks.Add(task);
                    }
                }
            }
        }
        
        public Task DefaultTaskSettings
        {
            get
            {
                return m_defaultTaskSettings;
            }
            set
            {
                m_defaultTaskSettings = value;
            }
        }

        /// <summary>
        /// Returns tasks due within the inclusive range, every overdue task regardless of range,
        /// and every task without a due date.
        /// </summary>
        public ArrayList GetTasksInRange(DateTime startDate, DateTime endDate)
        {
            ArrayList tasksInRange = new ArrayList();

            try
            {
                foreach (Task task in m_tasks)
                {
                    // DueDate is compared with its time of day, so an endDate at midnight excludes
                    // tasks due later that same day.
                    if (((task.DueDate >= startDate) && (task.DueDate <= endDate))
                        || (task.IsOverdue))
                    {
                        tasksInRange.Add(task);
                    }
                    else if (!task.HasDueDate)
                    {
                        tasksInRange.Add(task);
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
            return tasksInRange;
        }

        /// <summary>
        /// Returns the first task whose Guid matches, or null when none does or the list is empty.
        /// </summary>
        public Task GetTask(string guid)
        {
            Task t = null;
            try
            {                
                int i = 0;
                // The t == null condition ends the loop at the first match, so later tasks with
                // the same Guid are never returned.
                for (int count = m_tasks.Count; i < count && t == null; i++)
                {
                    Task task = (Task)m_tasks[i];
                    if (task.Guid == guid)
                    {
                        t = task;
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
            return t;
        }

        /// <summary>
        /// Adding the same task object again does nothing, so it is never subscribed twice and
        /// TaskAdded fires once per object.
        /// </summary>
        public void AddTask(Task task)
        {
            try
            {
                if (!m_tasks.Contains( task))
                {
                    task.DataChanged += new EventHandler(task_DataChanged);
                    m_tasks.Add(task);
                    if (TaskAdded != null)
                    {
                        TaskAdded(task, new TaskEventArgsDeprecated(task));
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
        }

        /// <summary>
        /// Removing a task that is not in the list is silently ignored and raises no event.
        /// </summary>
        public void RemoveTask(Task task)
        {
            try
            {
                if (m_tasks.Contains(task))
                {
                    m_tasks.Remove(task);
                    if (TaskRemoved != null)
                    {
                        TaskRemoved(this, new TaskEventArgsDeprecated(task));
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
        }

        public void ClearTasks()
        {
            try
            {
                // Empties the list without raising TaskRemoved for any task.
                m_tasks.Clear();
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
        }

        /// <summary>
        /// Shared handler subscribed to every task's DataChanged; it re-raises the change as
        /// TaskChanged, with the changed task as sender and in the args.
        /// </summary>
        void task_DataChanged(object sender, EventArgs e)
        {
            try
            {
                if (TaskChanged != null)
                {
                    TaskChanged(sender, new TaskEventArgsDeprecated((Task)sender));
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
        }


        /// <summary>
        /// Replaces the task list with the one saved in the given XML file and returns whether that
        /// worked.
        /// </summary>
        public bool LoadTasks(String  filename)
        {
            bool bSuccess = true;
            try
            {
                 // An empty name or a missing file returns true and leaves the list unchanged; a
                 // null name throws on Length, which goes through the outer catch and is rethrown.
                 if ((filename.Length > 0) && (System.IO.File.Exists(filename)))
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(TaskList));
                    using (FileStream stream = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        if (stream != null)
                        {
                            try
                            {
                                TaskList taskList = (TaskList)deserializer.Deserialize(stream);
                                // Clearing waits until deserialization has succeeded, so an
                                // unreadable file leaves the current tasks in place.
                                m_tasks.Clear();
                                // Each loaded task gets this list's DataChanged handler, so later
                                // edits to them raise TaskChanged here.
                                foreach (Task task in taskList.Tasks)
                                {
                                    task.DataChanged += new EventHandler(task_DataChanged);
                                    m_tasks.Add( task);
                                }
                            }
                            catch
                            {
                                // A malformed file is reported only through the false result, not
                                // through ErrorHandler.
                                bSuccess = false;
                            }

                            stream.Close();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                bSuccess = false;
                ErrorHandler.StackError(exc);
                throw;
            }

            return bSuccess;
        }
    }
    
    /// <summary>
    /// Plain settings for a month view: overflow hiding off, font size 9, word wrap on and medium
    /// detail unless changed.
    /// </summary>
    public class MonthViewCreationOverrides
    {
        public bool HideOverflow;
        public int FontSize = 9;
        public bool WordWrap = true;
        public MonthViewDetailLevel DetailLevel = MonthViewDetailLevel.MEDIUM;           
    }
}
