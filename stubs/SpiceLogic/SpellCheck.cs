// Stand-in for the SpiceLogic WinForms HTML editor library: its spell checking (options, word context, dictionary and events).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace SpiceLogic.HtmlEditorControl.FrameworkExtensions
{
	/// <summary>Turns HTML into readable plain text.</summary>
	public static class HtmlToText
	{
		/// <summary>
		/// Line breaks for br, p, div, li and tr ends; tags removed; entities decoded; runs of spaces
		/// collapsed.
		/// </summary>
		public static string ConvertHtmlToText(string html)
		{
			if (string.IsNullOrEmpty(html))
				return "";
			string s = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			s = Regex.Replace(s, @"[\r\n]+", " ");
			s = Regex.Replace(s, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, @"</(p|div|li|tr|h[1-6])\s*>", "\n", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, @"<[^>]+>", "");
			s = Regex.Replace(s, @"[ \t]+", " ");
			s = WebUtility.HtmlDecode(s).Replace('\u00a0', ' ');
			return Regex.Replace(s, @" *\n *", "\n").TrimEnd('\n');
		}
	}
}

namespace SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.NetSpell.Spelling
{
	/// <summary>How suggestions are found.</summary>
	public enum SuggestionEnum { PhoneticNearMiss, Phonetic, NearMiss }
}

namespace SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck
{
	using SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.NetSpell.Spelling;

	/// <summary>Spell check settings.</summary>
	public interface ISpellCheckerOption
	{
		/// <summary>A word list file: one word a line (a count line or "/flags" after a word are ignored).</summary>
		string DictionaryFilePath { get; set; }
		bool AlertComplete { get; set; }
		SuggestionEnum SuggestionMode { get; set; }
		string WaitAlertMessage { get; set; }
	}

	public class SpellCheckOptions : ISpellCheckerOption
	{
		public string DictionaryFilePath { get; set; }
		public bool AlertComplete { get; set; }
		public SuggestionEnum SuggestionMode { get; set; }
		public string WaitAlertMessage { get; set; }
	}

	/// <summary>The misspelled word being shown: where it is and what could replace it.</summary>
	public class SpellingContext
	{
		public SpellingContext(string currentWord, int textIndex, IList<string> suggestions)
		{
			CurrentWord = currentWord;
			TextIndex = textIndex;
			Suggestions = suggestions ?? new List<string>();
		}

		public string CurrentWord { get; private set; }
		/// <summary>The position of the word in the document's text.</summary>
		public int TextIndex { get; private set; }
		public IList<string> Suggestions { get; private set; }
		public bool HasSuggestions { get { return Suggestions.Count > 0; } }
	}

	/// <summary>A request from the spelling dialog about the current word.</summary>
	public class SpellingActionEventArgs : EventArgs
	{
		public SpellingActionEventArgs(SpellingContext context) { Context = context; }
		public SpellingContext Context { get; private set; }
	}

	/// <summary>A request to replace the current word (or all its occurrences).</summary>
	public class ReplaceActionEventArgs : SpellingActionEventArgs
	{
		public ReplaceActionEventArgs(SpellingContext context, string replacement) : base(context) { ReplacementWord = replacement; }
		public string ReplacementWord { get; private set; }
	}

	/// <summary>Raised when a spell check has gone through the whole text.</summary>
	public class SpellCheckCompletedEventArgs : EventArgs
	{
		public SpellCheckCompletedEventArgs(bool canceled) { Canceled = canceled; }
		public bool Canceled { get; private set; }
	}

	/// <summary>
	/// A word list loaded from the dictionary file (with none chosen, the built-in English
	/// dictionary: Debian's English word list), with the words added and ignored while the
	/// program runs; suggestions are known words within one edit (near miss): a letter added, dropped
	/// or changed, or two neighbouring letters swapped; the nearest first, each with a capital
	/// first letter where the word it replaces has one.
	/// </summary>
	public class WordDictionary
	{
		/// <summary>The English word list the built-in dictionary is (Debian's wamerican package).</summary>
		private const string ENGLISH_WORD_LIST = "/usr/share/dict/american-english";

		/// <summary>The words of the list, each as written ("Brown" and "brown" are two words).</summary>
		private readonly HashSet<string> m_words = new HashSet<string>();
		/// <summary>The words added and ignored while the program runs: every later check knows them.</summary>
		private static readonly HashSet<string> s_added = new HashSet<string>();
		private static readonly HashSet<string> s_ignored = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		public WordDictionary(string path)
		{
			Path = path;
			string file = string.IsNullOrEmpty(path) ? ENGLISH_WORD_LIST : path;
			if (File.Exists(file))
			{
				foreach (string line in File.ReadAllLines(file))
				{
					string w = line.Split('/')[0].Trim();
					if (w.Length > 0 && !char.IsDigit(w[0]) && !w.StartsWith("["))
						m_words.Add(w);
				}
			}
			// The words added while the program runs join a list that has words (one with none knows every word).
			if (m_words.Count > 0)
				m_words.UnionWith(s_added);
		}

		public string Path { get; private set; }
		public int Count { get { return m_words.Count; } }

		public bool Contains(string word)
		{
			// A word is known as written or in lower case (as a capital at the start of a sentence).
			return m_words.Count == 0 || m_words.Contains(word) || m_words.Contains(word.ToLowerInvariant()) || s_ignored.Contains(word) || Regex.IsMatch(word, @"\d");
		}

		public void Ignore(string word) { s_ignored.Add(word); }

		/// <summary>Adds a word (known in every later check) and writes it to the dictionary file.</summary>
		public void Add(string word)
		{
			s_added.Add(word);
			if (m_words.Add(word) && !string.IsNullOrEmpty(Path))
				File.AppendAllText(Path, word + Environment.NewLine);
		}

		public List<string> Suggest(string word)
		{
			List<string> result = new List<string>();
			foreach (string w in m_words)
			{
				if (Math.Abs(w.Length - word.Length) <= 1 && EditDistance(w.ToLowerInvariant(), word.ToLowerInvariant()) <= 3)
					result.Add(char.IsUpper(word[0]) ? char.ToUpperInvariant(w[0]) + w.Substring(1) : w);
			}
			// OrderBy is stable: equally near words keep the list's order.
			return result.OrderBy(s => EditDistance(s, word)).Distinct().ToList();
		}

		/// <summary>
		/// The edits from a to b: a letter only in another case costs 1, two neighbouring letters
		/// swapped 2, a letter added, dropped or changed 3.
		/// </summary>
		private static int EditDistance(string a, string b)
		{
			int[,] d = new int[a.Length + 1, b.Length + 1];
			for (int i = 0; i <= a.Length; i++) d[i, 0] = 3 * i;
			for (int j = 0; j <= b.Length; j++) d[0, j] = 3 * j;
			for (int i = 1; i <= a.Length; i++)
				for (int j = 1; j <= b.Length; j++)
				{
					d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 3, d[i, j - 1] + 3), d[i - 1, j - 1] + (a[i - 1] == b[j - 1] ? 0 : char.ToLowerInvariant(a[i - 1]) == char.ToLowerInvariant(b[j - 1]) ? 1 : 3));
					if (i > 1 && j > 1 && a[i - 1] == b[j - 2] && a[i - 2] == b[j - 1])
						d[i, j] = Math.Min(d[i, j], d[i - 2, j - 2] + 2);
				}
			return d[a.Length, b.Length];
		}
	}
}
