using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// A mail message handed to the user's mail program for review and sending (the translation
    /// editor sends an updated language file this way). The message goes out as a mailto: link;
    /// such a link can't carry attachments, so the body names the files to attach.
    /// </summary>
    public class MapiMailMessage : IDisposable
    {
        private string m_subject;
        private string m_body;
        private List<string> m_recipients = new List<string>();
        private List<string> m_files = new List<string>();

        /// <summary>
        /// Creates a message with the given subject.
        /// </summary>
        public MapiMailMessage(string subject)
            : this(subject, "")
        {
        }

        /// <summary>
        /// Creates a message with the given subject and body.
        /// </summary>
        public MapiMailMessage(string subject, string body)
        {
            m_subject = subject ?? "";
            m_body = body ?? "";
        }

        /// <summary>
        /// The message subject.
        /// </summary>
        public string Subject
        {
            get { return m_subject; }
            set { m_subject = value ?? ""; }
        }

        /// <summary>
        /// The message body.
        /// </summary>
        public string Body
        {
            get { return m_body; }
            set { m_body = value ?? ""; }
        }

        /// <summary>
        /// The recipients' addresses.
        /// </summary>
        public List<string> Recipients
        {
            get { return m_recipients; }
        }

        /// <summary>
        /// The full paths of the files to attach.
        /// </summary>
        public List<string> Files
        {
            get { return m_files; }
        }

        /// <summary>
        /// The mailto: link for this message: recipients, subject, and the body followed by the
        /// paths of the files to attach.
        /// </summary>
        public string ToMailtoUri()
        {
            StringBuilder body = new StringBuilder(m_body);
            if (m_files.Count > 0)
            {
                if (body.Length > 0)
                    body.Append("\r\n\r\n");
                body.Append("Please attach:");
                foreach (string file in m_files)
                    body.Append("\r\n").Append(file);
            }
            StringBuilder uri = new StringBuilder("mailto:");
            for (int i = 0; i < m_recipients.Count; i++)
            {
                if (i > 0)
                    uri.Append(',');
                uri.Append(Uri.EscapeDataString(m_recipients[i]).Replace("%40", "@"));
            }
            uri.Append("?subject=").Append(Uri.EscapeDataString(m_subject));
            if (body.Length > 0)
                uri.Append("&body=").Append(Uri.EscapeDataString(body.ToString()));
            return uri.ToString();
        }

        /// <summary>
        /// Opens the message in the user's mail program.
        /// </summary>
        public void ShowDialog()
        {
            Process.Start(ToMailtoUri());
        }

        /// <summary>
        /// Nothing to release: the message lives in the mail program once shown.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
