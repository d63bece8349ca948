/*
 * Holds one translation table from a tab-separated file whose rows give a key, its English text,
 * the translated text and a validity mark. LanguageFileList creates these with path, code and name
 * already set from the header rows. Load must run before GetString or PercentValid return
 * anything, and Save writes non-English tables back to the data folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

using Pribedex.Applications.Selmezo;

using Infragistics.Win;

namespace Pribedex.Applications.Selmezo
{
  public class LanguageFile : IComparable
  {
    public string FullFileName { get; set; }
    public string LanguageCode { get; set; }
    public string LanguageName { get; set; }
    public bool IsLoaded { get; private set; }
    public string FileName
    {
      // The name without its folder, whichever separator the system uses.
      get { return Path.GetFileName(this.FullFileName); }
    }
    /// <summary>
    /// Gets a dictionary of translated strings.
    /// </summary>
    public Dictionary<string, TranslatedString> TranslatedStrings
    {
      get { return m_strings; }
    }
    /// <summary>
    /// Orders by LanguageName, which LanguageFileList's Sort relies on; passing anything but a
    /// LanguageFile throws InvalidCastException.
    /// </summary>
    public int CompareTo(object obj)
    {
      LanguageFile other = (LanguageFile) obj;
      return this.LanguageName.CompareTo(other.LanguageName);
    }
    /// <summary>
    /// Returns the translation, falls back to the English text when the translation is empty, and
    /// returns an empty string for an unknown key.
    /// </summary>
    public string GetString(string key)
    {
      string retVal = "";
      if(m_strings.ContainsKey(key))
      {
        retVal = m_strings[key].TranslatedValue;
        if(retVal.Length == 0)
        {
          retVal = m_strings[key].OriginalValue;
        }
      }
      return retVal;
    }
    /// <summary>
    /// Gets a value indicating the percentage of translated strings that are valid.
    /// </summary>
    public double PercentValid
    {
      get
      {
        int validCount = 0;
        foreach (TranslatedString str in m_strings.Values)
        {
          if (str.IsValid)
          {
            validCount++;
          }
        }
        // With no strings this is 0/0, which as a double yields NaN instead of throwing; 30 valid
        // of 40 gives 75.
        return (100d * validCount) / m_strings.Values.Count;
      }
    }
    /// <summary>
    /// Loads translated strings from the file on disk.
    /// </summary>
    public void Load()
    {
      TextReader tr = null;
      // Column 2 holds the translation; English files use column 1, so their translation is the
      // source text.
      int translatedCodeColumn = 2;
      try
      {
        try
        {
          tr = new StreamReader(this.FullFileName, Encoding.UTF8);
        }
        catch (IOException)
        {
          // If opening throws an IOException, a copy in a temp file is read instead.
          string TranslatedFileName = Path.GetTempFileName();
          System.IO.File.Copy(this.FullFileName, TranslatedFileName, true);
          tr = new StreamReader(TranslatedFileName, Encoding.UTF8);
        }

        string line = tr.ReadLine();
        string[] cols = line.Split('\t');
        // The header row's third column is the code, used only when the caller set none.
        if (String.IsNullOrEmpty(this.LanguageCode) && cols.Length > 3)
        {
          this.LanguageCode = cols[2];
        }

        // The second line is skipped and the third gives the name; the loop starts on that same
        // third line, so it is also stored as an entry.
        line = tr.ReadLine();
        line = tr.ReadLine();
        cols = line.Split('\t');
        if(String.IsNullOrEmpty(this.LanguageName) && cols.Length > 3)
        {
          this.LanguageName = cols[2];
        }
        if (this.LanguageCode == "en")
        {
          translatedCodeColumn = 1;
        }
        while (line != null)
        {
          try
          {
            cols = line.Split('\t');
            if (cols.Length > 0)
            {
              string key = cols[0];
              bool valid = false;
              // English rows are always valid; others are valid when the fourth column is
              // non-blank. A shorter row throws here, is reported by the catch and reading goes
              // on.
              if (this.LanguageCode == "en")
              {
                valid = true;
              }
              else if (cols[3].Trim().Length > 0)
              {
                valid = true;
              }
              if (key.Length > 0)
              {
                TranslatedString str = new TranslatedString();
                str.Key = key;
                str.TranslatedValue = cols[translatedCodeColumn];
                // The English column is the source text in every file, English ones included.
                str.OriginalValue = cols[1];
                str.IsValid = valid;
                m_strings[key] = str;
              }
            }
          }
          catch (Exception ex)
          {
            ErrorHandler.DisplayError(ex);
          }
          line = tr.ReadLine();
        }
        this.IsLoaded = true;
      }
      finally
      {
        tr.Close();
        tr.Dispose();
      }
    }
    /// <summary>
    /// Saves the current set of strings as a TSV
    /// </summary>
    public void Save()
    {
      try
      {
        if (this.LanguageCode != "en")
        {
          // Repoints FullFileName to the data folder, so a later Load reads this copy, and
          // LanguageFileList, which scans that folder first, prefers it.
          this.FullFileName = System.IO.Path.Combine(ProgramSettings.SaveDataLocation, "language_" + this.LanguageCode + ".tsv");
          using (StreamWriter sw = new StreamWriter(this.FullFileName, false, Encoding.UTF8))
          {
            sw.WriteLine("Key\ten\t" + this.LanguageCode + "\t\t");
            sw.WriteLine("CURRENT_LANGUAGE\tEnglish\t" + SR.GetString("LANGUAGE_NAME") + "\tX\t");
            foreach (TranslatedString str in m_strings.Values)
            {
              string valid = "";
              if (str.IsValid)
              {
                valid = "X";
              }
              string line = str.Key + "\t" + str.OriginalValue + "\t" + str.TranslatedValue + "\t" + valid + "\t";
              // Line breaks become spaces because Load reads one entry per line.
              line = line.Replace("\r\n", " ");
              line = line.Replace("\n", " ");
              sw.WriteLine(line);
            }
            sw.Flush();
            sw.Close();
          }
        }
      }
      catch(Exception ex)
      {
        FormMessageBox.Show(Utilities.MainForm, "An error occurred while saving:\n" + ex.Message, "Error Saving", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
      }
    }
    private Dictionary<string, TranslatedString> m_strings = new Dictionary<string,TranslatedString>();
  }
}
