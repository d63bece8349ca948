/*
 * Keeps the application's contact book in memory as one ContactDataList, persists it with
 * protobuf-net, and offers lookup, free-text search, add, update and soft deletion on top of it.
 * Most lookups are linear scans over Contacts, with three dictionaries as on-demand caches for id,
 * email and phone lookups. Mutations stamp a timestamp, then save to m_filename and raise events
 * unless batch mode is on, so FileName must be set before edits are meant to reach disk. The
 * Resolve* and GetRecipients* methods turn reminder and meeting settings into contact objects,
 * phone numbers or email addresses. Removal methods mark entries Deleted rather than take them out
 * of the list, so readers filter on that flag.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinTree;
using System.ServiceProcess;
using System.Management;
using System.Net.Mime;
using System.Net.Security;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Misc;
using System.Net.Mail;
using System.Media;
using System.Linq;
using ProtoBuf;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Many members here are instance methods, but CreateNewContact and the Resolve* methods reach
    /// a contact list through Utilities.MainForm.Contacts rather than through this, so they read
    /// whatever list the main form holds.
    /// </summary>
    public class ContactList
    {
        /// <summary>
        /// All state comes from the field initializers; Load later swaps in a whole new
        /// ContactDataList.
        /// </summary>
        public ContactList()
        {
        }

        #region Constants and Fields

        /// <summary>
        /// Each of these three handlers receives event args wrapping the ContactData that was
        /// added, modified or removed; the list raises them only after its own data has been
        /// changed.
        /// </summary>
        public delegate void ContactAddedEventHandler(object sender, ContactAddedEventArgs e);

        public delegate void ContactModifiedEventHandler(object sender, ContactModifiedEventArgs e);

        public delegate void ContactRemovedEventHandler(object sender, ContactRemovedEventArgs e);

        /// <summary>
        /// When true, AddContact, both DeleteContact overloads and RemoveContact skip both the save
        /// and their events, and nothing is queued for later. UpdateContact and UpdateContactFromId
        /// skip only the save and still raise events. A caller that sets this must call Save()
        /// itself afterwards.
        /// </summary>
        private bool m_batchProcessingInProgress;
        /// <summary>
        /// Replaced wholesale by a successful protobuf Load, so a reference taken earlier through
        /// List goes stale after a reload.
        /// </summary>
        private ContactDataList m_contactDataList = new ContactDataList();
        /// <summary>
        /// Empty until FileName is set; Save(string) writes nothing and returns false for an empty
        /// name, so edits made before then live only in memory. Load does not set it.
        /// </summary>
        private string m_filename = "";

        /// <summary>
        /// These three maps are lookup caches filled on demand by the GetContactFrom* methods. They
        /// are cleared only by Load, so a cached entry can survive a UID change or a FileAs
        /// change, and each reader has to re-check what it gets back.
        /// </summary>
        private Dictionary<string, ContactData> m_contactIdDataMap = new Dictionary<string, ContactData>();
        /// <summary>
        /// Keys here come in two forms: GetContact(name, email) stores lowercased addresses, while
        /// GetContactFromEmailAddress stores the argument exactly as given.
        /// </summary>
        private Dictionary<string, ContactData> m_contactEmailAddressDataMap = new Dictionary<string, ContactData>();
        /// <summary>
        /// Keyed by the number after spaces, dashes and parentheses are removed, as done in
        /// GetContactFromPhoneNumber.
        /// </summary>
        private Dictionary<string, ContactData> m_contactPhoneNumberDataMap = new Dictionary<string, ContactData>();

        #endregion

        #region Public Events

        /// <summary>
        /// Raised by AddContact for a new entry outside batch mode, and by both Update methods
        /// whenever they append a new entry.
        /// </summary>
        public event ContactAddedEventHandler ContactAdded;

        /// <summary>
        /// Raised by both Update methods when an existing entry was changed, and by the delete and
        /// remove methods after marking an entry Deleted.
        /// </summary>
        public event ContactModifiedEventHandler ContactModified;

        /// <summary>
        /// Raised only by the delete and remove methods, together with ContactModified; the
        /// relative order of the two differs between methods.
        /// </summary>
        public event ContactRemovedEventHandler ContactRemoved;

        /// <summary>
        /// Both distribution-list events pass null as the EventArgs, so handlers must not read e.
        /// </summary>
        public event System.EventHandler DistributionListAdded;

        public event System.EventHandler DistributionListRemoved;

    
        /// <summary>
        /// Write-only; the value is used by Save() and by every mutation that saves, but Load takes
        /// its own path argument.
        /// </summary>
        public string FileName
        {
            set
            {
                m_filename = value;
            }
        }

        /// <summary>
        /// Plain flag with no side effects; turning it off does not flush anything, see
        /// m_batchProcessingInProgress.
        /// </summary>
        public bool BatchInProgress
        {
            get 
            { 
                return m_batchProcessingInProgress; 
            }
            set
            {
                m_batchProcessingInProgress = value;
            }
        }


        #endregion

        /// <summary>
        /// Counts only entries not marked Deleted by walking the whole list each time;
        /// List.Contacts.Count also includes soft-deleted entries.
        /// </summary>
        public int Count
        {
            get
            {
                int c = 0;
                foreach (ContactData contactData in m_contactDataList.Contacts)
                {
                    if (contactData.Deleted)
                        continue;
                    c++;
                }

                return c;
            }
        }

        /// <summary>
        /// Returns the shared contact field set from Utilities rather than anything held by this
        /// instance.
        /// </summary>
        public CustomFieldList CustomFields
        {
            get
            {
                return Utilities.CustomFields.ContactFields;
            }
        }

        /// <summary>
        /// Static factory: it does not add the contact to any list; callers pass the result to
        /// AddContact or an Update method.
        /// </summary>
        public static ContactData CreateNewContact()
        {
            ContactData contact = new ContactData();
            // A fresh GUID string gives the new contact a UID that GetContactFromId and
            // UpdateContactFromId can match before any FileAs is set.
            contact.UID = System.Guid.NewGuid().ToString();
            contact.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
            // On a fresh book the default group is only made when Groups is first read, so read
            // Groups before DefaultGroup.
            if (Utilities.MainForm.Contacts.Groups.Count > 0)
                contact.Group = Utilities.MainForm.Contacts.DefaultGroup;
            return contact;
        }

        /// <summary>
        /// Splits a display name on spaces and assigns the pieces by count and by trailing periods.
        /// Examples: "Dr. John Smith" gives title "Dr.", first "John", last "Smith"; "John q Smith"
        /// gives middle initial "Q"; "John Smith, Jr." gives last "Smith" and suffix "Jr.". All
        /// five outputs are always assigned, with empty strings for unused parts.
        /// </summary>
        public static void ParseFullName(string fullName, out string title, out string firstName, out string middleInitial, out string lastName, out string suffix)
        {
            title = "";
            firstName = "";
            middleInitial = "";
            lastName = "";
            suffix = "";

            string[] parts = new string[0];
            string[] separator = new string[] { " " };
            // Runs of spaces are collapsed by RemoveEmptyEntries, so "John   Smith" yields two
            // parts; a null fullName throws here.
            parts = fullName.Split(separator, StringSplitOptions.RemoveEmptyEntries);

            // Zero parts or five or more parts match no case, so every output stays empty.
            switch (parts.Length)
            {
                case 1:
                    // A single name is taken as the first name.
                    firstName = parts[0];
                    break;
                case 2:
                    // Can be a title and last name or first and last names.
                    if (parts[0].EndsWith("."))
                    {
                        title = parts[0];
                        lastName = parts[1];
                        break;
                    }
                    firstName = parts[0];
                    lastName = parts[1];
                    break;
                case 3:
                    // Can be title, first, last or first, mi, last or first, last, suffix or first, middle, last.
                    if (parts[0].EndsWith("."))
                    {
                        // Title First Last
                        title = parts[0];
                        firstName = parts[1];
                        lastName = parts[2];
                    }
                    else
                    {
                        firstName = parts[0];
                        // A single-letter or period-ended middle word counts as an initial; only
                        // its first character is kept and uppercased, so "Ann." becomes "A".
                        if (parts[1].EndsWith(".") | parts[1].Length == 1)
                        {
                            // First M. Last
                            middleInitial = parts[1].Substring(0, 1).ToUpper();
                            lastName = parts[2];
                        }
                        else if (parts[2].EndsWith(".") | parts[1].Length == 1)
                        {
                            // First Last Suffix.
                            firstName = parts[0];
                            lastName = parts[1];
                            suffix = parts[2];
                        }
                        else
                        {
                            // First Middle Last
                            firstName = parts[0];
                            middleInitial = parts[1];
                            lastName = parts[2];
                        }
                    }

                    break;
                case 4:
                    // "Title First M. Last" or "Title First Last Suffix" or "First M Last Suffix"
                    if (parts[0].EndsWith("."))
                    {
                        title = parts[0];
                        firstName = parts[1];
                        if (parts[2].EndsWith("."))
                        {
                            middleInitial = parts[2].Substring(0, 1).ToUpper();
                            lastName = parts[3];
                        }
                        else
                        {
                            lastName = parts[2];
                            suffix = parts[3];
                        }
                    }
                    else
                    {
                        // Without a title, four words are always read as first, middle, last,
                        // suffix, and the middle word is kept as typed.
                        firstName = parts[0];
                        middleInitial = parts[1];
                        lastName = parts[2];
                        suffix = parts[3];
                    }
                    break;
            }

            // Remove ending commas.
            if (title.EndsWith(","))
                title = title.Substring(0, title.Length - 1);
            // Each field loses at most one trailing comma, so "Smith,," keeps one comma.
            if (firstName.EndsWith(","))
                firstName = firstName.Substring(0, firstName.Length - 1);
            if (middleInitial.EndsWith(","))
                middleInitial = middleInitial.Substring(0, middleInitial.Length - 1);
            if (lastName.EndsWith(","))
                lastName = lastName.Substring(0, lastName.Length - 1);
            if (suffix.EndsWith(","))
                suffix = suffix.Substring(0, suffix.Length - 1);
        }

        /// <summary>
        /// Returns non-deleted contacts, in list order, where the text occurs in any text field,
        /// phone number, mailing address part, email address or URL. Matching is a case-insensitive
        /// substring test on lowercased copies, and the foundContact flag stops later stages once a
        /// contact matches, so each contact appears at most once. An empty search string matches
        /// every contact with at least one non-empty searched field.
        /// </summary>
        public List<ContactData> Find(string searchText)
        {
            List<ContactData> foundContacts = new List<ContactData>();

            try
            {
                // Lowered once here with the current culture; each field is lowered the same way
                // before Contains.
                string search = searchText.ToLower();

                foreach (ContactData contact in m_contactDataList.Contacts)
                {
                    // The inner try makes any exception raised while reading one contact skip only
                    // that contact; the search continues with the next one.
                    try
                    {
                        if (contact == null || contact.Deleted)
                        {
                            continue;
                        }

                        bool foundContact = false;

                        AddressData homeAddress = contact.GetMailingAddress(AddressType.Home);
                        AddressData workAddress = contact.GetMailingAddress(AddressType.Work);
                        AddressData otherAddress = contact.GetMailingAddress(AddressType.Other);

                        // The conditions short-circuit, so the first matching field ends the test;
                        // null or empty fields are skipped instead of throwing.
                        if ((!string.IsNullOrEmpty(contact.AnniversaryDate) && contact.AnniversaryDate.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.Birthdate) && contact.Birthdate.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.Company) && contact.Company.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.Department) && contact.Department.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.FileAs) && contact.FileAs.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.FirstName) && contact.FirstName.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.FullName) && contact.FullName.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.Group) && contact.Group.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.JobTitle) && contact.JobTitle.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.LastName) && contact.LastName.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.MiddleName) && contact.MiddleName.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.Nickname) && contact.Nickname.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.Notes) && contact.Notes.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.SpouseName) && contact.SpouseName.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.Suffix) && contact.Suffix.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.Title) && contact.Title.ToLower().Contains(search)) ||
                            (!string.IsNullOrEmpty(contact.UserName) && contact.UserName.ToLower().Contains(search)))
                        {
                            foundContact = true;
                            foundContacts.Add(contact);
                        }

                        // Each later stage runs only when no earlier stage matched, which keeps a
                        // contact from being added twice.
                        if (!foundContact)
                        {
                            List<PhoneNumberData> phones = contact.GetPhoneNumbers();
                            foreach (PhoneNumberData phone in phones)
                            {
                                // Phone numbers are compared as stored, without lowering or
                                // removing punctuation: "555-1234" matches the search "5-12", but
                                // a stored "5551234" does not match "555-1234".
                                if (!String.IsNullOrEmpty(phone.PhoneNumber) && phone.PhoneNumber.Contains(search))
                                {
                                    foundContact = true;
                                    foundContacts.Add(contact);
                                    break;
                                }
                            }
                        }


                        if (!foundContact)
                        {
                            // A contact matches if any one of its mailing addresses has the text
                            // in city, country, state, street or postal code.
                            List<AddressData> addresses = contact.GetMailingAddresses();
                            foreach (AddressData address in addresses)
                            {
                                if ((!String.IsNullOrEmpty(address.City) && address.City.ToLower().Contains(search)) ||
                                    (!String.IsNullOrEmpty(address.CountryRegion) && address.CountryRegion.ToLower().Contains(search)) ||
                                    (!String.IsNullOrEmpty(address.StateProvince) && address.StateProvince.ToLower().Contains(search)) ||
                                    (!String.IsNullOrEmpty(address.Street) && address.Street.ToLower().Contains(search)) ||
                                    (!String.IsNullOrEmpty(address.ZIPPostalCode) && address.ZIPPostalCode.ToLower().Contains(search)))
                                {
                                    foundContact = true;
                                    foundContacts.Add(contact);
                                    break;
                                }
                            }
                        }

                        if (!foundContact)
                        {
                            // Email addresses and then URLs are tried last, each stopping at the
                            // first hit.
                            List<String> emailAddresses = contact.GetEmailAddresses();
                            foreach (string emailAddress in emailAddresses)
                            {
                                if (!String.IsNullOrEmpty(emailAddress) &&
                                    emailAddress.ToLower().Contains(search))
                                {
                                    foundContact = true;
                                    foundContacts.Add(contact);
                                    break;
                                }
                            }
                        }

                        if (!foundContact)
                        {
                            List<String> urls = contact.GetUrls();
                            foreach (string url in urls)
                            {
                                if (!String.IsNullOrEmpty(url) &&
                                    url.ToLower().Contains(search))
                                {
                                    foundContact = true;
                                    foundContacts.Add(contact);
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                       
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-contact loop are recorded through ErrorHandler.StackError
                // and rethrown, the pattern most methods here follow; a null searchText ends up
                // here.
                ErrorHandler.StackError(ex);
                throw;
            }

            return foundContacts;
        }


        /// <summary>
        /// Returns baseName if no non-deleted contact has that exact FileAs, otherwise the first
        /// free "baseName (n)" with n counting from 2. Example: with "Smith" and "Smith (2)" taken,
        /// the result is "Smith (3)".
        /// </summary>
        public string CreateUniqueContactName(string baseName)
        {
            string name = baseName;
            bool valid = false;
            int num = 2;
            // Every candidate costs a full pass over the list, so k taken names mean k+1 scans.
            while (!valid)
            {
                bool match = false;
                foreach (ContactData  contactData in m_contactDataList.Contacts)
                {
                    if (contactData.Deleted)
                        continue;
                    // This comparison is case-sensitive, unlike GetContact(string), which
                    // AddContact uses; "smith" is returned unchanged when only "Smith" exists, and
                    // AddContact would then see it as an existing contact.
                    if (contactData.FileAs == name)
                    {
                        match = true;
                        break;
                    }
                }
                valid = !match;
                if (!valid)
                {
                    // Always built from baseName, so candidates go "X (2)", "X (3)" rather than
                    // nesting suffixes.
                    name = baseName + " (" + num.ToString() + ")";
                    num++;
                }
            }
            return name;
        }

        /// <summary>
        /// Exposes the live ContactDataList; changes made through it are neither saved, nor
        /// reported through events, nor reflected in the lookup caches.
        /// </summary>
        public ContactDataList List
        {
            get
            {
                return m_contactDataList;
            }
        }


        /// <summary>
        /// Formats one address as a single line or as several CRLF-separated lines, optionally with
        /// the country. A null address gives an empty string, but its Street, City, StateProvince,
        /// ZIPPostalCode and CountryRegion must be non-null, because their Length is read directly.
        /// </summary>
        public string AddressToString(AddressData address, bool singleLine, bool showCountry)
        {
            string s = "";
            try
            {
                if (address != null)
                {
                    // Single-line shape is "Street, City, State ZIP[, Country]". Example with
                    // Street "A", City "B", StateProvince "C", ZIP "D": "A, B, C D".
                    if (singleLine == true)
                    {
                        if (address.Street.Length > 0)
                            s = s + address.Street + ", ";
                        if (address.City.Length > 0)
                            s = s + address.City + ", ";
                        if (address.StateProvince.Length > 0)
                            s = s + address.StateProvince + " ";
                        if (address.ZIPPostalCode.Length > 0)
                            s = s + address.ZIPPostalCode;
                        if (showCountry == true)
                        {
                            if (address.CountryRegion.Length > 0)
                                s = s + ", " + address.CountryRegion;
                        }
                        // A string with only the country starts as ", C"; this strips the leading
                        // separator to give "C".
                        if (s.StartsWith(", "))
                            s = s.Substring(2);
                        // Without state, ZIP or country the string ends in ", ", for example "A,
                        // B, ", which becomes "A, B"; a trailing space after the state is left to
                        // Trim.
                        if (s.EndsWith(", "))
                            s = s.Substring(0, s.Length - 2);
                        s = s.Trim();
                    }
                    else
                    {
                        // Multi-line shape is street, then "City, State  ZIP" with two spaces
                        // before the ZIP, then the country. Example: "A\r\nB, C  D\r\nE"; a
                        // missing city leaves "C  D" on that line.
                        if (address.Street.Length > 0)
                            s = s + address.Street + "\r\n";
                        if (address.City.Length > 0)
                        {
                            s = s + address.City;
                            if (address.StateProvince.Length > 0)
                            {
                                s = s + ", " + address.StateProvince;
                                if (address.ZIPPostalCode.Length > 0)
                                    s = s + "  " + address.ZIPPostalCode + "\r\n";
                                else
                                    s = s + "\r\n";
                            }
                            else
                                s = s + "\r\n";
                        }
                        else if (address.StateProvince.Length > 0)
                        {
                            // Without a city, the state starts the line and the ZIP still follows
                            // after two spaces.
                            s = s + address.StateProvince;
                            if (address.ZIPPostalCode.Length > 0)
                                s = s + "  " + address.ZIPPostalCode + "\r\n";
                            else
                                s = s + "\r\n";
                        }
                        else if (address.ZIPPostalCode.Length > 0)
                            s = s + "  " + address.ZIPPostalCode + "\r\n";
                        // The country is appended after the last CRLF, so it lands on its own line
                        // when an earlier line was written.
                        if (showCountry == true)
                        {
                            if (address.CountryRegion.Length > 0)
                                s = s + address.CountryRegion;
                        }
                        // Trim removes the two leading spaces of a ZIP-only line at the start and
                        // any trailing CRLF when no country follows.
                        s = s.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            return s;
        }

        /// <summary>
        /// Resolves a contact first by email address, then by name, skipping deleted entries. Email
        /// matching ignores case and uses the cache; name matching is exact and case-sensitive and
        /// tries FileAs, then FullName, then the "Last, First" and "First Last" forms. Name matches
        /// are not cached. A null emailAddress or name throws; an empty name skips the name stage.
        /// </summary>
        public ContactData GetContact(string name, string emailAddress)
        {
            ContactData contact = null;

            try
            {
                // The cached contact is checked only for Deleted here, not for whether it still
                // owns this address.
                int count = m_contactDataList.Contacts.Count;

                // Try Cache by email address.
                if (m_contactEmailAddressDataMap.ContainsKey(emailAddress.ToLower()))
                {
                    contact = m_contactEmailAddressDataMap[emailAddress.ToLower()];
                    // A soft-deleted cache hit is evicted so the scan below can find a live
                    // contact with the same address.
                    if (contact.Deleted == true)
                    {
                        contact = null;
                        m_contactEmailAddressDataMap.Remove(emailAddress.ToLower());
                    }
                }


                // The scan returns the first contact in list order that owns the address, so
                // duplicates across contacts resolve to the earliest.
                if (contact == null)
                {
                    foreach (ContactData contactData in m_contactDataList.Contacts)
                    {
                        if (contactData.Deleted)
                            continue;

                        var emailAdressess = contactData.GetEmailAddresses();
                        foreach (string email in emailAdressess)
                        {
                            if (email.Equals(emailAddress, StringComparison.OrdinalIgnoreCase))
                            {
                                contact = contactData;
                                // Add cannot hit an existing key: a live cache hit skips this
                                // scan, and a deleted hit was removed above.
                                m_contactEmailAddressDataMap.Add(emailAddress.ToLower(), contact);
                                break;
                            }
                        }
                        if (contact != null)
                            break;
                    }
                }

                // By Name
                if (name.Length > 0)
                {
                    // Each name form gets its own full pass, so a FileAs match anywhere wins over
                    // a FullName match earlier in the list.
                    if (contact == null)
                    {
                        foreach (ContactData contactData in m_contactDataList.Contacts)
                        {
                            if (contactData.Deleted)
                                continue;
                            if (contactData.FileAs == name)
                            {
                                contact = contactData;
                                break;
                            }
                        }
                    }
                    if (contact == null)
                    {
                        foreach (ContactData contactData in m_contactDataList.Contacts)
                        {
                            if (contactData.Deleted)
                                continue;
                            if (contactData.FullName == name)
                            {
                                contact = contactData;
                                break;
                            }
                        }
                    }
                    if (contact == null)
                    {
                        foreach (ContactData contactData in m_contactDataList.Contacts)
                        {
                            if (contactData.Deleted)
                                continue;
                            // Both forms use the stored first and last names as they are: Last
                            // "Doe", First "Jane" matches "Doe, Jane" or "Jane Doe"; with an empty
                            // first name the forms become "Doe, " and " Doe".
                            string n = contactData.LastName+", "+contactData.FirstName;
                            string n2 = contactData.FirstName + " " + contactData.LastName;
                            if (n == name || n2 == name)
                            {
                                contact = contactData;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            return contact;
        }

        /// <summary>
        /// Looks a contact up by UID, falling back to an exact, case-sensitive FileAs match.
        /// Deleted contacts are not skipped in the cache or in either scan, so callers check
        /// Deleted themselves where it matters. A null id throws from the dictionary lookup and is
        /// rethrown.
        /// </summary>
        public ContactData GetContactFromId(string id)
        {
            ContactData contact = null;
            int count = 0;

            try
            {
                if (m_contactIdDataMap.ContainsKey(id))
                {
                    contact = m_contactIdDataMap[id];
                }
                // The cache is tried first, and a hit is returned without rescanning; only a miss
                // walks the list.
                if (contact == null)
                {
                    count = m_contactDataList.Contacts.Count;

                    foreach (ContactData contactData in m_contactDataList.Contacts)
                    {
                        // UID equality is ordinal and case-sensitive; the first entry with the UID
                        // wins.
                        if (contactData.UID == id)
                        {
                            contact = contactData;
                            if (m_contactIdDataMap.ContainsKey(id) == false)
                            {
                                m_contactIdDataMap.Add(id, contactData);
                            }
                            break;
                        }
                    }

                    if (contact == null)
                    {
                        foreach (ContactData contactData in m_contactDataList.Contacts)
                        {
                            if (contactData.FileAs == id)
                            {
                                contact = contactData;
                                // A FileAs hit is cached under the contact's UID, not under the id
                                // passed in, so the next lookup by that same FileAs scans again.
                                if (m_contactIdDataMap.ContainsKey(contactData.UID) == false)
                                {
                                    m_contactIdDataMap.Add(contactData.UID, contactData);
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            return contact;
        }
        
        /// <summary>
        /// Finds the first non-deleted contact owning the address, ignoring case. The cache key is
        /// the argument exactly as passed, untrimmed and in its original case, so "A@x" and "a@x"
        /// occupy separate entries; the scan itself compares a trimmed copy. A null argument throws
        /// from ContainsKey.
        /// </summary>
        public ContactData GetContactFromEmailAddress(string emailAddress)
        {
            ContactData contact = null;

            try
            {
                if (m_contactEmailAddressDataMap.ContainsKey(emailAddress))
                {
                    contact = m_contactEmailAddressDataMap[emailAddress];
                    if (contact.Deleted)
                    {
                        m_contactEmailAddressDataMap.Remove(emailAddress);
                        contact = null;
                    }
                }

                if (contact == null)
                {
                    var count = m_contactDataList.Contacts.Count;
                    // Trimming here lets " a@x " match a stored "a@x", though the cache entry
                    // below keeps the untrimmed key.
                    var emailToCheck = emailAddress.Trim().ToLower();
                    foreach (ContactData contactData in m_contactDataList.Contacts)
                    {
                        var contactEmailAddresses = contactData.GetEmailAddresses();
                        foreach (string e in contactEmailAddresses)
                        {
                            // Deleted is tested per address, so a soft-deleted contact never
                            // matches even if it is listed first.
                            if (e.Equals(emailToCheck, StringComparison.OrdinalIgnoreCase) && !contactData.Deleted)
                            {
                                contact = contactData;
                                if (m_contactEmailAddressDataMap.ContainsKey(emailAddress) == false)
                                {
                                    m_contactEmailAddressDataMap.Add(emailAddress, contactData);
                                }
                                break;
                            }
                        }
                        if (contact != null)
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            return contact;
        }


        /// <summary>
        /// Finds the first non-deleted contact with a phone number equal to the argument once both
        /// sides have spaces, dashes and parentheses removed. Example: "(555) 123-4567" and "555
        /// 1234567" both become "5551234567". Plus signs, dots and letters are kept, so
        /// "+15551234567" does not equal "5551234567".
        /// </summary>
        public ContactData GetContactFromPhoneNumber(string phoneNumber)
        {
            ContactData contact = null;

            // Normalisation runs before the try block, so a null argument throws without going
            // through ErrorHandler.StackError.
            var number = phoneNumber.Replace(" ", "").Replace("-", "").Replace("(", "").Replace(")", "").Trim();

            try
            {
                // The cache is keyed by the normalised number, so different spellings of one
                // number share a single entry.
                if (m_contactPhoneNumberDataMap.ContainsKey(number))
                {
                    contact = m_contactPhoneNumberDataMap[number];
                    if (contact.Deleted == true)
                    {
                        m_contactPhoneNumberDataMap.Remove(number);
                        contact = null;
                    }
                }


                if (contact == null)
                {
                    var count = m_contactDataList.Contacts.Count;

                    foreach (ContactData contactData in m_contactDataList.Contacts)
                    {
                        foreach (PhoneNumberData phone in contactData.GetPhoneNumbers())
                        {
                            // Each stored number is normalised afresh on every comparison; stored
                            // numbers are not rewritten.
                            if (phone.PhoneNumber.Replace(" ", "").Replace("-", "").Replace("(", "").Replace(")", "").Trim() ==
                                number && !contactData.Deleted)
                            {
                                contact = contactData;
                                if (m_contactPhoneNumberDataMap.ContainsKey(number) == false)
                                {
                                    m_contactPhoneNumberDataMap.Add(number, contactData);
                                }
                                break;
                            }
                        }
                        if (contact != null)
                            break;
                    }

                }

            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            return contact;
        }


        /// <summary>
        /// Returns the first non-deleted contact whose FileAs equals the argument under
        /// current-culture, case-insensitive comparison, or null. A null argument simply matches
        /// nothing, while a contact with a null FileAs throws. Results are not cached.
        /// </summary>
        public ContactData GetContact(string fileAs)
        {
            ContactData contact = null;

            try
            {
                int count = m_contactDataList.Contacts.Count;

                foreach (ContactData contactData in m_contactDataList.Contacts)
                {
                    if (contactData.FileAs.Equals(fileAs, StringComparison.CurrentCultureIgnoreCase) &&
                        !contactData.Deleted)
                    {
                        contact = contactData;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            return contact;
        }

        /// <summary>
        /// Returns the first distribution list whose ListId equals listId by ordinal comparison, or
        /// null; unlike most lookups here it has no error handler.
        /// </summary>
        public DistributionList GetDistributionList(string listId)
        {
            DistributionList distList = null;

            foreach (DistributionList dl in m_contactDataList.DistributionLists)
            {
                if (dl.ListId == listId)
                {
                    distList = dl;
                    break;
                }
            }

            return distList;
        }

        /// <summary>
        /// The setter saves to m_filename only when the value really changes, and it does so even
        /// while batch mode is on.
        /// </summary>
        public string DefaultGroup
        {
            get { return List.DefaultGroup; }
            set
            {
                if (List.DefaultGroup != value)
                {
                    List.DefaultGroup = value;
                    Save();
                }
            }
        }



        /// <summary>
        /// Returns the live group-name list. On the first read with no stored groups it collects
        /// the distinct groups of non-deleted contacts in list order, falling back to the localized
        /// default name, and saves. Later reads only append groups newly seen on contacts, without
        /// saving and without removing groups that no contact uses any more.
        /// </summary>
        public List<string> Groups
        {
            get
            {
                if (List.Groups.Count == 0)
                {
                    List<string> groups = new List<string>();
                    foreach (ContactData contactData in List.Contacts)
                    {
                        if (!String.IsNullOrEmpty(contactData.Group) && !contactData.Deleted && !groups.Contains(contactData.Group))
                        {
                            groups.Add(contactData.Group);
                        }
                    }
                    // With no grouped contacts, setting DefaultGroup saves once if the value
                    // changed, and the AddRange below saves again.
                    if (groups.Count == 0)
                    {
                        DefaultGroup = SR.GetString("DEFAULT");
                        groups.Add(DefaultGroup);
                    }
                    if ( groups.Count > 0)
                    {
                        List.Groups.AddRange(groups);
                        Save();
                    }
                }
                else
                {
                    // Groups added on this path stay in memory until some later Save writes the
                    // list.
                    foreach (ContactData contactData in List.Contacts)
                    {
                        if (!String.IsNullOrEmpty(contactData.Group) && !contactData.Deleted && !List.Groups.Contains(contactData.Group))
                        {
                            List.Groups.Add(contactData.Group);
                        }
                    }
                }
                return List.Groups;
            }
        }

        /// <summary>
        /// Returns non-deleted contacts whose Group matches case-insensitively via ToLower, in list
        /// order. A contact with a null Group, or a null argument, throws and the exception is
        /// rethrown.
        /// </summary>
        public List<ContactData> GetContactsInGroup(string group)
        {
            List<ContactData> contacts = new List<ContactData>();
            
            try
            {
                foreach (ContactData contactData in m_contactDataList.Contacts)
                {
                    if (contactData.Group.ToLower() == group.ToLower() && !contactData.Deleted)
                    {
                        contacts.Add(contactData);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }

            return contacts;
        }

        /// <summary>
        /// Adds the contact when no non-deleted contact has the same FileAs, ignoring case;
        /// otherwise the call becomes UpdateContactFromId with the contact's own UID. Only the add
        /// path sets TimeStampTicks. A soft-deleted contact with the same FileAs does not block the
        /// add, so a second entry is appended beside it.
        /// </summary>
        public void AddContact(ContactData contact)
        {
            try
            {
                if (GetContact(contact.FileAs) == null)
                {
                    contact.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                    m_contactDataList.Contacts.Add(contact);
                    if (m_batchProcessingInProgress == false)
                    {
                        Save(m_filename);
                        if (ContactAdded != null)
                        {
                            ContactAdded(this, new ContactAddedEventArgs(contact));
                        }
                    }
                }
                else
                {
                    // The duplicate was found by FileAs, but this update looks up by UID first; if
                    // that UID is unknown, UpdateContactFromId falls back to FileAs and copies the
                    // incoming UID onto the stored entry.
                    UpdateContactFromId(contact.UID, contact);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Appends without a duplicate check and without saving; the event fires even in batch
        /// mode.
        /// </summary>
        public void AddDistributionList(DistributionList list)
        {
            m_contactDataList.DistributionLists.Add(list);
            if (DistributionListAdded != null)
                DistributionListAdded(this, null);
        }

        /// <summary>
        /// Soft-deletes the non-deleted contact whose FileAs matches, ignoring case, and returns
        /// true when it was marked, including in batch mode. With prompt set, any answer other than
        /// Yes cancels, and yearly birthday and anniversary events linked to the contact are
        /// offered for deletion first. Outside batch mode it saves, then raises ContactModified
        /// followed by ContactRemoved.
        /// </summary>
        public bool DeleteContact(string fileAs, bool prompt)
        {
            bool deleted = false;

            try
            {
                ContactData contactData = GetContact(fileAs);
                if (contactData != null)
                {
                    bool okToDelete = true;
                    if (prompt)
                    {
                        if (FormMessageBox.Show(string.Format(SR.GetString("DO_YOU_WANT_TO_DELETE_CONTACT_X"),contactData.FileAs), 
                            SR.GetString("DELETE_CONTACT_QUESTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            okToDelete = true;
                        }
                        else
                        {
                            okToDelete = false;
                        }
                    }
                    if (okToDelete == true)
                    {
                        // Calendar cleanup happens only on the prompting path; the silent path
                        // never touches appointments.
                        if (prompt)
                        {
                            DateTime birthday = contactData.GetDate(DateType.Birthday);
                            // DateTime.MinValue means the contact has no birthday set.
                            if (birthday != DateTime.MinValue)
                            {
                                // Start and end are the same date, so only appointments of all
                                // owners that fall on that exact day are examined.
                                using (AppointmentsSubsetCollection appts = Utilities.MainForm.CalendarInfo.GetAppointmentsInRange(birthday, birthday, (Owner[])Utilities.MainForm.CalendarInfo.Owners.All))
                                using (AppointmentSubsetEnumerator asEnumerator = appts.GetEnumerator())
                                {
                                    while (asEnumerator.MoveNext())
                                    {
                                        Appointment appt = asEnumerator.Current;
                                        // An appointment qualifies only when its recurring root
                                        // has a yearly DateRecurrence and its Tag is
                                        // SerializableEventData. The direct cast throws for a
                                        // recurrence of another type, which reaches the outer
                                        // catch and stops the delete.
                                        if (appt.RecurringAppointmentRoot != null && appt.RecurringAppointmentRoot.Recurrence != null && ((DateRecurrence)appt.RecurringAppointmentRoot.Recurrence).PatternFrequency == RecurrencePatternFrequency.Yearly && appt.Tag is SerializableEventData)
                                        {
                                            // Only events whose item links list this contact's UID
                                            // are offered; events belonging to other contacts on
                                            // that date are left alone.
                                            EventData ed = Utilities.GetEventData(appt);
                                            if (ed.ItemLinks != null && ed.ItemLinks.ContactIds.Contains(contactData.UID))
                                            {
                                                if (FormMessageBox.Show(SR.GetString("A_BIRTHDAY_EVENT_WAS_FOUND_FOR_DELETED_CONTACT_DELETE_BIRTHDAY") + "\n\n" +
                                                    appt.Subject + " - " + birthday.ToLongDateString(), SR.GetString("DELETE_BIRTHDAY_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                {
                                                    Utilities.MainForm.DeleteAppointment(appt.RecurringAppointmentRoot);
                                                }
                                                // The loop stops after the first linked event
                                                // whether or not the user chose to delete it.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // The anniversary gets the same treatment as the birthday, with its
                            // own prompt text.
                            DateTime anniversary = contactData.GetDate(DateType.Anniversary);
                            if (anniversary != DateTime.MinValue)
                            {
                                AppointmentsSubsetCollection appts = Utilities.MainForm.CalendarInfo.GetAppointmentsInRange(anniversary, anniversary, (Owner[])Utilities.MainForm.CalendarInfo.Owners.All);
                                using (AppointmentSubsetEnumerator aEnumerator = appts.GetEnumerator())
                                {
                                    while (aEnumerator.MoveNext())
                                    {
                                        Appointment appt = aEnumerator.Current;
                                        if (appt.RecurringAppointmentRoot != null && appt.RecurringAppointmentRoot.Recurrence != null && ((DateRecurrence)appt.RecurringAppointmentRoot.Recurrence).PatternFrequency == RecurrencePatternFrequency.Yearly && appt.Tag is SerializableEventData)
                                        {
                                            EventData ed = Utilities.GetEventData(appt);
                                            if (ed.ItemLinks != null && ed.ItemLinks.ContactIds.Contains(contactData.UID))
                                            {
                                                if (FormMessageBox.Show(SR.GetString("AN_ANNIVERSARY_EVENT_WAS_FOUND_FOR_DELETED_CONTACT_DELETE_ANNIVERSARY") + "\n\n" +
                                                    appt.Subject + " - " + anniversary.ToLongDateString(), SR.GetString("DELETE_ANNIVERSARY_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                {
                                                    Utilities.MainForm.DeleteAppointment(appt.RecurringAppointmentRoot);
                                                }
                                                break;
                                            }
                                        }
                                    }
                               }
                            }
                        }
                        string uid = contactData.UID;
                        // The entry stays in the list and in any cache; GetContactFromId still
                        // returns it, now flagged Deleted.
                        contactData.Deleted = true;
                        contactData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                        deleted = true;
                        if (m_batchProcessingInProgress == false)
                        {
                            Save(m_filename);
                            if (ContactModified != null)
                            {
                                ContactModified(this, new ContactModifiedEventArgs(contactData));
                            }
                            if (ContactRemoved != null)
                            {
                                ContactRemoved(this, new ContactRemovedEventArgs(contactData));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            return deleted;
        }

        /// <summary>
        /// Silent delete by id: no prompt and no calendar cleanup. The id goes through
        /// GetContactFromId, so a case-sensitive FileAs also works. An already deleted or unknown
        /// contact returns false; outside batch mode it saves and raises ContactRemoved before
        /// ContactModified.
        /// </summary>
        public bool DeleteContact(string contactId)
        {
            bool deleted = false;

            try
            {
                ContactData contactData = GetContactFromId(contactId);
                if (contactData != null && !contactData.Deleted)
                {
                    string uid = contactData.UID;
                    contactData.Deleted = true;
                    contactData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                    deleted = true;
                    if (m_batchProcessingInProgress == false)
                    {
                        Save(m_filename);
                        if (ContactRemoved != null)
                        {
                            ContactRemoved(this, new ContactRemovedEventArgs(contactData));
                        }
                        if (ContactModified != null)
                        {
                            ContactModified(this, new ContactModifiedEventArgs(contactData));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            return deleted;
        }

        /// <summary>
        /// Removes the list if present, without saving, and raises DistributionListRemoved with
        /// null args whether or not the list was found.
        /// </summary>
        public bool DeleteDistributionList(DistributionList list)
        {
            bool deleted = false;

            try
            {
                if (m_contactDataList.DistributionLists.Contains(list))
                {
                    m_contactDataList.DistributionLists.Remove(list);
                }

                if (DistributionListRemoved != null)
                    DistributionListRemoved(this, null);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }

            return deleted;
        }

        /// <summary>
        /// Updates the contact matched by FileAs (case-insensitive, non-deleted) or else by the
        /// incoming UID, and appends contactData when neither matches. A FileAs match takes the
        /// incoming UID; a UID match takes the incoming FileAs. Events fire even in batch mode and
        /// carry the stored object after a copy.
        /// </summary>
        public void UpdateContact(string fileAs, ContactData contactData)
        {
            try
            {
                ContactData cData = GetContact(fileAs);
                bool adding = true;
                if (cData != null)
                {
                    adding = false;
                    // Example: stored {FileAs "Ann Lee", UID "u1"} and incoming {FileAs "ann lee",
                    // UID "u2"} match by FileAs, and the stored entry's UID becomes "u2" before
                    // the copy.
                    if (cData.UID != contactData.UID)
                    {
                        cData.UID = contactData.UID;
                    }
                }
                else
                {
                    // The UID fallback goes through GetContactFromId, which can return a
                    // soft-deleted entry, so a deleted contact can be the update target here.
                    cData = GetContactFromId(contactData.UID);
                    if (cData != null)
                    {
                        adding = false;
                        cData.FileAs = contactData.FileAs;
                    }
                }
                // An empty GoogleId on the incoming data is filled from the stored entry so the
                // Copy below does not wipe it; GoogleId must be non-null on both objects.
                if (cData != null && cData.GoogleId.Length > 0 && contactData.GoogleId.Length == 0)
                    contactData.GoogleId = cData.GoogleId;

                // The timestamp is set on the incoming object before any copy, so whatever Copy
                // carries over includes the new stamp.
                contactData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;

                if (adding == true)
                {
                    // New contacts are appended as the very object passed in, so later changes to
                    // it by the caller reach the list directly.
                    m_contactDataList.Contacts.Add(contactData);
                }
                else if (cData != contactData) // otherwise it's just been updated by reference
                {
                    // After the copy, contactData points at the stored instance, so the save below
                    // and the event both refer to the object in the list.
                    cData.Copy(contactData);
                    contactData = cData;
                }
                if (m_batchProcessingInProgress == false)
                {
                    Save(m_filename);
                }
                // Add versus modify was decided by the lookup above; the event choice follows that
                // decision, not whether any field really changed.
                if (adding == true)
                {
                    if (ContactAdded != null)
                        ContactAdded(this, new ContactAddedEventArgs(contactData));
                }
                else
                {
                    if (ContactModified != null)
                        ContactModified(this, new ContactModifiedEventArgs(contactData));
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Same flow as UpdateContact with the lookup order reversed: UID first (deleted entries
        /// included), then FileAs (non-deleted only), and no timestamp is set. A UID match takes
        /// the incoming FileAs; a FileAs match takes the incoming UID. Events fire even in batch
        /// mode.
        /// </summary>
        public void UpdateContactFromId(string contactId, ContactData contactData)
        {
            try
            {
                // A UID match may be a soft-deleted entry, because GetContactFromId does not skip
                // deleted contacts.
                ContactData cData = GetContactFromId(contactId);
                bool adding = true;
                if (cData != null)
                {
                    adding = false;
                    if (cData.FileAs != contactData.FileAs)
                    {
                        cData.FileAs = contactData.FileAs;
                    }
                }
                else
                {
                    cData = GetContact(contactData.FileAs);
                    if (cData != null)
                    {
                        adding = false;
                        // The stored entry takes the incoming UID, but the id cache keeps any
                        // entry under the old UID.
                        cData.UID = contactData.UID;
                    }
                }
                // As in UpdateContact, a stored GoogleId survives an incoming empty one.
                if (cData != null && cData.GoogleId.Length > 0 && contactData.GoogleId.Length == 0)
                    contactData.GoogleId = cData.GoogleId;

                if (adding == true)
                {
                    m_contactDataList.Contacts.Add(contactData);
                }
                else if (cData != contactData) // otherwise it's just been updated by reference
                {
                    cData.Copy(contactData);
                    contactData = cData;
                }
                if (cData != null && cData.Deleted != contactData.Deleted)
                {
                    cData.Deleted = contactData.Deleted;
                }
                // Only the save depends on batch mode; the events below are raised either way.
                if (m_batchProcessingInProgress == false)
                {
                    Save(m_filename);
                }
                if (adding == true)
                {
                    if (ContactAdded != null)
                        ContactAdded(this, new ContactAddedEventArgs(contactData));
                }
                else
                {
                    if (ContactModified != null)
                        ContactModified(this, new ContactModifiedEventArgs(contactData));
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Soft-deletes the stored contact whose FileAs matches the given one, ignoring case; the
        /// object passed in is only used for its FileAs and is not itself flagged.
        /// </summary>
        public void RemoveContact(ContactData contact)
        {
            try
            {
                string fileAs = contact.FileAs;
                ContactData contactInList = GetContact(fileAs);
                if (contactInList != null && contactInList.Deleted == false)
                {                    
                    // Already deleted or unknown contacts are left alone and nothing is raised.
                    contactInList.Deleted = true;
                    contactInList.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                    if (m_batchProcessingInProgress == false)
                    {
                        Save(m_filename);
                        if (ContactRemoved != null)
                        {
                            ContactRemoved(this, new ContactRemovedEventArgs(contactInList));
                        }
                        if (ContactModified != null)
                        {
                            ContactModified(this, new ContactModifiedEventArgs(contactInList));
                        }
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
        /// Builds a list of phone numbers to call. Explicit recipient numbers, when any exist, are
        /// used alone, non-empty and without exact duplicates. Otherwise the creator's number comes
        /// first, if wanted, followed by one number per resolved, non-deleted recipient contact.
        /// </summary>
        public List<string> ResolveRecipientPhoneNumbers(VoiceReminderSettings transmitSettings)
        {
            List<string> recipientPhoneNumbers = new List<string>();

            if (transmitSettings.RecipientPhoneNumbers.Count > 0)
            {
                foreach (string phoneNumber in transmitSettings.RecipientPhoneNumbers)
                {
                    if (phoneNumber.Length > 0 && recipientPhoneNumbers.Contains(phoneNumber) == false)
                        recipientPhoneNumbers.Add(phoneNumber);
                }
            }
            else 
            {
                // The creator's number is the first non-empty of SMS, home and business; the list
                // is still empty here, so no duplicate check is needed.
                if (transmitSettings.TransmitToCreator)
                {
                    if (ProgramSettings.SMSPhoneNumber.Length > 0)
                        recipientPhoneNumbers.Add(ProgramSettings.SMSPhoneNumber);
                    else if (ProgramSettings.HomePhoneNumber.Length > 0)
                        recipientPhoneNumbers.Add(ProgramSettings.HomePhoneNumber);
                    else if (ProgramSettings.BusinessPhoneNumber.Length > 0)
                        recipientPhoneNumbers.Add(ProgramSettings.BusinessPhoneNumber);
                }

                foreach (string recipientId in transmitSettings.RecipientIds)
                {
                    // Recipient ids are tried as UIDs (with GetContactFromId's case-sensitive
                    // FileAs fallback), then as a FileAs ignoring case.
                    ContactData contact = Utilities.MainForm.Contacts.GetContactFromId(recipientId);
                    if (contact == null)
                        contact = Utilities.MainForm.Contacts.GetContact(recipientId);

                    if (contact != null && !contact.Deleted)
                    {
                        string homePhoneNumber = contact.GetPhoneNumber(PhoneType.Home);
                        string workPhoneNumber = contact.GetPhoneNumber(PhoneType.Work);
                        string mobilePhoneNumber = contact.GetPhoneNumber(PhoneType.Mobile);
                        string phoneNumber = "";
                        // Mobile is preferred, then home, then work. Example: mobile "", home "H",
                        // work "W" gives "H".
                        if (mobilePhoneNumber.Length>0)
                            phoneNumber = mobilePhoneNumber;
                        else if (homePhoneNumber.Length > 0)
                            phoneNumber = homePhoneNumber;
                        else if (workPhoneNumber.Length > 0)
                            phoneNumber = workPhoneNumber;
                        // Two contacts sharing a number contribute it once, by exact string
                        // comparison.
                        if (phoneNumber.Length > 0 && recipientPhoneNumbers.Contains(phoneNumber) == false)
                            recipientPhoneNumbers.Add(phoneNumber);
                    }
                }
            }
            return recipientPhoneNumbers;
        }

        /// <summary>
        /// Builds email recipients for a reminder. Explicit addresses are copied as given, then the
        /// creator's address if valid and absent, then members of the listed distribution lists.
        /// Named contacts and contact groups are consulted only when no explicit addresses were
        /// given. Reads contacts through Utilities.MainForm.Contacts.
        /// </summary>
        public List<string> ResolveRecipientEmailAddresses(TransmitReminderSettings transmitSettings)
        {
            List<string> recipientEmailAddresses = new List<string>();
            // Explicit addresses are taken as given: they are not validated, and repeats among
            // them are kept.
            recipientEmailAddresses.AddRange(transmitSettings.RecipientEmailAddresses);
            if (transmitSettings.TransmitToCreator && ProgramSettings.EmailAddress.Length > 0 && Utilities.IsValidEmailAddress(ProgramSettings.EmailAddress) && recipientEmailAddresses.Contains(ProgramSettings.EmailAddress) == false)
                recipientEmailAddresses.Add(ProgramSettings.EmailAddress);

            // Unknown list ids are skipped. A list's own addresses, if it has any, replace its
            // contact ids entirely.
            foreach (string dlId in transmitSettings.DistributionLists)
            {
                DistributionList dList = Utilities.MainForm.Contacts.GetDistributionList(dlId);
                if (dList != null)
                {
                    if (dList.RecipientEmailAddresses.Count > 0)
                    {
                        foreach (string recip in dList.RecipientEmailAddresses)
                        {
                            if (recipientEmailAddresses.Contains(recip) == false)
                                recipientEmailAddresses.Add(recip);
                        }
                    }
                    else if (dList.RecipientIds.Count > 0)
                    {
                        // Member ids resolve through GetContactFromId only, which does not skip
                        // deleted contacts; each contact's primary EmailAddress must be non-empty,
                        // valid and not already present.
                        foreach (string recip in dList.RecipientIds)
                        {
                            ContactData contact = Utilities.MainForm.Contacts.GetContactFromId(recip);
                            if (contact != null && contact.EmailAddress.Length > 0 && Utilities.IsValidEmailAddress(contact.EmailAddress) && recipientEmailAddresses.Contains(contact.EmailAddress) == false)
                                recipientEmailAddresses.Add(contact.EmailAddress);
                        }
                    }
                }
            }

            // Names are tried as UIDs, then as a FileAs ignoring case; a match is added when its
            // address is valid, without a duplicate check.
            if (transmitSettings.RecipientEmailAddresses.Count == 0 && transmitSettings.RecipientNames.Count > 0)
            {
                foreach (string recipientName in transmitSettings.RecipientNames)
                {
                    ContactData contact = Utilities.MainForm.Contacts.GetContactFromId(recipientName);
                    if (contact == null)
                        contact = Utilities.MainForm.Contacts.GetContact(recipientName);
                    if (contact != null && Utilities.IsValidEmailAddress(contact.EmailAddress))
                        recipientEmailAddresses.Add(contact.EmailAddress);
                }
            }
            // Each group member's primary address is added when not already present, using
            // GetContactsInGroup, which skips deleted contacts.
            if (transmitSettings.RecipientEmailAddresses.Count == 0 && transmitSettings.ContactGroups.Count > 0)
            {
                foreach (string group in transmitSettings.ContactGroups)
                {
                    List<ContactData> contactDatas = Utilities.MainForm.Contacts.GetContactsInGroup(group);
                    foreach (ContactData contactData in contactDatas)
                    {
                        if (contactData != null)
                        {
                            string email = contactData.EmailAddress;
                            if (recipientEmailAddresses.Contains(email) == false)
                                recipientEmailAddresses.Add(email);
                        }
                    }
                }
            }
            return recipientEmailAddresses;
        }

        /// <summary>
        /// Collects addresses for required attendees in the same order as
        /// ResolveRecipientEmailAddresses: attendees, distribution lists, then names and groups
        /// when no attendees were given. Every source passes through IsValidEmailAddress before
        /// being added.
        /// </summary>
        public List<string> ResolveRequiredEmailAddresses(MeetingRequestData meetingRequest)
        {
            List<string> requiredEmailAddresses = new List<string>();
            // Attendee addresses are deduplicated by exact string and added only when valid.
            foreach (MeetingAttendee ma in meetingRequest.RequiredAttendees)
            {
                if (requiredEmailAddresses.Contains(ma.EmailAddress) == false && Utilities.IsValidEmailAddress(ma.EmailAddress))
                    requiredEmailAddresses.Add(ma.EmailAddress);
            }
            // As for reminders, a list's own addresses take precedence over its contact ids.
            foreach (string dlId in meetingRequest.RequiredDistributionLists)
            {
                DistributionList dList = Utilities.MainForm.Contacts.GetDistributionList(dlId);
                if (dList != null)
                {
                    if (dList.RecipientEmailAddresses.Count > 0)
                    {
                        foreach (string recip in dList.RecipientEmailAddresses)
                        {
                            if (requiredEmailAddresses.Contains(recip) == false && Utilities.IsValidEmailAddress(recip))
                                requiredEmailAddresses.Add(recip);
                        }
                    }
                    else if (dList.RecipientIds.Count > 0)
                    {
                        foreach (string recip in dList.RecipientIds)
                        {
                            ContactData contact = Utilities.MainForm.Contacts.GetContactFromId(recip);
                            if (contact != null && contact.EmailAddress.Length > 0 && Utilities.IsValidEmailAddress(contact.EmailAddress) && requiredEmailAddresses.Contains(contact.EmailAddress) == false)
                                requiredEmailAddresses.Add(contact.EmailAddress);
                        }
                    }
                }
            }
            // Names resolve only by FileAs through GetContact, not by UID, and are added without a
            // duplicate check.
            if (meetingRequest.RequiredAttendees.Count == 0 && meetingRequest.RequiredAttendeeNames.Count > 0)
            {
                foreach (string recipientName in meetingRequest.RequiredAttendeeNames)
                {
                    ContactData contact = Utilities.MainForm.Contacts.GetContact(recipientName);
                    if (contact != null && Utilities.IsValidEmailAddress(contact.EmailAddress))
                        requiredEmailAddresses.Add(contact.EmailAddress);
                }
            }
            // Groups count only when there are no required attendees.
            if (meetingRequest.RequiredAttendees.Count == 0 && meetingRequest.RequiredContactGroups.Count > 0)
            {
                foreach (string group in meetingRequest.RequiredContactGroups)
                {
                    List<ContactData> contactDatas = Utilities.MainForm.Contacts.GetContactsInGroup(group);
                    foreach (ContactData contactData in contactDatas)
                    {
                        if (contactData != null)
                        {
                            string email = contactData.EmailAddress;
                            if (requiredEmailAddresses.Contains(email) == false && Utilities.IsValidEmailAddress(email))
                                requiredEmailAddresses.Add(email);
                        }
                    }
                }
            }
            return requiredEmailAddresses;
        }
        /// <summary>
        /// Mirrors ResolveRequiredEmailAddresses for optional attendees, with one difference:
        /// addresses from a distribution list's own address list and from contact groups are added
        /// after a duplicate check but without IsValidEmailAddress.
        /// </summary>
        public List<string> ResolveOptionalEmailAddresses(MeetingRequestData meetingRequest)
        {
            List<string> optionalEmailAddresses = new List<string>();
            foreach (MeetingAttendee ma in meetingRequest.OptionalAttendees)
            {
                if (optionalEmailAddresses.Contains(ma.EmailAddress) == false && Utilities.IsValidEmailAddress(ma.EmailAddress))
                    optionalEmailAddresses.Add(ma.EmailAddress);
            }
            foreach (string dlId in meetingRequest.OptionalDistributionLists)
            {
                DistributionList dList = Utilities.MainForm.Contacts.GetDistributionList(dlId);
                if (dList != null)
                {
                    if (dList.RecipientEmailAddresses.Count > 0)
                    {
                        foreach (string recip in dList.RecipientEmailAddresses)
                        {
                            // Distribution-list addresses are deduplicated by exact string only.
                            if (optionalEmailAddresses.Contains(recip) == false)
                                optionalEmailAddresses.Add(recip);
                        }
                    }
                    else if (dList.RecipientIds.Count > 0)
                    {
                        foreach (string recip in dList.RecipientIds)
                        {
                            ContactData contact = Utilities.MainForm.Contacts.GetContactFromId(recip);
                            if (contact != null && contact.EmailAddress.Length > 0 && Utilities.IsValidEmailAddress(contact.EmailAddress) && optionalEmailAddresses.Contains(contact.EmailAddress) == false)
                                optionalEmailAddresses.Add(contact.EmailAddress);
                        }
                    }
                }
            }
            // Names resolve by FileAs through GetContact and are added without a duplicate check.
            if (meetingRequest.OptionalAttendees.Count == 0 && meetingRequest.OptionalAttendeeNames.Count > 0)
            {
                foreach (string recipientName in meetingRequest.OptionalAttendeeNames)
                {
                    ContactData contact = Utilities.MainForm.Contacts.GetContact(recipientName);
                    if (contact != null && Utilities.IsValidEmailAddress(contact.EmailAddress))
                        optionalEmailAddresses.Add(contact.EmailAddress);
                }
            }
            if (meetingRequest.OptionalAttendees.Count == 0 && meetingRequest.OptionalContactGroups.Count > 0)
            {
                foreach (string group in meetingRequest.OptionalContactGroups)
                {
                    List<ContactData> contactDatas = Utilities.MainForm.Contacts.GetContactsInGroup(group);
                    foreach (ContactData contactData in contactDatas)
                    {
                        if (contactData != null)
                        {
                            string email = contactData.EmailAddress;
                            if (optionalEmailAddresses.Contains(email) == false)
                                optionalEmailAddresses.Add(email);
                        }
                    }
                }
            }
            return optionalEmailAddresses;
        }

        /// <summary>
        /// Resolves recipient contacts from names, distribution-list ids and group names, in that
        /// order, and keeps each contact once using Contains. Errors are recorded and rethrown. Any
        /// of the three lists being null throws.
        /// </summary>
        public List<ContactData> GetRecipients(List<string> contactNames, List<string> distributionLists , List<string> contactGroups)
        {
            List<ContactData> recipients = new List<ContactData>();
            try
            {
                // Names go through GetContactFromId only: a UID or an exact, case-sensitive FileAs
                // matches, and soft-deleted contacts are not filtered out.
                foreach (string contactName in contactNames)
                {
                    ContactData contact = GetContactFromId(contactName);
                    if (contact != null)
                    {
                        if (recipients.Contains(contact) == false)
                            recipients.Add(contact);
                    }
                }
                // Unknown list ids are skipped; each member id is tried as an id, then as a FileAs
                // ignoring case.
                foreach (string dlId in distributionLists)
                {
                    DistributionList dList = GetDistributionList(dlId);
                    if (dList != null)
                    {
                        foreach (string recip in dList.RecipientIds)
                        {
                            ContactData contact = GetContactFromId(recip);
                            if (contact == null)
                                contact = GetContact(recip);
                            if (contact != null)
                            {
                                if (recipients.Contains(contact) == false)
                                    recipients.Add(contact);
                            }
                        }
                    }
                }
                // Group members come from GetContactsInGroup and so exclude deleted contacts.
                foreach (string group in contactGroups)
                {
                    List<ContactData> contactDatas = GetContactsInGroup(group);
                    foreach (ContactData contactData in contactDatas)
                    {
                        if (contactData != null)
                        {
                            if (recipients.Contains(contactData) == false)
                                recipients.Add(contactData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }

            return recipients;
        }

        /// <summary>
        /// Runs the same three steps as GetRecipients; because GetContactFromId falls back to
        /// FileAs, an entry in contactIds that is a FileAs also resolves.
        /// </summary>
        public List<ContactData> GetRecipientsFromId(List<string> contactIds, List<string> distributionLists, List<string> contactGroups)
        {
            List<ContactData> recipients = new List<ContactData>();
            try
            {
                foreach (string contactId in contactIds)
                {
                    ContactData contact = GetContactFromId(contactId);
                    if (contact != null)
                    {
                        if (recipients.Contains(contact) == false)
                            recipients.Add(contact);
                    }
                }
                foreach (string dlId in distributionLists)
                {
                    DistributionList dList = GetDistributionList(dlId);
                    if (dList != null)
                    {
                        foreach (string recip in dList.RecipientIds)
                        {
                            ContactData contact = GetContactFromId(recip);
                            if (contact == null)
                                contact = GetContact(recip);
                            if (contact != null)
                            {
                                if (recipients.Contains(contact) == false)
                                    recipients.Add(contact);
                            }
                        }
                    }
                }
                foreach (string group in contactGroups)
                {
                    List<ContactData> contactDatas = GetContactsInGroup(group);
                    foreach (ContactData contactData in contactDatas)
                    {
                        if (contactData != null)
                        {
                            if (recipients.Contains(contactData) == false)
                                recipients.Add(contactData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }

            return recipients;
        }

        /// <summary>
        /// Loads a contacts file, returning false without touching any state when the name is empty
        /// or the file does not exist. The protobuf format is tried first; on any failure the older
        /// Contacts format is read and converted. Exceptions from the older loader are recorded and
        /// rethrown after the contacts have already been cleared.
        /// </summary>
        public bool Load(string filename)
        {
            bool wasLoaded = false;

            try
            {
                if (filename.Length > 0 && File.Exists(filename))
                {
                    // The caches are dropped before reading, since their entries point at contact
                    // objects of the list being replaced.
                    m_contactIdDataMap.Clear();
                    m_contactEmailAddressDataMap.Clear();
                    m_contactPhoneNumberDataMap.Clear();
                    using (FileStream file = new FileStream(filename, FileMode.Open, FileAccess.Read))
                    {
                        try
                        {
                            // On success the whole list, including distribution lists and groups,
                            // is replaced by the deserialized object.
                            m_contactDataList = Serializer.Deserialize<ContactDataList>(file);
                            wasLoaded = true;
                            file.Close();
                        }
                        catch
                        {
                            // Fall back to the older contacts file format.
                            try
                            {
                                // The stream is closed before the older loader opens the same
                                // path; a failure to close is ignored.
                                file.Close();
                            }
                            catch
                            {
                            }
                            // Only Contacts is cleared on this path, so the distribution lists,
                            // groups and default group from the previous list stay.
                            m_contactDataList.Contacts.Clear();
                            Contacts legacyContacts = new Contacts();
                            legacyContacts.Load(filename);
                            foreach (Contact legacyContact in legacyContacts.GetContacts())
                            {
                                ContactData contactData = legacyContact.Convert();
                                // Converted contacts without a FileAs, or repeating one already
                                // added (ignoring case), are dropped, so the first of several
                                // same-named entries wins.
                                if (contactData.FileAs.Length > 0 && GetContact(contactData.FileAs) == null)
                                {
                                    m_contactDataList.Contacts.Add(contactData);
                                }
                            }
                            wasLoaded = true;
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                wasLoaded = false;
                ErrorHandler.StackError(ex);
                throw;
            }
            return wasLoaded;
        }

        /// <summary>
        /// Saves to the name set through FileName; returns false without writing when it is empty.
        /// </summary>
        public bool Save()
        {
            return Save(m_filename);
        }

        /// <summary>
        /// Writes the whole list in protobuf format and returns true; an empty filename returns
        /// false without touching disk. It ignores batch mode, so a batch ends by calling this.
        /// </summary>
        public bool Save(string filename)
        {
            bool wasSaved = false;

            try
            {
                if (filename.Length > 0)
                {
                    // FileMode.Create truncates an existing file before writing, so an exception
                    // during serialization can leave the file empty or partly written; that
                    // exception is rethrown.
                    using (FileStream file = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite))
                    {
                        Serializer.Serialize(file, m_contactDataList); 
                        file.Flush();
                        file.Close();
                        wasSaved = true;

                    }

                }
            }
            catch (Exception ex)
            {
                wasSaved = false;
                ErrorHandler.StackError(ex);
                throw;
            }

            return wasSaved;
        }

    }
}
