using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;


namespace Pribedex.Applications.Selmezo 
{
  /// <summary>
  /// A class to manage the display of localized text via dynamically loaded language files.
  /// </summary>
	public class SR
  {
    /// <summary>
    /// List of available language files.
    /// </summary>
    static LanguageFileList m_languageFiles = new LanguageFileList();

    /// <summary>
    /// Current language.
    /// </summary>
    static LanguageFile m_currentLanguage = null;

    /// <summary>
    /// Default language.
    /// </summary>
    static LanguageFile m_defaultLanguage = null;

    /// <summary>
    /// Event that is raised when a language has been loaded.
    /// </summary>
    public static event EventHandler Initialized;

    /// <summary>
    /// Returns a list of available language files.
    /// </summary>
    public static LanguageFileList LanguageFles
    {
      get
      {
        return m_languageFiles;
      }
    }

    /// <summary>
    /// Specifies whether a langauge file is loaded.
    /// </summary>
    public static bool IsInitialized
    {
      get
      {
        return m_currentLanguage != null;
      }
    }

    /// <summary>
    /// Returns the default language.
    /// </summary>
    static LanguageFile DefaultLanguage
    {
      get
      {
        // The default language is built once, on first access, from language_en.tsv beside the
        // executable, and is then reused for every later lookup.
        if (m_defaultLanguage == null)
        {
          m_defaultLanguage = new LanguageFile();
          FileInfo info = new FileInfo(Application.ExecutablePath);
          m_defaultLanguage.FullFileName = Path.Combine(info.DirectoryName, "language_en.tsv");
          m_defaultLanguage.LanguageCode = "en";
          m_defaultLanguage.LanguageName = "English";
          m_defaultLanguage.Load();
        }

        return m_defaultLanguage;
      }
    }

    /// <summary>
    /// Returns or sets the active language.
    /// </summary>
    public static LanguageFile CurrentLanguage
    {
      get
      {
        // DefaultLanguage will set m_defaultLanguage but we don't need the value.
        LanguageFile def = DefaultLanguage;

        if (m_currentLanguage == null)
        {
          //Load the startup language.
          LanguageFile lang = m_languageFiles.GetLanguageFile(ProgramSettings.Language);
          if (lang != null)
          {
            lang.Load();
            m_currentLanguage = lang;

            // Initialized is raised only when a startup language was actually found and loaded.
            if (Initialized != null)
            {
              Initialized(null, null);
            }
          }
        }

        return m_currentLanguage;
      }
      set
      {
        // A null value is not accepted here, because IsLoaded is read straight after the
        // assignment.
        m_currentLanguage = value;
        if (!m_currentLanguage.IsLoaded)
        {
          m_currentLanguage.Load();
        }
        if (Initialized != null)
        {
          Initialized(null, null);
        }
      }
    }

    /// <summary>
    /// Returns the localized text for the given key.
    /// We read from theactive language file, then the default
    /// language file if the active language file does not contain
    /// a localized version.
    /// The default language file is guaranteed to contain the key,
    /// however it may contain English text that has not been localized yet.
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static string GetString( string key )
    {
      // Before any language is loaded, every key returns an empty string rather than the English
      // text.
      string val = string.Empty;

      // If the language has been initialized.
      if (IsInitialized)
      {
        // See if it has a localized version.
        if (m_currentLanguage != null)
        {
          // An empty string from the active language counts as "not localized", so the English
          // text is used in its place.
          val = m_currentLanguage.GetString(key);
        }

        // If not, read it from the default language file, which is always
        // available but may be filled with English text to represent
        // localized text that has not been done yet.
        if (string.IsNullOrEmpty(val))
        {
          val = DefaultLanguage.GetString(key);
        }

        if (val == null)
        {
          val = string.Empty;
        }
      }

      return val;
    }
  }
}
