/*
 * Keeps the application's priority list: Priorities holds Priority objects in a SortedList keyed
 * by their integer ID. It persists the whole list as XML through XmlSerializer and reports changes
 * through four events, whose argument classes are declared first. Load or the FileName setter
 * supplies the file name that the parameterless Save writes to, and most methods that change the
 * list call Save straight away. The entry keyed MAX_PRIORITIES acts as the fallback:
 * RemovePriority refuses it, GetPriority returns it for unknown IDs, and Load and Initialize make
 * sure it exists. Most methods pass errors to ErrorHandler.StackError and rethrow them, while
 * deserialization and write failures come back as a false result instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Management;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Carries the Priority that an event refers to; PriorityAddedEvent and
	/// PriorityAppearanceModified both use it.
	/// </summary>
	public class PriorityEventArgs : EventArgs
	{
		Priority m_priority;

		public PriorityEventArgs(Priority addedPriority)
		{
			m_priority = addedPriority;
		}

		public Priority Priority
		{
			get
			{
				return m_priority;
			}
		}
	}

	/// <summary>
	/// Reports a removal by ID and UID only, because the Priority object is already out of the list
	/// when the event fires.
	/// </summary>
	public class PriorityRemovedEventArgs : EventArgs
	{
		int m_removedPriorityNumber;
        string m_removedPriorityUID = "";

		public PriorityRemovedEventArgs(int removedPriorityNumber, string uid)
		{
			m_removedPriorityNumber = removedPriorityNumber;
            m_removedPriorityUID = uid;
		}

		public int RemovedPriorityNumber
		{
			get
			{
				return m_removedPriorityNumber;
			}
		}

		public string RemovedPriorityUID
		{
			get
			{
				return m_removedPriorityUID;
			}
		}
	}

	public class PriorityRenamedEventArgs : EventArgs
	{
		Priority m_priority;

		public PriorityRenamedEventArgs(Priority priority)
		{
			m_priority = priority;
		}

		public Priority Priority
		{
			get
			{
				return m_priority;
			}
		}
	}

	/// <summary>
	/// Implements a list of Priority objects.  MAX_PRIORITIES is the highest
	/// priority number.  Priorities.Initialize() Creates the default priority objects.
	/// </summary>
	[XmlRoot("PriorityList")]
    public class Priorities : IDisposable
    {
        //The number of priorities supported.
        public const int MAX_PRIORITIES = 10;

        //Priority objects are stored in the SortedList m_priorities
        private SortedList<int, Priority> m_priorities = new SortedList<int, Priority>();
        /// <summary>
        /// While true, both Save overloads return true without writing anything.
        /// </summary>
        private bool m_loadInProgress;
        /// <summary>
        /// Target of the parameterless Save. It is set only by Load and the FileName setter, so
        /// Save(string) leaves it unchanged; while it is empty, Save() writes nothing.
        /// </summary>
        private string m_filename = "";

        /// <summary>
        /// Write-only; lets Save() write to a file without first loading from it.
        /// </summary>
        public string FileName
		{
			set
			{
				m_filename = value;
			}
		}

        public delegate void PriorityAddedEventHandler(object sender, PriorityEventArgs e);

        public delegate void PriorityRemovedEventHandler(object sender, PriorityRemovedEventArgs e);

        public delegate void PriorityRenamedEventHandler(object sender, PriorityRenamedEventArgs e);

        public delegate void PriorityAppearanceModifiedEventHandler(object sender, PriorityEventArgs e);

        public event PriorityAddedEventHandler PriorityAddedEvent;

        public event PriorityRemovedEventHandler PriorityRemovedEvent;

        public event PriorityRenamedEventHandler PriorityRenamedEvent;

        public event PriorityAppearanceModifiedEventHandler PriorityAppearanceModified;

		/// <summary>
		/// This property is used if the priorities are loaded from something like a datastore.
		/// </summary>
		public Priority[] PriorityValues
		{
			// Returns a new array in ascending ID order, because SortedList keeps its values
			// sorted by key; for example, IDs 9, 1, 10 and 5 come out as 1, 5, 9, 10.
			// XmlSerializer reads and writes the list through this property.
			get
			{
				Priority[] vals = new Priority[m_priorities.Count];
				m_priorities.Values.CopyTo(vals, 0);
				return vals;
			}
			// Replaces the whole list and raises PriorityAddedEvent for each entry it keeps, but
			// raises no removal events for the entries it clears. When two elements share an ID,
			// the first one wins and the later one is dropped. Nothing is saved here.
			set
			{
                // A null array leaves the current list untouched.
                if (value != null)
                {
                    m_priorities.Clear();
                    foreach (Priority prt in value)
                    {
                        if (!m_priorities.ContainsKey(prt.ID))
                        {
                            m_priorities.Add(prt.ID, prt);
                            if (this.PriorityAddedEvent != null)
                            {
                                this.PriorityAddedEvent(this, new PriorityEventArgs(prt));
                            }
                        }
                    }
                    //If the values passed in are empty, then assume that we were using a new file
                    //and therefore the priorities should be set to default values.
                    if (m_priorities.Count == 0)
                    {
                        Initialize();
                    }
                }
			}
		}

        /// <summary>
        /// Adds or updates by ID. An unused ID stores the object as passed and raises
        /// PriorityAddedEvent; a known ID copies the values into the stored object and raises
        /// PriorityRenamedEvent. A priority with an empty name is ignored, with no save and no
        /// event.
        /// </summary>
        public void AddPriority(Priority priority)
        {
            try
            {
                if (priority.Name.Length > 0)
                {
                    if (m_priorities.ContainsKey(priority.ID))
                    {
                        // The caller's object is not inserted, so listeners receive the stored
                        // instance, which keeps its identity.
                        m_priorities[priority.ID].InitializeFromPriority(priority);
                        if (this.PriorityRenamedEvent != null)
                        {
                            this.PriorityRenamedEvent(this, new PriorityRenamedEventArgs(m_priorities[priority.ID]));
                        }
                    }
                    else
                    {
                        m_priorities.Add(priority.ID, priority);
                        if (this.PriorityAddedEvent != null)
                        {
                            this.PriorityAddedEvent(this, new PriorityEventArgs(priority));
                        }
                    }
                    Save();
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
        }

		/// <summary>
		/// Compares newName against the trimmed stored name; when they differ, the Name setter
		/// trims the new name, the list is saved, and then PriorityRenamedEvent fires. The priority
		/// is not looked up in the list, so the list is saved even when the object is not in it.
		/// </summary>
		public void RenamePriority(Priority priority, string newName)
		{
			if(priority.Name != newName)
			{
				priority.Name = newName;
				Save();
				if(this.PriorityRenamedEvent != null)
				{
					this.PriorityRenamedEvent(this, new PriorityRenamedEventArgs(priority));
				}
			}
		}
		/// <summary>
		/// Remove all priorities.
		/// </summary>
		public void Clear()
		{
			// Neither saves nor raises PriorityRemovedEvent, and it also removes the
			// MAX_PRIORITIES entry until Initialize or Load adds it back.
			m_priorities.Clear();
		}

		public bool PriorityExists(int id)
		{
			bool blnExists = false;
			try
			{
				blnExists = m_priorities.ContainsKey(id);
			}
			catch(Exception e)
			{
				ErrorHandler.StackError(e);
				throw;
			}
			return blnExists;
		}

		/// <summary>
		/// Falls back to the MAX_PRIORITIES entry for an unknown ID and returns null only when that
		/// entry is missing too. For example, with the defaults 1, 5, 9 and 10, GetPriority(3)
		/// returns the entry keyed 10. Load relies on the null case to detect a missing fallback.
		/// </summary>
		public Priority GetPriority(int id)
		{
			Priority priority = null;
			try
			{
				if(m_priorities.ContainsKey(id))
				{
					priority = m_priorities[id];
				}
                else if(m_priorities.ContainsKey(MAX_PRIORITIES))
                {
                    priority = m_priorities[MAX_PRIORITIES];
                }
			}
			catch(Exception e)
			{
				ErrorHandler.StackError(e);
				throw;
			}
			return priority;
		}

        /// <summary>
        /// Searches linearly by UID and returns the first match, or null if there is none.
        /// </summary>
        public Priority GetPriorityFromUID(string id)
        {
            Priority priority = null;
            foreach(Priority p in m_priorities.Values)
            {
                if (p.UID == id)
                {
                    priority = p;
                    break;
                }
            }
            return priority;
        }

        /// <summary>
        /// Exchanges the IDs of two stored priorities so they trade places in the sort order. For
        /// example, priority1 with ID 1 and priority2 with ID 5 end up stored under keys 5 and 1.
        /// After the save, listeners are told through PriorityAddedEvent, once for each priority.
        /// </summary>
        public void SwapPriorities(Priority priority1, Priority priority2)
        {
            try
            {
                // Both keys are removed before the IDs change, because re-adding under a key that
                // is still present would make SortedList.Add throw ArgumentException.
                m_priorities.Remove(priority1.ID);
                m_priorities.Remove(priority2.ID);

                int tempID = priority1.ID;
                priority1.ID = priority2.ID;
                priority2.ID = tempID;

                m_priorities.Add(priority1.ID, priority1);
                m_priorities.Add(priority2.ID, priority2);

                Save();
                if (this.PriorityAddedEvent != null)
                {
                    this.PriorityAddedEvent(this, new PriorityEventArgs(priority1));
                    this.PriorityAddedEvent(this, new PriorityEventArgs(priority2));
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
        }
        
        /// <summary>
        /// Takes the lowest free ID from 1 to MAX_PRIORITIES - 1 and gives it a localized
        /// placeholder name, a randomly chosen appearance and a fresh GUID as its UID, then saves
        /// and raises PriorityAddedEvent. For example, with 1, 5, 9 and 10 present it creates ID 2.
        /// When IDs 1 to 9 are all taken, it returns null and changes nothing.
        /// </summary>
        public Priority CreateNewPriority()
		{
			Priority newPriority = null;
			try
			{
                // The newPriority == null test ends the loop after the first free slot, so each
                // call creates at most one priority.
                for (int i = 1; i < MAX_PRIORITIES && newPriority == null; i++)
                {
                    if (!PriorityExists(i))
                    {
                        newPriority = new Priority(i, SR.GetString("NEW_PRIORITY"), Utilities.AppearanceSettingsFromAppearance(AppearanceFactory.GetAppearance(new Random())));
                        newPriority.UID = Guid.NewGuid().ToString();
                        m_priorities.Add(newPriority.ID, newPriority);
                        Save();

                        if (this.PriorityAddedEvent != null)
                        {
                            this.PriorityAddedEvent(this, new PriorityEventArgs(newPriority));
                        }
                    }// if (!PriorityExists(i))
                }// for (int i = 1; i < MAX_PRIORITIES; i++)
			}
			catch(Exception e)
			{
				ErrorHandler.StackError(e);
				throw;
			}
			return newPriority;
		}

		/// <summary>
		/// Remove the priority from the list.  The MAX_PRIORITIES priority cannot be removed.
		/// </summary>
		/// <param name="priority"></param>
		public void RemovePriority(Priority priority)
		{
			try
			{
				// ContainsValue compares by reference, since Priority does not override Equals, so
				// a copy with the same ID is not removed. The MAX_PRIORITIES entry is never
				// removed.
				if(priority.ID != Priorities.MAX_PRIORITIES && m_priorities.ContainsValue(priority))
				{
					// The ID and UID are captured before removal so the event can still report
					// them.
					int removedID = priority.ID;
                    string uid = priority.UID;
					m_priorities.Remove(removedID);
					Save();
					if(this.PriorityRemovedEvent != null)
					{
						this.PriorityRemovedEvent(this, new PriorityRemovedEventArgs(removedID, uid));
					}
				}
			}
			catch(Exception e)
			{
				ErrorHandler.StackError(e);
				throw;
			}
		}

        /// <summary>
        /// Raises its event before saving, so listeners run before the file is written. It does not
        /// check whether the priority is in the list.
        /// </summary>
        public void ModifyPriorityAppearance(Priority priority, Data.AppearanceData newAppearance)
        {
            priority.Appearance = newAppearance;
            if (PriorityAppearanceModified != null) 
            {
                PriorityAppearanceModified.Invoke(this, new PriorityEventArgs(priority));
            }
            Save();
        }

		/// <summary>
        /// Creates the default priority settings (none, high, medium, low).
		/// </summary>
		public void Initialize()
		{
			// Replaces the list with the fallback from the parameterless constructor plus
			// priorities 1, 5 and 9. It raises no events and saves nothing.
			try
			{
				// A single AppearanceData is reused for all three priorities. Each Priority
				// constructor copies its values into the new priority's own fields through the
				// Appearance setter, so later edits here do not change priorities already created.
				// FontName and FontSize are set once and carry over to all three.
				Data.AppearanceData appearance = new Data.AppearanceData();
				m_priorities.Clear();
				//Add the default priority
                Priority maxPriority = new Priority();
                maxPriority.Visible = true;
				m_priorities.Add(MAX_PRIORITIES, maxPriority);
                //1 HIGH
				appearance.BackColorArgb1 = Color.Red.ToArgb();
				appearance.BackColorArgb2 = Color.FromArgb(255, 197, 0, 0).ToArgb();
				appearance.FontColorArgb = Color.White.ToArgb();
				appearance.FontName = "Arial";
				appearance.FontSize = 9;
				appearance.Bold = true;
				appearance.BackGradientStyle = 2;
				m_priorities.Add(1, new Priority(1, SR.GetString("HIGH"), appearance));
                //5 MEDIUM
				appearance.BackColorArgb1 = Color.FromArgb(255, 255, 203, 0).ToArgb();
				appearance.BackColorArgb2 = Color.FromArgb(255, 255, 156, 00).ToArgb();
				appearance.Bold = false;
				appearance.FontColorArgb = Color.Black.ToArgb();
				appearance.BackGradientStyle = 2;
				m_priorities.Add(5, new Priority(5, SR.GetString("MEDIUM"), appearance));
                //9 LOW
				appearance.BackColorArgb1 = Color.Yellow.ToArgb();
				appearance.BackColorArgb2 = Color.Khaki.ToArgb();
				appearance.Bold = false;
				appearance.FontColorArgb = Color.Black.ToArgb();
				appearance.BackGradientStyle = 2;
				m_priorities.Add(9, new Priority(9, SR.GetString("LOW"), appearance));
			}
			catch(Exception e)
			{
				ErrorHandler.StackError(e);
				throw;
			}
		}

        /// <summary>
        /// Load the priorities from a file.  Also sets the default filename to this filename.
        /// </summary>
        /// <param name="filename"></param>
		public bool Load(string filename)
		{
            bool blnReturn = false;
            try
            {
                // The file name is recorded before anything else, so later saves target this file
                // even when it is missing or unreadable.
                m_filename = filename;
                m_priorities.Clear();
                if (filename.Length > 0)
                {
                    if (File.Exists(filename))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Priorities));
                        using (FileStream loadedFile = new FileStream(filename, FileMode.Open, FileAccess.Read))
                        {
                            if (loadedFile != null)
                            {
                                // Deserialization errors are swallowed here, which leaves
                                // blnReturn false, so the defaults are installed below instead of
                                // an exception being thrown.
                                try
                                {
                                    Priorities loadedObject = new Priorities();
                                    // Deserializes into a separate Priorities object and copies
                                    // its entries in through the PriorityValues setter, which
                                    // raises PriorityAddedEvent on this instance.
                                    loadedObject = (Priorities)serializer.Deserialize(loadedFile);
                                    PriorityValues = loadedObject.PriorityValues;
                                    // Load reports success only when the file yielded at least one
                                    // priority.
                                    blnReturn = m_priorities.Count > 0;
                                }
                                catch{ }
                                finally
                                {
                                    try
                                    {
                                        loadedFile.Close();
                                    }
                                    catch { }
                                }
                            }
                        }
                    }//if(File.Exists(filename))
                }//if(filename.Length > 0)
                // A file that lacks the fallback entry gets one added.
                if (GetPriority(MAX_PRIORITIES) == null)
                {
                    Priority maxPriority = new Priority();
                    maxPriority.Visible = true;
                    m_priorities.Add(MAX_PRIORITIES, maxPriority);
                }
                if (!blnReturn)
                {
                    // Initialize discards any partial state, including the fallback just added,
                    // and installs the defaults; Load does not save them.
                    Initialize();
                }
            }
            catch (Exception e)
            {
                blnReturn = false;
                ErrorHandler.StackError(e);
                throw;
            }
			return blnReturn;
		}


		
		/// <summary>
        /// Save the priority list to the last filename given to Load or Save.
		/// </summary>
		public bool Save()
		{
			// Returns false without writing when no file name is set.
			if (m_loadInProgress)
				return true;
			
			bool blnReturn = false;
			try
			{
				if(m_filename.Length > 0)
				{
					blnReturn = Save(m_filename);
				}
			}
			catch(Exception e)
			{
				blnReturn = false;
				ErrorHandler.StackError(e);
                throw;
			}	
			return blnReturn;
		}

		/// <summary>
        /// Saves the priorities to a file.  Ignored if an object load is in process.
		/// </summary>
		/// <param name="filename"></param>
		public bool Save(string filename)
		{
			// Serializes this object, and therefore the current PriorityValues array, into
			// filename, overwriting the file. Write failures are swallowed and reported as false,
			// while an empty filename returns true without writing.
			if (m_loadInProgress)
				return true;

			bool blnReturnVal = true;

			TextWriter writer = null;
			try
			{
                if(filename.Length > 0)
				{
					XmlSerializer serializer = new XmlSerializer(typeof(Priorities));
					using (writer = new StreamWriter(filename))
					{
						serializer.Serialize(writer, this);
						writer.Flush();
						writer.Close();
					}
				}
			}
			catch
			{
				blnReturnVal = false;
			}
			return blnReturnVal;
		}

		#region IDisposable Members

		/// <summary>
		/// Only empties the list; event subscribers stay attached.
		/// </summary>
		public void Dispose()
		{
			m_priorities.Clear();
		}

		#endregion
	}
}
