using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Represents a list of categories used by SelmeZo.
	/// Categories are used to assign priority to events.
	/// </summary>
	[XmlRootAttribute("CategoryList")]
	public class Categories : IDisposable
	{
		/// <summary>
		/// Handlers for the four category events. Names are matched ignoring case and surrounding
		/// spaces; the default category is the one exception to that keying.
		/// </summary>
		public delegate void CategoryAddedEventHandler(object sender, CategoryEventArgs e);
		public delegate void CategoryRemovedEventHandler(object sender, CategoryRemovedEventArgs e);
		public delegate void CategoryRenamedEventHandler(object sender, CategoryRenamedEventArgs e);
		public delegate void CategoryAppearanceModifiedEventHandler(object sender, CategoryEventArgs e);

		/// <summary>
		/// Triggered when a category is added.
		/// </summary>
		public event CategoryAddedEventHandler CategoryAddedEvent;

		/// <summary>
		/// Triggered when a category is removed.
		/// </summary>
		public event CategoryRemovedEventHandler CategoryRemovedEvent;

		/// <summary>
		/// Triggered when a category is renamed.
		/// </summary>
		public event CategoryRenamedEventHandler CategoryRenamedEvent;

		/// <summary>
		/// Triggered when a category's appearance is changed.
		/// </summary>
		public event CategoryAppearanceModifiedEventHandler CategoryAppearanceModified;

		/// <summary>
		/// The filename to use for saving category information.
		/// </summary>
		public string FileName
		{
			set { m_filename = value; }
		}

		/// <summary>
		/// Get the default category.
		/// </summary>
		public Category DefaultCategory
		{
			// Initialize stores the default under KEY_DEFAULT_CATEGORY, but the CategoryValues
			// setter used by Load re-keys every entry by its lowercased name. After a load, only
			// the name lookup finds it. That lookup goes through GetCategory, which adds the
			// category and saves when it is missing.
			get
			{
				Category category = null;

				// Lookup category - use default category constant
				m_categories.TryGetValue(KEY_DEFAULT_CATEGORY, out category);

				// If no default category lookup by name
				if (category == null)
				{
					category = GetCategory(SR.GetString("DEFAULT"));
				}

				return category;				
			}
		}

		/// <summary>
		/// All the categories.
		/// </summary>
		public Category[] CategoryValues
		{
            get
            {
                // Entries are compared by lowercased name, and the first one met wins. This hides
                // a second copy when the default category sits both under KEY_DEFAULT_CATEGORY and
                // under its own name.
                List<Category> list = new List<Category>();
                List<string> namelist = new List<string>();

                lock (m_categories)
                {
                    foreach (Category category in m_categories.Values)
                    {
                        // Ignore any dupicates
                        string name = category.Name.ToLower();
                        if (!namelist.Contains(name))
                        {
                            namelist.Add(name);
                            list.Add(category);
                        }
                    }
                }

                return list.ToArray();
            }

			// Replaces the whole list; a null value leaves it untouched. Keys are trimmed and
			// lowercased, so of two names differing only in case or spacing, the first is kept.
			// Unlike AddCategory, no UID is assigned and nothing is saved here.
			set
			{
				// Set existing categories
				if (value != null)
				{
					m_categories.Clear();
					foreach (Category category in value)
					{
						if (!m_categories.ContainsKey (category.Name.Trim().ToLower()))
						{
							m_categories.Add(category.Name.Trim().ToLower(), category);

							// Trigger 'added' event for each category because only 'adds' are allowed, not class replacement
							if (this.CategoryAddedEvent != null)
								this.CategoryAddedEvent(this, new CategoryEventArgs( category));
						}
					}
				}
			}
		}

		/// <summary>
		/// Clear the existing categories.
		/// </summary>
		public void Clear( )
		{
			m_categories.Clear ();
		}

		public bool Contains(Category category)
		{
			// Category does not override Equals, so this compares by reference; a copy made with
			// the copy constructor is not found.
			return m_categories.ContainsValue(category);
		}

		/// <summary>
		/// Returns whether a specific category exists or not.
		/// </summary>
		/// <param name="categoryName">The name of the category to check for.</param>
		public bool CategoryExists(string categoryName)
		{
			bool exists = false;
			try
			{
				// The lookup ignores case and surrounding spaces. A null name throws after being
				// logged.
				exists = m_categories.ContainsKey (categoryName.Trim().ToLower());
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}

			return exists;
		}

		/// <summary>
		/// An unknown non-empty name is passed to AddCategory, which may add it, raise
		/// CategoryAddedEvent and save. An empty string returns null.
		/// </summary>
		public Category GetCategory(string categoryName)
		{
			Category category = null;

			try
			{
				if (m_categories.ContainsKey(categoryName.Trim().ToLower()))
				{
					category = m_categories[categoryName.Trim().ToLower()];
				}
				else if (categoryName.Length > 0)
				{
					category = new Category();
					category.Name = categoryName.Trim();
					category = AddCategory(categoryName.Trim());
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}

			return category;
		}

		/// <summary>
		/// Linear scan that returns the first match or null. Categories made by Initialize have an
		/// empty UID, so an empty id matches the first of them.
		/// </summary>
		public Category GetCategoryFromId(string id)
		{
			Category category = null;

			foreach (Category cat in m_categories.Values)
			{
				if (cat.UID == id)
				{
					category = cat;
					break;
				}
			}

			return category;
		}

		/// <summary>
		/// Returns a list of Category objects from a list of category names, in the same order
		/// as the input names.
		/// </summary>
		/// <param name="categoryNames"></param>
		public List<Category> GetCategories(List<string> categoryNames)
		{
			List<Category> list = new List<Category>();

			try
			{
				foreach (string name in categoryNames)
				{
					// While a rename runs, the old name is already out of the list, and
					// GetCategory would add it back. The comparison is exact, so only the spelling
					// passed to RenameCategory is skipped.
					if (name != m_categoryRenameInProgress || m_categoryRenameInProgress.Length == 0)
					{
						Category category = GetCategory(name.Trim());
						if (category != null)
						{
							list.Add(category);
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}

			return list;
		}

		/// <summary>
		/// Adds a new category to the list of available categories.
		/// This method checks for duplicates.  Nothing happens if the specified category already exists.
		/// </summary>
		/// <param name="category">The category to add to the list (as a Category object).</param>
		public void AddCategory(Category category)
		{
			try
			{
				// Empty names and names containing a comma or semicolon are dropped silently, and
				// an existing name (ignoring case) is left alone. The UID is set before the event
				// so handlers receive it, and Save runs last.
				if (category.Name.Length > 0 && !category.Name.Contains(",") && !category.Name.Contains(";"))
				{
					if (!m_categories.ContainsKey(category.Name.Trim().ToLower()))
					{
						if (string.IsNullOrEmpty(category.UID))
						{
							category.UID = Guid.NewGuid().ToString();
						}

						m_categories.Add(category.Name.Trim().ToLower(), category);
						if (CategoryAddedEvent != null)
							CategoryAddedEvent(this, new CategoryEventArgs(category));
						Save();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
		}

		/// <summary>
		/// Adds a category by name.
		/// </summary>
		/// <param name="categoryName"></param>
		public Category AddCategory(string categoryName)
		{
			Category category = null;

			try
			{
				// Only the exact string "Default" is mapped to the localized name. Returns null
				// when the name is rejected, otherwise the new or existing category.
				if (categoryName == "Default")
				{
					categoryName = SR.GetString("DEFAULT");
				}

				if (categoryName.Length > 0 && !categoryName.Contains(",") && !categoryName.Contains(";"))
				{
					if (!m_categories.ContainsKey(categoryName.Trim().ToLower()))
					{
						category = new Category();
						category.Name = categoryName.Trim();
						AddCategory(category);
					}
					else
					{
						category = m_categories[categoryName.Trim().ToLower()];
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}

			return category;
		}

		/// <summary>
		/// Removes a new category to the list of available categories
		/// </summary>
		/// <param name="categoryName"></param>
		public void RemoveCategory(string categoryName)
		{
			try
			{
				// The entry stored under KEY_DEFAULT_CATEGORY cannot be removed here. Lookups use
				// lowercased keys, and the key comparison is case-sensitive.
				if ((m_categories.ContainsKey(categoryName.Trim().ToLower())))
				{
					// The UID is read before removal so the event can carry it. The event gets the
					// name as passed, not as stored.
					string uid = m_categories[categoryName.Trim().ToLower()].UID;
					m_categories.Remove(categoryName.Trim().ToLower());
					if (CategoryRemovedEvent != null)
						CategoryRemovedEvent(this, new CategoryRemovedEventArgs(categoryName, uid));
					Save();
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
		}

		/// <summary>
		/// Holds the old name, exactly as passed, only while RenameCategory runs; it is empty
		/// otherwise.
		/// </summary>
		string m_categoryRenameInProgress = "";

		/// <summary>
		/// Renames a category to a new name.
		/// This allows events using the category name to have their category name changed
		/// accordingly.
		/// </summary>
		/// <param name="oldName">The old name of the category to change.</param>
		/// <param name="newName">The new name of the category.</param>
		public bool RenameCategory(string oldName, string newName)
		{
			bool renamed = false;

			try
			{
				// A change only in case or spacing finds the new key already present, so it
				// returns false without renaming.
				if ((m_categories.ContainsKey(oldName.Trim().ToLower()))
					&& !m_categories.ContainsKey(newName.Trim().ToLower())
					&& newName.Trim().Length > 0 && !newName.Contains(",") && !newName.Contains(";"))
				{
                    object obj = Utilities.MainForm.Synchronizer;  // Force synchronizer to load because needed during rename
					m_categoryRenameInProgress = oldName;
					Category category = m_categories[oldName.Trim().ToLower()];
					// The name changes before re-adding, so AddCategory keys the same object under
					// the new name and keeps its UID. That raises CategoryAddedEvent and saves
					// before CategoryRenamedEvent fires; Save then runs again.
					category.Name = newName.Trim();
					m_categories.Remove(oldName.Trim().ToLower());
					AddCategory(category);
					if (CategoryRenamedEvent != null)
						CategoryRenamedEvent(this, new CategoryRenamedEventArgs(oldName, newName, category.UID));
					Save();
					renamed = true;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
			finally
			{
				// Cleared even on failure so GetCategories stops skipping the old name.
				m_categoryRenameInProgress = "";
			}

			return renamed;
		}

		public void ModifyCategoryAppearance(Category category, Data.AppearanceData newAppearance)
		{
			// The Appearance setter ignores a value equal to the current one, but the event and
			// Save still run.
			category.Appearance = newAppearance;
			if (CategoryAppearanceModified != null)
				CategoryAppearanceModified(this, new CategoryEventArgs(category));
			Save();
		}

		/// <summary>
		/// Populates the list of categories using the default list.
		/// </summary>
		public void Initialize()
		{
			try
			{
				// Only the default category gets a fixed key; the others are keyed by lowercased
				// name, and a repeated name keeps its first entry. No UIDs are assigned, no events
				// are raised and nothing is saved.
				m_categories.Clear();

				// Add default category
				Category catDefault = new Category();
				catDefault.Name = SR.GetString("DEFAULT");
				m_categories.Add (KEY_DEFAULT_CATEGORY, catDefault);

                string[] postmortem_list = { 
                    SR.GetString("ANNIVERSARY"),
                    SR.GetString("BIRTHDAY"),
                    SR.GetString("BUSINESS"),
                    SR.GetString("CALLS"),
                    SR.GetString("CLIENTS"),
                    SR.GetString("COMPETITION"),
                    SR.GetString("CUSTOMER"),
                    SR.GetString("EXAM"),
                    SR.GetString("FAVORITES"),
                    SR.GetString("FOLLOW_UP"),
                    SR.GetString("GAME"),
                    SR.GetString("GIFTS"),
                    SR.GetString("HEALTH"),
                    SR.GetString("HOLIDAYS"),
                    SR.GetString("IDEAS"),
                    SR.GetString("IMPORTANT"),
                    SR.GetString("ISSUES"),
                    SR.GetString("MEDICAL"),
                    SR.GetString("MISCELLANEOUS"),
                    SR.GetString("PARTY"),
                    SR.GetString("PERSONAL"),
                    SR.GetString("PROJECTS"),
                    SR.GetString("PUBLIC_HOLIDAY"),
                    SR.GetString("RELIGION"),
                    SR.GetString("SCHOOL"),
                    SR.GetString("STATUS"),
                    SR.GetString("SUPPLIERS"),
                    SR.GetString("TRAVEL"),
                    SR.GetString("TRIP"),
                    SR.GetString("TV"),
                    SR.GetString("URGENT"),
                    SR.GetString("VACATION"),
                    SR.GetString("WORK") };

				foreach (string item in postmortem_list)
				{
					Category category = new Category();
					category.Name = item;

                    if (!m_categories.ContainsKey(item.ToLower()))
                    {
                        m_categories.Add(item.ToLower(), category);
                    }
				}
				
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
		}
		/// <summary>
		/// Set during Load so both Save overloads return early. Otherwise every AddCategory in the
		/// fallback parser would rewrite the file with a partial list.
		/// </summary>
		bool m_loadInProgress = false;

		/// <summary>
		/// Loads the list of categories from an XML file, falling back to older
		/// file formats where each category name starts on a new line.
		/// </summary>
		/// <param name="filename">The name of the file from which to load the categories.</param>
		public bool Load(string filename)
		{
			bool loaded = false;

			try
			{
				m_loadInProgress = true;
				m_filename = filename;
				// Clearing first means nothing from earlier survives a failed or empty load.
				m_categories.Clear();
				if (filename.Length > 0 && File.Exists(filename))
				{

					XmlSerializer reader = new XmlSerializer(typeof(Categories));
					using (FileStream file = new FileStream(filename, FileMode.Open, FileAccess.Read))
					{
						if (file != null)
						{
							try
							{
								Categories catTemp = new Categories();
								catTemp = (Categories)reader.Deserialize(file);
								// Copies through the setter, which re-keys by lowercased name and
								// raises CategoryAddedEvent for each entry.
								CategoryValues = catTemp.CategoryValues;
								
								loaded = (m_categories.Count > 0);
							}
							catch
							{
							  // Try loading the categories from older flat-file version file
							  TextReader txtReader = null;
							  try
							  {
								  using (StreamReader f2 = new StreamReader(filename))
								  {
									  txtReader = f2;
									  string strCategories = txtReader.ReadToEnd();
									  const string strStartCat = "<CategoryList>";
									  const string strEndCat = "</CategoryList>";

									  // Text between the CategoryList tags is read as one name per
									  // line once the string tags are removed. AddCategory rejects
									  // blank lines. A start tag without an end tag falls back to
									  // the defaults.
									  if (strCategories.Contains(strStartCat))
									  {
										  if (strCategories.Contains(strEndCat))
										  {
											  strCategories = strCategories.Substring(strCategories.IndexOf(strStartCat) + strStartCat.Length);
											  strCategories = strCategories.Substring(0, strCategories.IndexOf(strEndCat));
										      strCategories = strCategories.Replace("<string>", "");
										      strCategories = strCategories.Replace("</string>", "");
                                              foreach (string line in strCategories.Split('\n'))
											  {
												  AddCategory(line.Trim());
											  }
										  }
										  else
										  {
											  Initialize();
										  }
									  }
									  else if (strCategories.Contains("<Categories"))
									  {
										  Initialize();
									  }
									  else
									  {
										  // Try splitting categories using carriage return or line feed
										  string[] catlines = strCategories.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
										  foreach (string line in catlines)
										  {
                                              // Ignore any dupicate category names
										      string cat = line;
 											  if (!CategoryExists(cat))
 											  {
										          AddCategory(line.Trim());
 											  }
										  }
									  }

									  loaded = (m_categories.Count > 0);
								  }
							  }
							  catch
							  {
							  }
							}
						}
					}
				}

				// If no categories loaded, use the default settings.
				if (!loaded)
				{
					// Reached with an empty or missing filename, or when nothing loaded. Load
					// still returns false, and the defaults are not written back because Save is
					// suppressed.
					Initialize();
				}			
			}
			catch (Exception ex)
			{
				loaded = false;
				m_loadInProgress = false;
				ErrorHandler.StackError(ex);
				throw;				
			}

			m_loadInProgress = false;
			return loaded;
		}

		/// <summary>
		/// Saves the categories as XML to the current file.
		/// </summary>
		public bool Save()
		{
			if (m_loadInProgress)
			{
				// Ignore saving categories until load has completed
				return true;
			}

            bool b = false;
			try
			{
				// An empty filename means no target, so this returns false without writing.
				if (m_filename.Length > 0)
				{
					b = Save(m_filename);
				}
			}
			catch (Exception ex)
			{
				b = false;
				ErrorHandler.StackError(ex);
				throw;
			}

			return b;
		}
		
		/// <summary>
		/// Saves the categories as XML to the specified file.
		/// </summary>
		/// <param name="filename">The path of the file to save the categories to.</param>
		public bool Save (string filename)
		{
			// Do nothing if currently in the process of loading
			if (m_loadInProgress)
				return true;

			bool ret = true;

			TextWriter writer = null;

			try
			{
				// The file is overwritten in full. Any failure returns false without being logged
				// or rethrown.
				if (filename.Length > 0)
				{
					XmlSerializer serializer = new XmlSerializer(typeof(Categories));
                    using (StreamWriter file = new StreamWriter(filename))
                    {
                        writer = file;
                        serializer.Serialize(writer, this);
                        writer.Flush();
                        writer.Close();
                    }
				}
			}
			catch
			{
				ret = false;
			}

			return ret;
		}
		
		/// <summary>
		/// Disposes this object and releases its resources.
		/// </summary>
		public void Dispose()
		{
			// Only empties the list; event subscribers stay attached.
			m_categories.Clear ();
		}

		/// <summary>
		/// Internal sorted list to hold 'name' and 'category' pairs.
		/// </summary>
		SortedList<string, Category> m_categories = new SortedList<string, Category> ();
		/// <summary>
		/// Key used only for the default category. All other keys are the trimmed, lowercased name.
		/// The SortedList compares keys case-sensitively, which is why every lookup lowercases
		/// first.
		/// </summary>
		string KEY_DEFAULT_CATEGORY = "_DEFAULT_";
		string m_filename = "";


    }

	/// <summary>
	/// Represents a category, which is a class used to specify event priority.
	/// </summary>
	[XmlRootAttribute("Category")]
	public class Category
	{
		/// <summary>
		/// Colours, font and alignment are kept as plain fields, and Appearance is computed from
		/// them. Each colour component must stay within 0 to 255, or Color.FromArgb throws when
		/// Appearance is read.
		/// </summary>
		string m_name = "";
		int m_backColorA = 255;
		int m_backColorR = 255;
		int m_backColorG = 255;
		int m_backColorB = 255;
		int m_backColorA2 = 225;
		int m_backColorR2 = 225;
		int m_backColorG2 = 225;
		int m_backColorB2 = 225;
		int m_gradientStyle = 2;
		int m_foreColorR;
		int m_foreColorG;
		int m_foreColorB;
		string m_fontName = "Arial";
		int m_fontSize = 9;
		bool m_fontBold;
		bool m_fontItalic;
		bool m_fontUnderline;
		bool m_textLeft = true;
		bool m_textCenter;
		bool m_textRight;
		bool m_visible = true;
		string m_uid = "";
		private static FormMain m_mainForm;

		public static FormMain MainForm
		{
			set { m_mainForm = value; }
		}
		public string UID
		{
			get { return m_uid; }
			set { m_uid = value; }
		}

		/// <summary>
		/// The name of the category.
		/// </summary>
		public string Name
		{
			// Trimmed on both set and get; setting null throws.
			get { return m_name.Trim(); }
			set { m_name = value.Trim(); }
		}

		/// <summary>
		/// The alpha blending value used for the event's background color.
		/// </summary>
		public int BackColorA
		{
			get { return m_backColorA; }
			set { m_backColorA = value; }
		}

		/// <summary>
		/// The red color value used for the event's background color.
		/// </summary>
		public int BackColorR
		{
			get { return m_backColorR; }
			set { m_backColorR = value; }
		}

		/// <summary>
		/// The green color value used for the event's background color.
		/// </summary>
		public int BackColorG
		{
			get { return m_backColorG; }
			set { m_backColorG = value; }
		}

		/// <summary>
		/// The blue color value used for the event's background color.
		/// </summary>
		public int BackColorB
		{
			get { return m_backColorB; }
			set { m_backColorB = value; }
		}

		/// <summary>
		/// The alpha blending value used for the event's background color.
		/// </summary>
		public int BackColorA2
		{
			get { return m_backColorA2; }
			set { m_backColorA2 = value; }
		}

		/// <summary>
		/// The red color value used for the event's background color.
		/// </summary>
		public int BackColorR2
		{
			get { return m_backColorR2; }
			set { m_backColorR2 = value; }
		}

		/// <summary>
		/// The green color value used for the event's background color.
		/// </summary>
		public int BackColorG2
		{
			get { return m_backColorG2; }
			set { m_backColorG2 = value; }
		}

		/// <summary>
		/// The blue color value used for the event's background color.
		/// </summary>
		public int BackColorB2
		{
			get { return m_backColorB2; }
			set { m_backColorB2 = value; }
		}

		/// <summary>
		/// The gradient style used for the event's background.
		/// </summary>
		public int GradientStyle
		{
			get { return m_gradientStyle; }
			set { m_gradientStyle = value; }
		}

		/// <summary>
		/// The ForeColor used to display event info (a Color object) (RED)
		/// </summary>
		public int ForeColorR
		{
			get { return m_foreColorR; }
			set { m_foreColorR = value; }
		}
		
		/// <summary>
		/// The ForeColor used to display event info (a Color object) (GREEN)
		/// </summary>
		public int ForeColorG
		{
			get { return m_foreColorG; }
			set { m_foreColorG = value; }
		}

		/// <summary>
		/// The ForeColor used to display event info (a Color object) (BLUE)
		/// </summary>
		public int ForeColorB
		{
			get { return m_foreColorB; }
			set { m_foreColorB = value; }
		}

		/// <summary>
		/// The font name used to display event info (a string)
		/// </summary>
		public string FontName
		{
			get { return m_fontName; }
			set { m_fontName = value; }
		}

		/// <summary>
		/// The font size used to display event info (an integer)
		/// </summary>
		public int FontSize
		{
			get { return m_fontSize; }
			set { m_fontSize = value; }
		}

		/// <summary>
		/// Display the event text in boldface (bool)
		/// </summary>
		public bool FontBold
		{
			get { return m_fontBold; }
			set { m_fontBold = value; }
		}

		/// <summary>
		/// Display the event text in italics (bool)
		/// </summary>
		public bool FontItalic
		{
			get { return m_fontItalic; }
			set { m_fontItalic = value; }
		}

		/// <summary>
		/// Display the event text underlined (bool)
		/// </summary>
		public bool FontUnderline
		{
			get { return m_fontUnderline; }
			set { m_fontUnderline = value; }
		}

		/// <summary>
		/// Event text is left-aligned (a bool)
		/// </summary>
		public bool TextLeft
		{
			get { return m_textLeft; }
			set { m_textLeft = value; }
		}

		/// <summary>
		/// Event text is centered (a bool)
		/// </summary>
		public bool TextCenter
		{
			get { return m_textCenter; }
			set { m_textCenter = value; }
		}

		/// <summary>
		/// Event text is right-aligned (a bool)
		/// </summary>
		public bool TextRight
		{
			get { return m_textRight; }
			set { m_textRight = value; }
		}

		/// <summary>
		/// Event might be visible (a bool)
		/// </summary>
		public bool Visible
		{
			get { return m_visible; }
			set { m_visible = value; }
		}

		public Category()
		{
		}

		public Category(Category copy)
		{
			this.InitializeFromCategory(copy);
		}

		/// <summary>
		/// Copies name, UID and visibility, and copies appearance values through the Appearance
		/// setter, so the two instances stay independent.
		/// </summary>
		public void InitializeFromCategory(Category copy)
		{
			this.m_name = copy.m_name;
			this.m_uid = copy.m_uid;
			this.m_visible = copy.m_visible;
			this.Appearance = copy.Appearance;
		}

		public override string ToString()
		{
            return m_name;
        }

		Data.AppearanceData m_appearance = new Data.AppearanceData();
		public Data.AppearanceData Appearance
		{
			// Rebuilt on every read, and always returns the same AppearanceData instance, so a
			// reference a caller keeps changes whenever this getter runs again. The font colour is
			// always fully opaque.
			get
			{
				m_appearance.BackColorArgb1 = Color.FromArgb(BackColorA, BackColorR, BackColorG, BackColorB).ToArgb();
				m_appearance.BackColorArgb2 = Color.FromArgb(BackColorA2, BackColorR2, BackColorG2, BackColorB2).ToArgb();
				m_appearance.BackGradientStyle = GradientStyle;
				m_appearance.Bold = FontBold;
				m_appearance.FontColorArgb = Color.FromArgb(255, ForeColorR, ForeColorG, ForeColorB).ToArgb();
				m_appearance.FontName = FontName;
				m_appearance.FontSize = FontSize;
				m_appearance.Italic = FontItalic;
				m_appearance.Underline = FontUnderline;

				// Left takes precedence over Right. With neither flag set the result is Center,
				// whatever TextCenter holds.
				if (TextLeft)
					m_appearance.TextAlign = Data.TextAlignment.Left;
				else if (TextRight)
					m_appearance.TextAlign = Data.TextAlignment.Right;
				else
					m_appearance.TextAlign = Data.TextAlignment.Center;

				return m_appearance;
			}

			set
			{
                // Skipped when nothing differs, so assigning the current appearance is a no-op.
                if (ReferenceEquals(value, m_appearance) || Utilities.AppearancesAreDifferent(value, this.Appearance))
                {
                    Color backColor1 = Color.FromArgb(value.BackColorArgb1);
                    Color backColor2 = Color.FromArgb(value.BackColorArgb2);
                    Color fontColor = Color.FromArgb(value.FontColorArgb);
                    BackColorA = backColor1.A;
                    BackColorA2 = backColor2.A;
                    BackColorB = backColor1.B;
                    BackColorB2 = backColor2.B;
                    BackColorG = backColor1.G;
                    BackColorG2 = backColor2.G;
                    BackColorR = backColor1.R;
                    BackColorR2 = backColor2.R;
                    FontBold = value.Bold;
                    FontItalic = value.Italic;
                    FontName = value.FontName;
                    // The cast drops any fractional part of the size.
                    FontSize = (int)value.FontSize;
                    FontUnderline = value.Underline;
                    ForeColorB = fontColor.B;
                    ForeColorG = fontColor.G;
                    ForeColorR = fontColor.R;
                    GradientStyle = value.BackGradientStyle;


                    // All three flags are reassigned, so no earlier flag survives; the getter
                    // checks Left first.
                    TextCenter = value.TextAlign == Data.TextAlignment.Center;
                    TextLeft = value.TextAlign == Data.TextAlignment.Left;
                    TextRight = value.TextAlign == Data.TextAlignment.Right;
                }
			}
		}
    }
}
