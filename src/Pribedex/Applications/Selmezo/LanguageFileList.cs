/*
 * Finds translation files named language_*.tsv and keeps one LanguageFile per language code,
 * reading only each file's header rows for code and name; the strings are loaded later by
 * LanguageFile.Load. The data folder is scanned before the program's folder, and since a code
 * already listed is skipped, a file saved to the data folder shadows a shipped file with the same
 * code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Pribedex.Applications.Selmezo;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    public class LanguageFileList
    {
        /// <summary>
        /// Every scan appends to this list; entries are never removed.
        /// </summary>
        public List<LanguageFile> m_languageFiles = new List<LanguageFile>();
        /// <summary>
        /// Gets all available language files.
        /// </summary>
        public List<LanguageFile> AvailableLanguages
        {
            // Each read rescans both folders, adding only codes not yet present, then sorts by
            // language name through LanguageFile.CompareTo.
            get
            {
                DirectoryInfo di;
                // The data folder is skipped when its path is empty or the folder does not exist.
                if (ProgramSettings.SaveDataLocation.Length > 0 && Directory.Exists(ProgramSettings.SaveDataLocation))
                {
                    di = new DirectoryInfo(ProgramSettings.SaveDataLocation);
                    GetLanguageFilesInFolder(di);
                }
                FileInfo execInfo = new FileInfo(Application.ExecutablePath);
                di = execInfo.Directory;
                GetLanguageFilesInFolder(di);
                m_languageFiles.Sort();
                return m_languageFiles;
            }
        }
        /// <summary>
        /// Gets the file that's linked to the language code.
        /// </summary>
        public LanguageFile GetLanguageFile(string code)
        {
            // Case-insensitive match on the code; returns the first hit or null, searching only
            // files an earlier scan found.
            LanguageFile lng = null;
            foreach (LanguageFile lngFile in m_languageFiles)
            {
                if (lngFile.LanguageCode.ToLower() == code.ToLower())
                {
                    lng = lngFile;
                    break;
                }
            }
            return lng;
        }
        /// <summary>
        /// Looks for TSV files beginning with "language_" and ending with ".tsv" and adds them to the list of available languages.
        /// </summary>
        private void GetLanguageFilesInFolder(DirectoryInfo dirInfo)
        {
            foreach (FileInfo fileInfo in dirInfo.GetFiles("language_*.tsv", SearchOption.TopDirectoryOnly))
            {
                using (TextReader tr = new StreamReader(fileInfo.FullName, System.Text.Encoding.UTF8))
                {
                    // The English file is not read: its code and name are fixed.
                    if (fileInfo.Name == "language_en.tsv")
                    {
                        // english is always valid at the moment...
                        if (GetLanguageFile("en") == null)
                        {
                            LanguageFile lng = new LanguageFile();
                            lng.FullFileName = fileInfo.FullName;
                            lng.LanguageCode = "en";
                            lng.LanguageName = "English";
                            m_languageFiles.Add(lng);
                        }
                    }
                    else
                    {
                        // The first line has the language code, the third line has the language name
                        string line = tr.ReadLine();
                        // The code comes from the header's third column, not from the file name.
                        string[] cols = line.Split('\t');
                        if (cols.Length >= 3)
                        {
                            string code = cols[2];
                            if (GetLanguageFile(code) == null)       // Make sure we don't have this language file loaded already
                            {
                                // Skips the second line; the name is the third column of the third
                                // line, and a file whose rows are too short is left out.
                                line = tr.ReadLine();
                                line = tr.ReadLine();
                                cols = line.Split('\t');
                                if (cols.Length >= 3)
                                {
                                    string name = cols[2];
                                    LanguageFile lng = new LanguageFile();
                                    lng.FullFileName = fileInfo.FullName;
                                    lng.LanguageCode = code;
                                    lng.LanguageName = name;
                                    m_languageFiles.Add(lng);
                                }
                            }
                        }
                    }
                    tr.Close();
                }
            }
        }
    }
}
