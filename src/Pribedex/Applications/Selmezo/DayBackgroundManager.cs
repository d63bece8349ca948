/*
 * Keeps per-day background pictures for the calendar in a DayBackgroundDataList, which is saved to
 * a protobuf file along with window size, default image and recent-search settings. A dictionary
 * keyed by date ticks indexes the list for lookups; Load rebuilds it and Save writes the list back
 * from it. A day without its own background can borrow one from its events, and those searches are
 * cached until Refresh or RefreshDate. Download fetches a background's picture into the Images
 * folder under the save location, shrinks it through ImageCache and records the local path.
 * Changes are announced through DateBackgroundChanged with null event arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Net;
using ProtoBuf;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
	public class DayBackgroundManager
	{
        /// <summary>
        /// Serialized state: backgrounds plus window, image and search settings. Load and the
        /// DayBackgroundList setter replace it as a whole.
        /// </summary>
        private DayBackgroundDataList m_dayBackgroundList = new DayBackgroundDataList();
		private string m_filename = "";
        /// <summary>
        /// Index of the list by date ticks. Load keys entries by midnight of their Year, Month and
        /// DayOfMonth, while SetDayBackground, GetDayBackground and RemoveBackground use the exact
        /// ticks they are given, so only midnight dates reach entries built by Load.
        /// </summary>
        private Dictionary<long, DayBackgroundData> m_dayBackgroundMap = new Dictionary<long, DayBackgroundData>();
        /// <summary>
        /// Cache of event-based lookups per day, keyed by midnight ticks, with misses stored as
        /// null. Refresh and the DayBackgroundList setter clear all of it; RefreshDate clears one
        /// day.
        /// </summary>
        private Dictionary<long, DayBackgroundData> m_eventBackgroundMap = new Dictionary<long, DayBackgroundData>();
        
		private const int MAX_RECENT_SEARCHES = 200;

        public event EventHandler DateBackgroundChanged;
		
		public DayBackgroundManager()
		{
		}

		public string FileName
		{
			set { m_filename = value; }
		}

		public int DefaultMaxSearchResults
		{
			set { m_dayBackgroundList.MaxResults = value; }
		}

		public List<string> RecentSearches
		{
			get { return m_dayBackgroundList.RecentSearches; }
		}

		public int WindowWidth
		{
			get { return m_dayBackgroundList.WindowWidth; }
			set { m_dayBackgroundList.WindowWidth = value; }
		}
		
		public int WindowHeight
		{
			get { return m_dayBackgroundList.WindowHeight; }
			set { m_dayBackgroundList.WindowHeight = value; }
		}
		
		public int WindowLeft
		{
			get { return m_dayBackgroundList.WindowLeft; }
			set { m_dayBackgroundList.WindowLeft = value; }
		}
		
		public int WindowTop
		{
			get { return m_dayBackgroundList.WindowTop; }
			set { m_dayBackgroundList.WindowTop = value; }
		}
        public string DefaultImageType 
        {
            get { return m_dayBackgroundList.ImageType; }
            set { m_dayBackgroundList.ImageType = value; }
        }
        public string DefaultImageColor 
        {
            get { return m_dayBackgroundList.ImageColor; }
            set { m_dayBackgroundList.ImageColor = value; }
        }
		public bool WindowIsMaximized
		{
			get { return m_dayBackgroundList.WindowIsMaximized; }
			set { m_dayBackgroundList.WindowIsMaximized = value; }
		}
		
		public int PreviewAreaWidth
		{
			get { return m_dayBackgroundList.PreviewWidth; }
			set { m_dayBackgroundList.PreviewWidth = value; }
		}

		public DayBackgroundDataList DayBackgroundList
		{
			get { return m_dayBackgroundList; }
			// Stores a deep copy so later edits by the caller do not reach this manager. Both
			// lookup maps are emptied; the day map is rebuilt from the new list (Load with no file).
			set 
            { 
                m_dayBackgroundList = Serializer.DeepClone( value );
                m_dayBackgroundMap.Clear();
                m_eventBackgroundMap.Clear();
                Load( "" );
                if (DateBackgroundChanged != null) {
                	DateBackgroundChanged( this, null );
                }
            }
		}

		/// <summary>
		/// Replaces or adds the background for the exact ticks of date and raises
		/// DateBackgroundChanged. m_eventBackgroundMap is not cleared, so days that borrowed a
		/// background keep their cached result until Refresh or RefreshDate.
		/// </summary>
		public void SetDayBackground( DateTime date, DayBackgroundData data )
		{
            long dayTicks = date.Ticks;
			if ( m_dayBackgroundMap.ContainsKey( dayTicks ) )
			{
				// The list keeps step with the map, so an undo snapshot of it holds this change.
				m_dayBackgroundList.Backgrounds.Remove( m_dayBackgroundMap[dayTicks] );
                m_dayBackgroundMap[dayTicks] = data;
			}
			else
			{
                m_dayBackgroundMap.Add( dayTicks, data );
			}
			m_dayBackgroundList.Backgrounds.Add( data );
			if (DateBackgroundChanged != null) {
				DateBackgroundChanged( this, null );
			}
		}
		
       
        /// <summary>
        /// While set, Refresh does nothing. RefreshDate and the other change events are not held
        /// back.
        /// </summary>
        private bool m_paused = false;

        public void Pause() 
        {
            m_paused = true;
        }

        public void Resume() 
        {
            m_paused = false;
        }

        /// <summary>
        /// Drops every cached event lookup, so the next GetDayBackground searches appointments
        /// again.
        /// </summary>
        public void Refresh() 
        {
            if ( !m_paused )
            {
                m_eventBackgroundMap.Clear();
                if ( DateBackgroundChanged != null )
                {
                    DateBackgroundChanged( this, null );
                }
            }
        }
        
        public void RefreshDate( DateTime date ) 
        {
            // Uses midnight ticks, the key GetDayBackground stores event lookups under, so any
            // time of day on that date clears the entry.
            long dayTicks = date.Date.Ticks;
            if ( m_eventBackgroundMap.ContainsKey( dayTicks ) )
            {
                m_eventBackgroundMap.Remove( dayTicks );
            }

            if ( DateBackgroundChanged != null )
            {
                DateBackgroundChanged( this, null );
            }
        }

        /// <summary>
        /// Returns the day's own background (keyed by the exact ticks, as SetDayBackground keys it).
        /// A day without one, when searchEvents is set, shows the background of one of its
        /// events: the one set on the day that event (or its recurring series) starts. That
        /// search, a miss included, is kept per day until Refresh or RefreshDate.
        /// </summary>
        public DayBackgroundData GetDayBackground( DateTime date, bool searchEvents )
		{
			long dayTicks = date.Ticks;
			
			DayBackgroundData dayData = null;

			// The event search runs only when the day has no background of its own, the caller
			// asks for it, at least one background exists to find, and Utilities.CalendarInfo is
			// set.
			if ( !m_dayBackgroundMap.TryGetValue( dayTicks, out dayData ) && searchEvents && m_dayBackgroundMap.Count > 0 && Utilities.CalendarInfo != null )
			{
				long eventDayTicks = date.Date.Ticks;
				if ( !m_eventBackgroundMap.TryGetValue( eventDayTicks, out dayData ) )
				{
					// The range covers the day from midnight to its last tick. The first visible
					// appointment tagged with SerializableEventData whose series root, or the
					// appointment itself, starts on a day with a background supplies that
					// background.
					foreach ( Infragistics.Win.UltraWinSchedule.Appointment appt in Utilities.CalendarInfo.GetAppointmentsInRange( date.Date, date.Date.AddDays( 1 ).AddTicks( -1 ) ) )
					{
						Infragistics.Win.UltraWinSchedule.Appointment first = appt.RecurringAppointmentRoot ?? appt;
						if ( appt.Visible && appt.Tag is SerializableEventData && m_dayBackgroundMap.TryGetValue( first.StartDateTime.Date.Ticks, out dayData ) )
						{
							break;
						}
					}
					// TryGetValue leaves dayData null on each miss, so a day whose appointments
					// all miss stores null here and is not searched again until the cache is
					// cleared.
					m_eventBackgroundMap[eventDayTicks] = dayData;
				}
			}

			return dayData;
		}
		
		/// <summary>
		/// Raises DateBackgroundChanged only when a background existed for the exact ticks of date.
		/// </summary>
		public void RemoveBackground( DateTime date )
		{
			long dayTicks = date.Ticks;
			bool changed = false;
			
			if ( m_dayBackgroundMap.ContainsKey( dayTicks ) )
			{
				DayBackgroundData data = m_dayBackgroundMap[dayTicks];
				m_dayBackgroundList.Backgrounds.Remove( data );
                m_dayBackgroundMap.Remove( dayTicks );
				changed = true;
			}
			if ( changed && DateBackgroundChanged != null )
			{
				DateBackgroundChanged( this, null );
			}
		}
        /// <summary>
        /// Static, so shared by every instance: it holds URLs whose download timed out, and
        /// Download skips them for the rest of the process.
        /// </summary>
        private static List<string> m_shitList = new List<string>();

        /// <summary>
        /// Does nothing for an empty URL or one already in m_shitList. Any exception that escapes
        /// the steps below is shown through ErrorHandler.DisplayError rather than thrown.
        /// </summary>
        public void Download( DayBackgroundData background ) 
        {
            try
            {
                if ( background.BackgroundURL.Length > 0 )
                {
                    if ( m_shitList.Contains( background.BackgroundURL ) )
                        return;

                    int timeoutInMilliseconds = 5000;
                    using ( WebDownload webClient = new WebDownload( timeoutInMilliseconds ) )
                    {
                        // The local file name is the part after the last '/', or else after the
                        // last backslash, or else the whole URL, made file-safe with '_'. For
                        // example, a URL ending in /pics/sea.jpg is saved as sea.jpg in the Images
                        // folder.
                        string filename = background.BackgroundURL;
                        if ( background.BackgroundURL.Contains( "/" ) )
                        {
                            filename = background.BackgroundURL.Substring( background.BackgroundURL.LastIndexOf( '/' ) + 1 );
                        }
                        else if ( background.BackgroundURL.Contains( "\\" ) )
                        {
                            filename = background.BackgroundURL.Substring( background.BackgroundURL.LastIndexOf( "\\" ) + 1 );
                        }

                        // Built with the system's separator: the picture is read back by GDI+, which
                        // takes the path as it is.
                        string directoryPath = Path.Combine( ProgramSettings.SaveDataLocation, "Images" ) + Path.DirectorySeparatorChar;
                        if ( !Directory.Exists( directoryPath ) )
                        {
                            Directory.CreateDirectory( directoryPath );
                        }
                        string filepath = Path.Combine( directoryPath, PathSanitizer.SanitizeFilename( filename, '_' ) );
                        try
                        {
                            Uri uri = new Uri( background.BackgroundURL );
                            // A non-file URI is fetched directly. A file URI is fetched only when
                            // its local file exists, and a missing one ends Download with nothing
                            // changed.
                            if ( !uri.IsFile || ( uri.IsFile && File.Exists( uri.LocalPath ) ) )
                            {
                                string userAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                                webClient.Headers.Add( HttpRequestHeader.UserAgent, userAgent );
                                try
                                {
                                    webClient.DownloadFile( uri, filepath );
                                }
                                catch ( WebException we )
                                {
                                    if ( we.Message == "The operation has timed out" )
                                    {
                                        m_shitList.Add( background.BackgroundURL );
                                    }
                                    else
                                    {
                                        throw;
                                    }
                                }
                                
                            }
                            else if ( uri.IsFile && !File.Exists( uri.LocalPath ) )
                            {
                                return;
                            }
                        }
                        catch ( WebException e )
                        {
                            // Retries once under a new name with a random 0 to 999 prefix, so
                            // sea.jpg might become 417sea.jpg. The plain concatenation relies on
                            // directoryPath ending in a separator, and an error here goes to the
                            // outer handler.
                            Random rand = new Random();
                            filepath = directoryPath + PathSanitizer.SanitizeFilename( rand.Next( 0, 1000 ).ToString() + filename, '_' );
                            Uri uri = new Uri( background.BackgroundURL );
                            if ( !uri.IsFile || ( uri.IsFile && File.Exists( uri.LocalPath ) ) )
                            {
                                webClient.DownloadFile( uri, filepath );
                            }
                        }

                        // GetImage returns a thumbnail at most 400 pixels high and has already
                        // disposed the file it read, so the thumbnail can be saved over the
                        // downloaded file. A missing or empty file gives null and leaves
                        // BackgroundFile unchanged.
                        Bitmap image = ImageCache.GetImage( filepath );
                        if ( image != null )
                        {
                            image.Save( filepath );
             
                            background.BackgroundFile = filepath;
               
                            if ( this.DateBackgroundChanged != null )
                            {
                                DateBackgroundChanged( this, null );
                            }
                        }
                    }
                }
            }
            catch ( Exception exception )
            {
                ErrorHandler.DisplayError( exception );
            }
        }
		
		/// <summary>
		/// Stores the lowercased text at the end, moving a repeat from its old place. The oldest
		/// entry is dropped only when the count is above MAX_RECENT_SEARCHES before adding, so the
		/// list settles at 201: at 200 nothing is dropped and the add makes 201, and at 201 one is
		/// dropped and the add restores 201.
		/// </summary>
		public void AddToRecentSearches( string searchText )
		{
			try
			{
				if ( m_dayBackgroundList.RecentSearches.Count > MAX_RECENT_SEARCHES )
				{
					m_dayBackgroundList.RecentSearches.RemoveAt( 0 );
				}
				string key = searchText.ToLower();
				if ( m_dayBackgroundList.RecentSearches.Contains( key ) )
				{
					m_dayBackgroundList.RecentSearches.Remove( key );
				}
				m_dayBackgroundList.RecentSearches.Add( key );
				
			}
			catch ( Exception e )
			{
				ErrorHandler.DisplayError( e );
			}
		}
		
		/// <summary>
		/// The parameters take top before left.
		/// </summary>
		public void SetWindowOptions( int width, int height, int top, int left )
		{
			m_dayBackgroundList.WindowWidth = width;
			m_dayBackgroundList.WindowHeight = height;
			m_dayBackgroundList.WindowLeft = left;
			m_dayBackgroundList.WindowTop = top;
			
		}
		
		/// <summary>
		/// With an empty or missing filename, the current list is kept, only the map is rebuilt
		/// from it, and the result is false; the DayBackgroundList setter relies on this. The map
		/// is not cleared here, so keys already present keep their data and later duplicates in the
		/// list are skipped.
		/// </summary>
		public bool Load( string filename )
		{
			bool success = false;
			
			try
			{
				if ( (filename.Length > 0) && File.Exists( filename ) )
				{
					using ( FileStream file = new FileStream( filename, FileMode.Open, FileAccess.Read ) )
					{
						m_dayBackgroundList = Serializer.Deserialize<DayBackgroundDataList>( file );
						success = true;
						file.Close();
					}
				}
				foreach ( DayBackgroundData data in m_dayBackgroundList.Backgrounds )
				{
					// Entries with Year 0 stay out of the map and are therefore dropped by the
					// next Save. An out-of-range month or day makes the DateTime constructor
					// throw, and the exception is logged and rethrown.
					if ( data.Year > 0 )
					{
						DateTime bgDate = new DateTime( data.Year, data.Month, data.DayOfMonth );
						if ( !m_dayBackgroundMap.ContainsKey( bgDate.Ticks ) )
						{
							m_dayBackgroundMap.Add( bgDate.Ticks, data );
						}
					}

				}
			}
			catch ( Exception e )
			{
				success = false;
				ErrorHandler.StackError( e );
				throw e;
			}
			
			return success;
		}
		
		public bool Save()
		{
			return Save( m_filename );
		}
		
		/// <summary>
		/// Rebuilds Backgrounds from the map values before writing, so the file holds one entry per
		/// mapped day, in the dictionary's enumeration order. An empty filename writes nothing and
		/// returns false; write errors are logged and rethrown.
		/// </summary>
		public bool Save( string filename )
		{
			bool success = false;
			try
			{
				if ( filename.Length > 0 )
				{
					m_dayBackgroundList.Backgrounds.Clear();
					foreach ( DayBackgroundData data in m_dayBackgroundMap.Values )
					{
						m_dayBackgroundList.Backgrounds.Add( data );
					}
					
					using ( FileStream file = new FileStream( filename, FileMode.Create, FileAccess.ReadWrite ) )
					{
						Serializer.Serialize( file, m_dayBackgroundList );
						file.Flush();
						file.Close();
						success = true;
					}
				}
			}
			catch ( Exception e )
			{
				success = false;
				ErrorHandler.StackError( e );
				throw;
			}
			return success;
		}
	}
}
