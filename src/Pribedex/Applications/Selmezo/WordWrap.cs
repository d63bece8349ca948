/*
 * Wraps text to a maximum line length counted in characters. Line endings and tabs are normalized,
 * the text is split on hard newlines, and only lines longer than the limit are broken at spaces.
 * The results are joined with newlines, each line starting with an optional prefix. A word longer
 * than the limit is put on its own line without being broken.
 */
using System;
using System.Collections;

namespace Pribedex.Applications.Selmezo
{
	public class WordWrap
	{
		public static string Wrap(string originalText, int maxWidth){
			return Wrap(originalText, maxWidth, "");
		}

		/// <summary>
		/// Every line, the first included, gets preFix. The accumulated text starts with an extra
		/// "\n", which Substring removes. Lines "ab" and "cd" with prefix "&gt; " give "\n&gt;
		/// ab\n&gt; cd", then "&gt; ab\n&gt; cd".
		/// </summary>
		public static string Wrap(string originalText, int maxWidth, string preFix){
			string[] lines = Wrapper(originalText, maxWidth);
			
			string final = "";
			foreach(string s in lines)
			{	
				final = String.Format("{0}\n{1}{2}", final, preFix, s);
			}

            final = final.Substring(1); //chop off the first \n

			return final;
		}

		private static string[] Wrapper(string originalText, int maxWidth)
		{
            // "\r\n" is replaced before a lone "\r", so a Windows line ending becomes one newline
            // rather than two.
            originalText = originalText.Replace("\r\n", "\n");
            originalText = originalText.Replace("\r", "\n");
            originalText = originalText.Replace("\t", " ");

            string[] hardLines, lines;
            ArrayList temp;
            hardLines = originalText.Split(new Char[] { '\n' });
            temp = new ArrayList();
            for (int i = 0; i < hardLines.Length; i++) {
                // Lines within the limit, empty ones included, are kept exactly as they are; only
                // longer lines are broken at spaces.
                if (hardLines[i].Length <= maxWidth) temp.Add(hardLines[i]);
                else {
                    string[] wrapLines = BreakLines(hardLines[i], maxWidth);
                    for (int j = 0; j < wrapLines.Length; j++) temp.Add(wrapLines[j]);
                }
            }

            lines = new string[temp.Count];
            temp.CopyTo(lines, 0);
            return lines;
		}

        
		/// <summary>
		/// Greedy packing of space-separated words. With maxWidth 6, "aaa bb cccc" builds "aaa bb"
		/// (6 fits), overflows on "cccc", emits "aaa bb" and restarts, and gives ["aaa bb",
		/// "cccc"].
		/// </summary>
		private static string[] BreakLines(string originalText, int maxWidth) {
            string[] words;
            int i = 0;
            string x;
            string line = "";
            ArrayList temp;
            words = originalText.Split(new Char[] { ' ' });
            temp = new ArrayList();
            try {
                while (i < words.Length) {
                    //if there is lead space, just break it off as a blank line
                    if (words[i] == "") {
                        // Empty words come from leading or repeated spaces and are skipped, so
                        // runs of spaces collapse. A trailing space still flushes the pending
                        // line.
                        i++;
                        if (line.Length > 0 && i == words.Length)
                            temp.Add(line);
                        continue;
                    }
                    x = line;
                    if (line == "") {
                        line = words[i];
                    
                    }
                    else {
                        line = line + " " + words[i];
                    }

                    if (line.Length <= maxWidth) {
                        i++;
                        if (i == words.Length)
                            temp.Add(line);
                    }
                    else {
                        // If the line held words before, it is emitted and the same word is
                        // retried on a fresh line, since i is not advanced. Otherwise the single
                        // word alone exceeds the limit and is emitted unbroken.
                        if (x.Length > 0) {
                            temp.Add(x);
                            line = "";
                        }
                        else {
                            temp.Add(line);
                            i++;
                            line = "";
                        }
                    }
                }
            }
            catch {
            }
            // The catch swallows any exception, so the lines collected up to that point are
            // returned.
            string[] finalLines=new string[temp.Count];
            temp.CopyTo(finalLines);
            return finalLines;	
  		}
	}
}
