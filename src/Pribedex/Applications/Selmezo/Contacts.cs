/*
 * Keeps a user's contacts and stores them as XML. Contact holds six string fields, writes them as
 * the attributes of a single RecipientData element and reads them back, counts how many fields
 * differ from another contact, and maps itself to a ContactData. Contacts keeps Contact objects in
 * an ArrayList and exposes them as an array, so XmlSerializer can write and rebuild the list under
 * a Contacts root. AddContact and RemoveContact save to the file set through FileName after each
 * change, and Load replaces the list from a file.
 */
namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// An individual user contact.
	/// </summary>
	public class Contact
	{
		public Contact()
		{
		}

		/// <summary>
		/// Contact's name property.
		/// </summary>
		public string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		/// <summary>
		/// Contact's email address property.
		/// </summary>
		public string EmailAddress
		{
			get
			{
				return m_emailAddress;
			}
			set
			{
				// If Utilities.IsValidEmailAddress rejects the value, the assignment is dropped
				// and the previous address stays (initially empty). ReadData writes the field
				// directly and does not go through this check.
				if (Utilities.IsValidEmailAddress(value))
				{
					m_emailAddress = value;
				}
			}
		}

		/// <summary>
		/// Contact's mobile carrier property.
		/// </summary>
		public string MobileCarrier
		{
			get
			{
				return m_mobileCarrier;
			}
			set
			{
				m_mobileCarrier = value;
			}
		}

		/// <summary>
		/// Contact's mobile username property.
		/// </summary>
		public string MobileUsername
		{
			get
			{
				return m_mobileUsername;
			}
			set
			{
				m_mobileUsername = value;
			}
		}

		/// <summary>
		/// Contact's phone number property.
		/// </summary>
		public string MobilePhoneNumber
		{
			get
			{
				return m_mobilePhoneNumber;
			}
			set
			{
				m_mobilePhoneNumber = value;
			}
		}
		
		/// <summary>
		/// Contact's mobile send to property.
		/// </summary>
		public string MobileSendTo
		{
			get
			{
				return m_mobileSendTo;
			}
			set
			{
				m_mobileSendTo = value;
			}
		}

		/// <summary>
		/// Override ToString method to return the contact name.
		/// </summary>
		public override string ToString()
		{
			return m_name;
		}

		/// <summary>
		/// Reads all contact data from Xml data string.
		/// </summary>
		public void ReadData(string data)
		{
			// Any parse failure is swallowed. Fields read before the failure keep their new
			// values, and the rest keep their old ones.
			try
			{
				using (System.IO.StringReader sr = new System.IO.StringReader(data))
				{
					System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(sr);
					// With no resolver, external resources such as DTDs are not fetched.
					reader.XmlResolver = null;
					// Skips the declaration and whitespace to reach the first element. Only that
					// element's attributes are read, its name is not checked, and unknown
					// attributes are ignored.
					reader.MoveToContent();

					if (reader.HasAttributes)
					{
						while(reader.MoveToNextAttribute())
						{
							if (reader.Name == "RecipientName")
							{
								// Moves onto the attribute's text node so that Value returns the
								// attribute text.
								reader.ReadAttributeValue();
								m_name = reader.Value;
							}
							else if (reader.Name == "RecipientEmailAddress")
							{
								reader.ReadAttributeValue();
								m_emailAddress = reader.Value;
							}
							else if (reader.Name == "RecipientMobileCarrier")
							{
								reader.ReadAttributeValue();
								m_mobileCarrier = reader.Value;
							}
							else if (reader.Name == "RecipientMobilePhoneNumber")
							{
								reader.ReadAttributeValue();
								m_mobilePhoneNumber = reader.Value;
							}
							else if (reader.Name == "RecipientMobileUsername")
							{
								reader.ReadAttributeValue();
								m_mobileUsername = reader.Value;
							}
							else if (reader.Name == "RecipientMobileSendTo")
							{
								reader.ReadAttributeValue();
								m_mobileSendTo = reader.Value;
							}
						}
					}

					reader.Close();
					sr.Close();
				}
			}
			catch
			{}
		}

        /// <summary>
        /// Write and return all contact data as Xml data string.
        /// </summary>
		public string WriteData()
        {
            string sOut = "";
            using (System.IO.StringWriter sw = new System.IO.StringWriter())
            {
                // No WriteStartDocument call, so the result is a bare element with no XML
                // declaration. For example, a name of "Ann" with every other field empty gives
                // <RecipientData RecipientName="Ann" RecipientEmailAddress="" ... /> with the six
                // attributes in this order.
                System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(sw);
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.WriteStartElement("RecipientData");
                writer.WriteAttributeString("RecipientName", m_name);
                writer.WriteAttributeString("RecipientEmailAddress", m_emailAddress);
                writer.WriteAttributeString("RecipientMobileCarrier", m_mobileCarrier);
                writer.WriteAttributeString("RecipientMobilePhoneNumber", m_mobilePhoneNumber);
                writer.WriteAttributeString("RecipientMobileUsername", m_mobileUsername);
                writer.WriteAttributeString("RecipientMobileSendTo", m_mobileSendTo);
                writer.WriteEndElement();

                writer.Close();
                // Read only after Close, so everything the writer buffered has reached the
                // StringWriter.
                sOut = sw.ToString();
                sw.Close();
            }
            return sOut;
        }

		/// <summary>
		/// Returns how many of the six fields differ, from 0 to 6, using ordinal case-sensitive
		/// string comparison. For example, contacts that differ only in name and carrier give 2. A
		/// null compareTo throws, which is reported to ErrorHandler.StackError and rethrown.
		/// </summary>
		public int Compare(Contact compareTo)
		{
			int numChanges = 0;

			try
			{
				if (m_emailAddress != compareTo.m_emailAddress)
				{
					numChanges++;
				}

				if (m_mobileCarrier != compareTo.m_mobileCarrier)
				{
					numChanges++;
				}

				if (m_mobilePhoneNumber != compareTo.m_mobilePhoneNumber)
				{
					numChanges++;
				}

				if (m_mobileSendTo != compareTo.m_mobileSendTo)
				{
					numChanges++;
				}

				if (m_mobileUsername != compareTo.m_mobileUsername)
				{
					numChanges++;
				}

				if (m_name != compareTo.m_name)
				{
					numChanges++;
				}
			}
			catch (System.Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}

			return numChanges;
		}

		public Pribedex.Applications.Selmezo.Data.ContactData Convert()
		{
			// The name fills both FileAs and FullName. The mobile username has no counterpart here
			// and is not carried over.
			Pribedex.Applications.Selmezo.Data.ContactData cd = new Pribedex.Applications.Selmezo.Data.ContactData();

			cd.FileAs = m_name;
			cd.FullName = m_name;
			cd.EmailAddress = m_emailAddress;

			cd.MobileCarrier = m_mobileCarrier;
			cd.SetPhoneNumber(PhoneType.Mobile, m_mobilePhoneNumber);
			cd.MobileSendToAddress = m_mobileSendTo;

			return cd;
		}

		// Data members
		private string m_name = "";
		/// <summary>
		/// Fields start as empty strings, so WriteData and Compare see "" for anything never set.
		/// </summary>
		private string m_emailAddress = "";
		private string m_mobileCarrier = "";
		private string m_mobileUsername = "";
		private string m_mobilePhoneNumber = "";
		private string m_mobileSendTo = "";

		// Constants
		private const string KEY_DATA = "RecipientData";
		private const string KEY_NAME = "RecipientName";
		private const string KEY_EMAIL_ADDRESS = "RecipientEmailAddress";
		private const string KEY_MOBILE_CARRIER = "RecipientMobileCarrier";
		private const string KEY_MOBILE_USERNAME = "RecipientMobileUsername";
		private const string KEY_MOBILE_PHONE_NUMBER = "RecipientMobilePhoneNumber";
		private const string KEY_MOBILE_SEND_TO = "RecipientMobileSendTo";
	}

	// **************************************************************************
	// **************************************************************************

	/// <summary>
	/// Xml serializable list of user Contacts.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("Contacts")]
	public class Contacts
	{
		public Contacts()
		{
		}
		/// <summary>
		/// Filename property.
		/// </summary>
		public string FileName
		{
			// Write-only. The value is used by AddContact and RemoveContact when saving, and Load
			// does not set it.
			set
			{
				m_filename = value;
			}
		}

		/// <summary>
		/// Contact list property.
		/// </summary>
		public Contact [] ContactList
		{
			get 
			{
				// Returns a fresh array on each call, so reordering it leaves the list unchanged,
				// though the Contact objects are shared. XmlSerializer reads this getter when
				// saving and calls the setter when loading.
				Contact [] a_contacts = new Contact[m_contacts.Count];
				m_contacts.CopyTo(a_contacts);
				return a_contacts;
			}
			set 
			{
				// A null array is ignored. Any other array replaces the whole list.
				if (value != null) 
				{
					Contact[] contacts = (Contact[])value;
					m_contacts.Clear();
					foreach(Contact c in contacts)
					{
						m_contacts.Add(c);
					}
				}
			}
		}

		/// <summary>
		/// Retrieves all contacts in a list object.
		/// </summary>
		public System.Collections.ArrayList GetContacts()
		{
			// Hands out the live list, so adds or removes made through it are not saved
			// automatically.
			return m_contacts;
		}

		/// <summary>
		/// Retrieves a contact with a matching name.
		/// </summary>
		public Contact GetContact(string name)
		{
			Contact  con = null;

			int cnt = m_contacts.Count;
			// Linear search that stops at the first exact, case-sensitive name match. With
			// duplicate names the earliest one wins, and null is returned when nothing matches.
			for(int i=0; i<cnt && con == null; i++)
			{
				Contact c = (Contact)m_contacts[i];
				if (c.Name == name)
				{
					con = c;
				}
			}

			return con;
		}

		/// <summary>
		/// Adds a new contact to the list.
		/// </summary>
		public void AddContact(Contact contact)
		{
			// Contact does not override Equals, so Contains checks reference identity. Two
			// distinct objects with identical data are both added. The file is saved only when the
			// list actually changes.
			if (!m_contacts.Contains(contact))
			{
				m_contacts.Add(contact);
				Save(m_filename);
			}
		}

		/// <summary>
		/// Removes an existing contact from the list.
		/// </summary>
		public void RemoveContact(Contact contact)
		{
			if (m_contacts.Contains(contact))
			{
				m_contacts.Remove(contact);
				Save(m_filename);
			}
		}

		/// <summary>
		/// Loads serialized contact data from an Xml file.
		/// </summary>
		public bool Load(string filename)
		{
			bool ret = true;

			try
			{
				// An empty name or a missing file returns true and leaves the list untouched.
				if (filename.Length > 0)
				{
					// Check for existance
					if (System.IO.File.Exists(filename))
					{
						// Load the file into the object model
						System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Contacts));
						using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
						{
							if (fs != null)
							{
								// Read temporary data from serialized file
								try
								{
									// Deserializes into a separate instance first. The current
									// list is cleared only after that succeeds, so a malformed
									// file returns false with the old contacts intact.
									Contacts contacts = (Contacts)serializer.Deserialize(fs);
									m_contacts.Clear();
									foreach(Contact contact in contacts.ContactList)
									{
										m_contacts.Add(contact);
									}
								}
								catch
								{
									ret = false;
								}
								fs.Close();
							}
						}
					}
				}
			}
			catch
			{
				// Catches failures outside deserialization, such as the file being unreadable or
				// locked.
				ret = false;
			}

			return ret;
		}

		/// <summary>
		/// Serializes contact data to an Xml file.
		/// </summary>
		public bool Save(string filename)
		{
			bool ret = true;

			// An empty name writes nothing and still returns true. Unlike in Load, exceptions from
			// StreamWriter or Serialize propagate to the caller. StreamWriter overwrites any
			// existing file.
			if (filename.Length > 0)
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Contacts));
				using (System.IO.TextWriter writer = new System.IO.StreamWriter(filename))
				{
					serializer.Serialize(writer, this);
					writer.Flush();
					writer.Close();
				}
			}
			
			return ret;
		}

		// Data members
		private System.Collections.ArrayList m_contacts = new System.Collections.ArrayList();
		/// <summary>
		/// Stays empty until FileName is set, and while empty, saves after add or remove write
		/// nothing.
		/// </summary>
		private string m_filename = "";
	}
}
