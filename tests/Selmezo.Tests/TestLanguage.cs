using System;
using System.IO;
using System.Reflection;
using Pribedex.Applications.Selmezo;

namespace Selmezo.Tests
{
    /// <summary>
    /// The program loads its language at start and its screens fill some lists from it; the test host
    /// runs elsewhere, so the English file beside the tests is given to it (test classes run in random order).
    /// </summary>
    internal static class TestLanguage
    {
        /// <summary>Gives SR the English file beside the tests as default and current language, once.</summary>
        public static void UseEnglish()
        {
            if (!SR.IsInitialized)
            {
                LanguageFile english = new LanguageFile();
                english.FullFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language_en.tsv");
                english.LanguageCode = "en";
                typeof(SR).GetField("m_defaultLanguage", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, english);
                SR.CurrentLanguage = english;
            }
        }
    }
}
