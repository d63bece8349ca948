using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Makes the program's printable reports (contact cards) as files that the system opens for
    /// printing.
    /// </summary>
    public class ReportManager
    {
        /// <summary>The reports the manager makes.</summary>
        public enum ReportType
        {
            /// <summary>Front of a contact card: name, company and title.</summary>
            ContactCardFront,
            /// <summary>Back of a contact card: addresses, e-mail addresses and phone numbers.</summary>
            ContactCardBack
        }

        /// <summary>
        /// Writes the report for the contacts (one card a contact) to a file in the temporary
        /// folder and returns its path.
        /// </summary>
        /// <param name="owner">The window that asks for the report.</param>
        /// <param name="type">The report.</param>
        /// <param name="contacts">The contacts.</param>
        /// <param name="options">Options of the report (none for the cards).</param>
        /// <param name="copies">Number of copies (-1: one).</param>
        public string RunReport(IWin32Window owner, ReportType type, List<ContactData> contacts, object options, int copies)
        {
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>");
            html.Append(type).Append("</title></head><body>");
            for (int copy = 0; copy < Math.Max(1, copies); copy++)
            {
                foreach (ContactData contact in contacts)
                {
                    html.Append("<div style=\"border:1px solid #999;width:3.5in;height:2in;padding:8px;margin:8px;\">");
                    if (type == ReportType.ContactCardFront)
                    {
                        AppendLine(html, contact.FullName.Length > 0 ? contact.FullName : contact.FileAs, true);
                        AppendLine(html, contact.JobTitle, false);
                        AppendLine(html, contact.Company, false);
                    }
                    else
                    {
                        foreach (string email in contact.GetEmailAddresses())
                            AppendLine(html, email, false);
                        foreach (PhoneType phoneType in Enum.GetValues(typeof(PhoneType)))
                        {
                            string phone = contact.GetPhoneNumber(phoneType);
                            if (phone.Length > 0)
                                AppendLine(html, phoneType + ": " + phone, false);
                        }
                    }
                    html.Append("</div>");
                }
            }
            html.Append("</body></html>");

            string path = Path.Combine(Path.GetTempPath(), "Selmezo " + type + " " + Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(path, html.ToString(), Encoding.UTF8);
            return path;
        }

        private static void AppendLine(StringBuilder html, string text, bool bold)
        {
            if (string.IsNullOrEmpty(text))
                return;
            html.Append(bold ? "<b>" : string.Empty).Append(WebUtility.HtmlEncode(text)).Append(bold ? "</b>" : string.Empty).Append("<br>");
        }
    }
}
