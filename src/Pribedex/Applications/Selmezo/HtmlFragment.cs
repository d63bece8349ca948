using System;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Reads and writes the clipboard HTML format: a block of "Key:value" header lines whose
    /// StartHTML, EndHTML, StartFragment and EndFragment values are offsets into that same text.
    /// </summary>
    internal class HtmlFragment
    {
        private string m_version;
        private string m_fullText;
        private string m_fragment;
        private Uri m_source;

        /// <summary>
        /// When no HTML is on the clipboard, Clipboard.GetText returns an empty string and the
        /// constructor throws FormatException. Clipboard calls need an STA thread.
        /// </summary>
        public static HtmlFragment FromClipboard()
        {
            string rawText = Clipboard.GetText(TextDataFormat.Html);
            return new HtmlFragment(rawText);
        }

        public HtmlFragment(string rawClipboardText)
        {
            int startHtml = 0, endHtml = 0;
            int startFragment = 0, endFragment = 0;
            byte[] rawBytes = Encoding.UTF8.GetBytes(rawClipboardText);

            // The value is matched lazily up to the first CR or LF, so it never includes the line
            // break. Keys are lower-cased, so "StartHTML" and "StartHtml" count as the same key.
            Regex reKey = new Regex("([a-zA-Z]+):(.+?)[\r\n]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            for (Match match = reKey.Match(rawClipboardText);
                match.Success;
                match = match.NextMatch())
            {
                string key = match.Groups[1].Value.ToLower();
                string value = match.Groups[2].Value;
                switch (key)
                {
                    case "version":
                        m_version = value;
                        break;
                    case "starthtml":
                        // Zero means "not yet seen", so a second StartHtml is rejected only when
                        // the first one was nonzero.
                        if (startHtml != 0)
                            throw new FormatException("StartHtml is already declared");
                        startHtml = int.Parse(value);
                        break;
                    case "endhtml":
                        // The substring is cut as soon as EndHtml is read, so StartHtml has to
                        // come first. The offsets are used as UTF-8 byte offsets into
                        // rawClipboardText.
                        if (startHtml == 0)
                            throw new FormatException("StartHTML must be declared before endHTML");
                        endHtml = int.Parse(value);
                        m_fullText = Encoding.UTF8.GetString(rawBytes, startHtml, endHtml - startHtml);
                        break;
                    case "startfragment":
                        if (startFragment != 0)
                            throw new FormatException("StartFragment is already declared");
                        startFragment = int.Parse(value);
                        break;
                    case "endfragment":
                        if (startFragment == 0)
                            throw new FormatException("StartFragment must be declared before EndFragment");
                        endFragment = int.Parse(value);
                        m_fragment = Encoding.UTF8.GetString(rawBytes, startFragment, endFragment - startFragment);
                        break;
                    case "sourceurl":
                        // Throws UriFormatException when the value is not an absolute URI.
                        m_source = new Uri(value);
                        break;
                }
            }
            // Input with neither an EndHTML line nor an EndFragment line is rejected. Either one
            // alone is enough.
            if (m_fullText == null && m_fragment == null)
                throw new FormatException("No data specified");
        }

        //	Description of the version number.
        public string Version
        {
            get
            {
                return m_version;
            }
        }

        //	This is a full HTML file, including <HTML>, 
        //	<HEAD> and <BODY> tags, that was selected using the Select All command in Internet Explorer. 
        //	This might be a full HTML document with <!--StartFragment --> and <!--EndFragment--> tags inserted at the beginning 
        //	and end of the user selection. The start and end of the selection together are referred to as the “context.”
        //	This property returns null if there is no context.
        public string Context
        {
            get
            {
                return m_fullText;
            }
        }

        //	Just the selection, plus any markup from within the selection.
        //	This property returns null if there is no fragment.
        public string Fragment
        {
            get
            {
                return m_fragment;
            }
        }

        //	The URL of the source, if this is from a real URL
        public Uri SourceUrl
        {
            get
            {
                return m_source;
            }
        }

        /// <summary>
        /// Right-aligns the number in 8 characters, padded with spaces: 97 becomes "      97". This
        /// matches the 8-character placeholders, so each replacement keeps every offset valid for
        /// values below 100,000,000.
        /// </summary>
        private static string To8DigitString(int x)
        {
            return string.Format("{0,8}", x);
        }

        /// <summary>
        /// Puts the given HTML fragment on the clipboard.
        /// Handles generation of context and source headers.
        /// </summary>
        public static void CopyToClipboard(string htmlFragment)
        {
            CopyToClipboard(htmlFragment, null, null);
        }

        /// <summary>
        /// Puts the given HTML fragment on the Clipboard. 
        /// Leave headers blank if you don't want them put in.
        /// </summary>
        public static void CopyToTextEditorClipboard(string htmlFragment)
        {
            CopyToTextEditorClipboard(htmlFragment, null, null);
        }

        /// <summary>
        /// Puts the given HTML fragment on the Clipboard. 
        /// Leave headers blank if you don't want them put in.
        /// </summary>
        public static void CopyToClipboard(string htmlFragment, string title, Uri sourceUrl)
        {
            if (title == null) title = "From Clipboard";

            StringBuilder sb = new StringBuilder();

            //Header
            string header =
                    "Version:1.0\r\n" +
                    "StartHTML:<<<<<<<1\r\n" +
                    "EndHTML:<<<<<<<2\r\n" +
                    "StartFragment:<<<<<<<3\r\n" +
                    "EndFragment:<<<<<<<4";

            string pre = "";
            string post = "";

            // A null fragment throws NullReferenceException here. A fragment that already contains
            // "<html", in any case, is copied as is, with no wrapper and no fragment markers, so
            // StartFragment equals StartHTML and EndFragment equals EndHTML.
            bool addHeaders = !(htmlFragment.ToLower().Contains("<html"));

            if (addHeaders)
            {
                pre =
                    "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">" +
                        "<HTML><HEAD><TITLE>" + title + "</TITLE>" +
                        Utilities.GetDetailsCss(false) +
                        "</HEAD><BODY>"+
                    "<!--StartFragment-->";
                post =
                    "<!--EndFragment-->" +
                    "</BODY>" +
                    "</HTML>";
            }

            sb.AppendLine(header);
            if (sourceUrl != null) sb.AppendFormat("SourceURL:{0}", sourceUrl);

            // Offsets are taken while the placeholders are still in place. This works only because
            // each replacement has the same length. Without a source URL the header plus CRLF is
            // 97 characters, so StartHTML is 97. With a 50-character fragment that contains
            // "<html", StartFragment is 97 and both EndFragment and EndHTML are 147.
            int numTagBytes = Encoding.UTF8.GetByteCount(sb.ToString());
            sb.Append(pre);
            int numPreBytes = Encoding.UTF8.GetByteCount(sb.ToString());
            sb.Append(htmlFragment);
            int numFragBytes = Encoding.UTF8.GetByteCount(sb.ToString());
            sb.Append(post);
            int numPostBytes = Encoding.UTF8.GetByteCount(sb.ToString());

                     
            //StartHTML
            sb.Replace("<<<<<<<1", To8DigitString(numTagBytes));
            //EndHTML
            sb.Replace("<<<<<<<2", To8DigitString(numPostBytes));
            //StartFragment
            sb.Replace("<<<<<<<3", To8DigitString(numPreBytes));
            //EndFragment
            sb.Replace("<<<<<<<4", To8DigitString(numFragBytes));

            String result = sb.ToString();

            Clipboard.Clear();
            Clipboard.SetText(result, TextDataFormat.Html);
        }

        /// <summary>
        /// Puts the given HTML fragment on the Clipboard. 
        /// Leave headers blank if you don't want them put in.
        /// </summary>
        public static void CopyToTextEditorClipboard(string htmlFragment, string title, Uri sourceUrl)
        {
            if (title == null) title = "From Clipboard";

            StringBuilder sb = new StringBuilder();

            //Header
            string header =
                    "Version:1.0\r\n" +
                    "StartHTML:<<<<<<<1\r\n" +
                    "EndHTML:<<<<<<<2\r\n" +
                    "StartFragment:<<<<<<<3\r\n" +
                    "EndFragment:<<<<<<<4";

            // Unlike CopyToClipboard, this always wraps the fragment, even when it already
            // contains an <html> tag.
            string pre =
                "<html><body>" +
                "<!--StartFragment-->";
            string post =
                "<!--EndFragment-->" +
                "</body>" +
                "</html>";

            // The header is appended without a line break, so without a source URL StartHTML is
            // 95. The 32-character pre makes StartFragment 127. For a fragment of n UTF-8 bytes,
            // EndFragment is 127+n and EndHTML is 159+n.
            sb.Append(header);
            if (sourceUrl != null) sb.AppendFormat("SourceURL:{0}", sourceUrl);

            int numTagBytes = Encoding.UTF8.GetByteCount(sb.ToString());
            sb.Append(pre);
            int numPreBytes = Encoding.UTF8.GetByteCount(sb.ToString());
            sb.Append(htmlFragment);
            int numFragBytes = Encoding.UTF8.GetByteCount(sb.ToString());
            sb.Append(post);
            int numPostBytes = Encoding.UTF8.GetByteCount(sb.ToString());


            //StartHTML
            sb.Replace("<<<<<<<1", To8DigitString(numTagBytes));
            //EndHTML
            sb.Replace("<<<<<<<2", To8DigitString(numPostBytes));
            //StartFragment
            sb.Replace("<<<<<<<3", To8DigitString(numPreBytes));
            //EndFragment
            sb.Replace("<<<<<<<4", To8DigitString(numFragBytes));

            String result = sb.ToString();

            Clipboard.Clear();
            Clipboard.SetText(result, TextDataFormat.Html);
        }
    }
}
