/*
 * Keeps a contact's phone numbers, mailing addresses, email addresses, web links and dates in two
 * places in step: typed lists whose entries carry a string tag such as "Home" or "Work Fax", and
 * older single-value properties such as HomePhone or Website. Setters update the first list entry
 * whose tag matches the requested kind or append a new entry, then copy the value into the
 * matching older property where one exists. Getters read the list first and fall back to the older
 * property. Removers drop the first matching entry and blank the older property. Other helpers
 * turn tags into display text, format an address as lines, compare two addresses, and copy every
 * field of one contact onto another.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Pribedex.Applications.Selmezo.Data;


namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Provides extension methods for the <see cref="ContactData"/> class.
	/// </summary>
	public static class ContactDataExtensions
	{
		#region Phone Numbers
		/// <summary>
		/// Sets a phone number.
		/// </summary>
		public static void SetPhoneNumber(this ContactData contact, PhoneType type, string phoneNumber)
		{
			//search for it in the phone lists
			bool found = false;
			// The loop stops at the first entry whose tag matches, so if several entries share a
			// tag only the earliest one is updated and the rest keep their old numbers.
			foreach (PhoneNumberData phone in contact.PhoneNumbers)
			{
				// Each enum value maps to one fixed tag string, while PhoneType.Other matches any
				// tag outside the eight named ones, such as "Other", a custom label or a null tag.
				// The same condition appears in GetPhoneNumber and RemovePhoneNumber, so a new tag
				// has to be added to all three and to the switches below.
				if ((type == PhoneType.Mobile && phone.Type == "Mobile") ||
					(type == PhoneType.Home && phone.Type == "Home") ||
					(type == PhoneType.Work && phone.Type == "Work") ||
					(type == PhoneType.Main && phone.Type == "Main") ||
					(type == PhoneType.WorkFax && phone.Type == "Work Fax") ||
					(type == PhoneType.HomeFax && phone.Type == "Home Fax") ||
					(type == PhoneType.GoogleVoice && phone.Type == "Google Voice") ||
					(type == PhoneType.Pager && phone.Type == "Pager") ||
					(type == PhoneType.Other && phone.Type != "Mobile" && phone.Type != "Home" && phone.Type != "Work" && phone.Type != "Main" && phone.Type != "Work Fax" && phone.Type != "Home Fax" && phone.Type != "Google Voice" && phone.Type != "Pager"))
				{
					//update it
					phone.PhoneNumber = phoneNumber;
					found = true;
					break;
				}
			}

			//otherwise add it
			if (!found)
			{
				// A new entry is appended only when nothing matched. For Other this means no entry
				// had an unnamed tag, and the new entry is tagged "Other".
				PhoneNumberData phone = new PhoneNumberData();
				phone.PhoneNumber = phoneNumber;
				switch (type)
				{
					case PhoneType.Mobile:
						phone.Type = "Mobile";
						break;
					case PhoneType.Home:
						phone.Type = "Home";
						break;
					case PhoneType.Work:
						phone.Type = "Work";
						break;
					case PhoneType.Main:
						phone.Type = "Main";
						break;
					case PhoneType.WorkFax:
						phone.Type = "Work Fax";
						break;
					case PhoneType.HomeFax:
						phone.Type = "Home Fax";
						break;
					case PhoneType.GoogleVoice:
						phone.Type = "Google Voice";
						break;
					case PhoneType.Pager:
						phone.Type = "Pager";
						break;
					case PhoneType.Other:
						phone.Type = "Other";
						break;
				}
				contact.PhoneNumbers.Add(phone);
			}

			//now ensure that the normal properties are correctly set
			switch (type)
			{
				// Only five kinds have an older single-value property. Main, HomeFax, GoogleVoice
				// and Other live only in the list. Mirroring the value here keeps GetPhoneNumber's
				// fallback consistent with the list.
				case PhoneType.Home:
					contact.HomePhone = phoneNumber;
					break;
				case PhoneType.Mobile:
					contact.MobilePhoneNumber = phoneNumber;
					break;
				case PhoneType.Pager:
					contact.Pager = phoneNumber;
					break;
				case PhoneType.Work:
					contact.BusinessPhone = phoneNumber;
					break;
				case PhoneType.WorkFax:
					contact.BusinessFax = phoneNumber;
					break;
			}
		}

		/// <summary>
		/// Gets a phone number.
		/// </summary>
		public static string GetPhoneNumber(this ContactData contact, PhoneType type)
		{
			// The result starts as "" so that both a miss and a matched entry with an empty number
			// send the lookup to the older properties below.
			string result = "";
			foreach (PhoneNumberData phone in contact.PhoneNumbers)
			{
				if ((type == PhoneType.Mobile && phone.Type == "Mobile") ||
					(type == PhoneType.Home && phone.Type == "Home") ||
					(type == PhoneType.Work && phone.Type == "Work") ||
					(type == PhoneType.Main && phone.Type == "Main") ||
					(type == PhoneType.WorkFax && phone.Type == "Work Fax") ||
					(type == PhoneType.HomeFax && phone.Type == "Home Fax") ||
					(type == PhoneType.GoogleVoice && phone.Type == "Google Voice") ||
					(type == PhoneType.Pager && phone.Type == "Pager") ||
					(type == PhoneType.Other && phone.Type != "Mobile" && phone.Type != "Home" && phone.Type != "Work" && phone.Type != "Main" && phone.Type != "Work Fax" && phone.Type != "Home Fax" && phone.Type != "Google Voice" && phone.Type != "Pager"))
				{
					result = phone.PhoneNumber;
					break;
				}
			}

			//if no results
			//return old values
			if (result.Length == 0)
			{
				// The fallback covers only the five kinds that have an older property. For
				// example, with no "Work" entry and BusinessPhone "555-0100", the result is
				// "555-0100". Main, HomeFax, GoogleVoice and Other with no entry return "".
				switch (type)
				{
					case PhoneType.Home:
						result = contact.HomePhone;
						break;
					case PhoneType.Mobile:
						result = contact.MobilePhoneNumber;
						break;
					case PhoneType.Pager:
						result = contact.Pager;
						break;
					case PhoneType.Work:
						result = contact.BusinessPhone;
						break;
					case PhoneType.WorkFax:
						result = contact.BusinessFax;
						break;
				}
			}

			return result;
		}

		/// <summary>
		/// Returns all phone numbers defined for this contact.
		/// </summary>
		public static List<PhoneNumberData> GetPhoneNumbers(this ContactData contact)
		{
			// The result is a new list, so adding to it or removing from it leaves
			// contact.PhoneNumbers unchanged, although the items are the same PhoneNumberData
			// objects.
			List<PhoneNumberData> phones = new List<PhoneNumberData>();
			phones.AddRange(contact.PhoneNumbers);

			//if no results
			//return old values
			if (phones.Count == 0)
			{
				// The older properties are consulted only when the list is empty. Once any list
				// entry exists they are ignored here, even if they hold numbers. Built entries
				// come in the order Mobile, Home, Work, Work Fax, Pager.
				if (contact.MobilePhoneNumber.Length > 0)
				{
					bool found = false;
					// Each check skips a number already added under an earlier kind. For example,
					// MobilePhoneNumber and HomePhone both "555-0100" yield a single "Mobile"
					// entry. For this first check the list is still empty, so the loop cannot
					// match.
					foreach (PhoneNumberData phone in phones)
					{
						if (phone.PhoneNumber == contact.MobilePhoneNumber)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						PhoneNumberData phone = new PhoneNumberData();
						phone.PhoneNumber = contact.MobilePhoneNumber;
						phone.Type = "Mobile";
						phones.Add(phone);
					}
				}
				if (contact.HomePhone.Length > 0)
				{
					bool found = false;
					foreach (PhoneNumberData phone in phones)
					{
						if (phone.PhoneNumber == contact.HomePhone)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						PhoneNumberData phone = new PhoneNumberData();
						phone.PhoneNumber = contact.HomePhone;
						phone.Type = "Home";
						phones.Add(phone);
					}
				}
				if (contact.BusinessPhone.Length > 0)
				{
					bool found = false;
					foreach (PhoneNumberData phone in phones)
					{
						if (phone.PhoneNumber == contact.BusinessPhone)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						PhoneNumberData phone = new PhoneNumberData();
						phone.PhoneNumber = contact.BusinessPhone;
						phone.Type = "Work";
						phones.Add(phone);
					}
				}
				if (contact.BusinessFax.Length > 0)
				{
					bool found = false;
					foreach (PhoneNumberData phone in phones)
					{
						if (phone.PhoneNumber == contact.BusinessFax)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						PhoneNumberData phone = new PhoneNumberData();
						phone.PhoneNumber = contact.BusinessFax;
						phone.Type = "Work Fax";
						phones.Add(phone);
					}
				}
				if (contact.Pager.Length > 0)
				{
					bool found = false;
					foreach (PhoneNumberData phone in phones)
					{
						if (phone.PhoneNumber == contact.Pager)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						PhoneNumberData phone = new PhoneNumberData();
						phone.PhoneNumber = contact.Pager;
						phone.Type = "Pager";
						phones.Add(phone);
					}
				}
			}

			return phones;
		}

		/// <summary>
		/// Removes a phone number.
		/// </summary>
		public static void RemovePhoneNumber(this ContactData contact, PhoneType type)
		{
			//remove from extended phone number list
			foreach (PhoneNumberData phone in contact.PhoneNumbers)
			{
				// Only the first matching entry is removed. The loop must stop right after Remove,
				// because the enumeration cannot continue over a list that has just changed.
				if ((type == PhoneType.Mobile && phone.Type == "Mobile") ||
					(type == PhoneType.Home && phone.Type == "Home") ||
					(type == PhoneType.Work && phone.Type == "Work") ||
					(type == PhoneType.Main && phone.Type == "Main") ||
					(type == PhoneType.WorkFax && phone.Type == "Work Fax") ||
					(type == PhoneType.HomeFax && phone.Type == "Home Fax") ||
					(type == PhoneType.GoogleVoice && phone.Type == "Google Voice") ||
					(type == PhoneType.Pager && phone.Type == "Pager") ||
					(type == PhoneType.Other && phone.Type != "Mobile" && phone.Type != "Home" && phone.Type != "Work" && phone.Type != "Main" && phone.Type != "Work Fax" && phone.Type != "Home Fax" && phone.Type != "Google Voice" && phone.Type != "Pager"))
				{
					contact.PhoneNumbers.Remove(phone);
					break;
				}
			}

			//now remove it from legacy values
			switch (type)
			{
				// The older property is blanked even when no list entry matched, so a number
				// stored only there is removed as well.
				case PhoneType.Home:
					contact.HomePhone = "";
					break;
				case PhoneType.Mobile:
					contact.MobilePhoneNumber = "";
					break;
				case PhoneType.Pager:
					contact.Pager = "";
					break;
				case PhoneType.Work:
					contact.BusinessPhone = "";
					break;
				case PhoneType.WorkFax:
					contact.BusinessFax = "";
					break;
			}
		}

		/// <summary>
		/// Gets the phone number type value translated into the current language.
		/// </summary>
		public static string GetTranslatedPhoneType(this PhoneNumberData data)
		{
			// The result starts from the stored tag, so any tag not listed below, such as a custom
			// label, is returned unchanged.
			string result = data.Type;
			switch (data.Type)
			{
				case "Mobile":
					result = SR.GetString("MOBILE");
					break;
				case "Home":
					result = SR.GetString("HOME");
					break;
				case "Work":
					result = SR.GetString("WORK");
					break;
				case "Main":
					result = SR.GetString("MAIN");
					break;
				case "Work Fax":
					result = SR.GetString("WORK_FAX");
					break;
				case "Home Fax":
					result = SR.GetString("HOME_FAX");
					break;
				case "Google Voice":
					result = SR.GetString("GOOGLE_VOICE");
					break;
				case "Pager":
					result = SR.GetString("PAGER");
					break;
				case "Other":
					result = SR.GetString("OTHER");
					break;
			}
			return result;
		}

		/// <summary>
		/// Returns true if the phone is a voice phone type (i.e., not Fax or Pager).
		/// </summary>
		public static bool IsVoicePhoneType(this PhoneNumberData phoneNumber)
		{
			// Every tag except the two fax tags and "Pager" counts as voice, including "Main",
			// "Other", custom and null tags.
			return phoneNumber.Type != "Work Fax" && phoneNumber.Type != "Home Fax" && phoneNumber.Type != "Pager";
		}

		#endregion

		#region Mailing Address
		/// <summary>
		/// Sets a mailing address.
		/// </summary>
		public static void SetMailingAddress(this ContactData contact, AddressType type, AddressData address)
		{
			//search for it in the mailing address list
			bool found = false;
			// As with phones, only the first entry with a matching tag is touched. Other matches
			// any tag except "Home" and "Work".
			foreach (AddressData data in contact.MailingAddresses)
			{
				if ((type == AddressType.Home && data.Type == "Home") ||
					(type == AddressType.Work && data.Type == "Work") ||
					(type == AddressType.Other && data.Type != "Home" && data.Type != "Work"))
				{
					// An update copies the five address fields into the existing entry, but that
					// entry keeps its own Type and stays the same object.
					data.City = address.City;
					data.CountryRegion = address.CountryRegion;
					data.StateProvince = address.StateProvince;
					data.Street = address.Street;
					data.ZIPPostalCode = address.ZIPPostalCode;
					found = true;
					break;
				}
			}

			//otherwise add it
			if (!found)
			{
				// When appending, the caller's object itself goes into the list, and its Type is
				// overwritten for Home and Work. For Other its Type is left as the caller set it.
				switch (type)
				{
					case AddressType.Home:
						address.Type = "Home";
						break;
					case AddressType.Work:
						address.Type = "Work";
						break;
				}
				contact.MailingAddresses.Add(address);
			}

			//also ensure that the normal properties are correctly set
			switch (type)
			{
				// The older property is set to the caller's object. After an update this is a
				// different object from the list entry that received the copied fields; after an
				// append both refer to the same object.
				case AddressType.Home:
					contact.HomeAddress = address;
					break;
				case AddressType.Work:
					contact.BusinessAddress = address;
					break;
			}
		}

		/// <summary>
		/// Gets a mailing address.
		/// </summary>
		public static AddressData GetMailingAddress(this ContactData contact, AddressType type)
		{
			// null marks "not found". It is also the final result for Other when no entry matches,
			// since Other has no older property.
			AddressData result = null;
			foreach (AddressData data in contact.MailingAddresses)
			{
				if ((type == AddressType.Home && data.Type == "Home") ||
					(type == AddressType.Work && data.Type == "Work") ||
					(type == AddressType.Other && data.Type != "Home" && data.Type != "Work"))
				{
					// The list entry itself is returned, so changes made through it alter the
					// contact.
					result = data;
					break;
				}
			}

			//if no results
			//return old values
			if (result == null)
			{
				switch (type)
				{
					case AddressType.Home:
						result = contact.HomeAddress;
						break;
					case AddressType.Work:
						result = contact.BusinessAddress;
						break;
				}
			}

			return result;
		}

		/// <summary>
		/// Returns all mailing address defined for this contact.
		/// </summary>
		public static List<AddressData> GetMailingAddresses(this ContactData contact)
		{
			List<AddressData> addresses = new List<AddressData>();
			bool foundHome = false;
			bool foundWork = false;

			// Every list entry is returned in list order whatever its tag; the flags only record
			// whether a Home or Work entry exists.
			foreach (AddressData address in contact.MailingAddresses)
			{
				if (address.Type == "Home")
				{
					foundHome = true;
					addresses.Add(address);
				}
				else if (address.Type == "Work")
				{
					foundWork = true;
					addresses.Add(address);
				}
				else
				{
					addresses.Add(address);
				}
			}

			//if no results
			//return old values
			if (!foundHome && contact.HomeAddress != null)
			{
				// An older address is added only when no list entry carries its tag and at least
				// one of Street, City or StateProvince is non-empty. An address holding only a ZIP
				// code or country is left out. For example, with no "Home" entry and HomeAddress
				// City "Springfield", HomeAddress is appended after the list entries.
				if (contact.HomeAddress.Street.Length > 0 || contact.HomeAddress.City.Length > 0 || contact.HomeAddress.StateProvince.Length > 0)
				{
					addresses.Add(contact.HomeAddress);
				}
			}
			if (!foundWork && contact.BusinessAddress != null)
			{
				if (contact.BusinessAddress.Street.Length > 0 || contact.BusinessAddress.City.Length > 0 || contact.BusinessAddress.StateProvince.Length > 0)
				{
					addresses.Add(contact.BusinessAddress);
				}
			}

			return addresses;
		}

		/// <summary>
		/// Removes a mailing address.
		/// </summary>
		public static void RemoveMailingAddress(this ContactData contact, AddressType type)
		{
			//remove from extended mailing address list
			foreach (AddressData data in contact.MailingAddresses)
			{
				if ((type == AddressType.Home && data.Type == "Home") ||
					(type == AddressType.Work && data.Type == "Work") ||
					(type == AddressType.Other && data.Type != "Home" && data.Type != "Work"))
				{
					// Only the first match is removed, and the loop stops at once because the list
					// has just changed under the enumeration.
					contact.MailingAddresses.Remove(data);
					break;
				}
			}

			//now remove it from legacy values
			switch (type)
			{
				case AddressType.Home:
					// Older address properties are cleared to null, unlike the string properties
					// elsewhere, which are set to "".
					contact.HomeAddress = null;
					break;
				case AddressType.Work:
					contact.BusinessAddress = null;
					break;
			}
		}

		/// <summary>
		/// Gets the mailing address type value translated into the current language.
		/// </summary>
		public static string GetTranslatedMailingAddressType(this AddressData data)
		{
			// Tags other than the three listed are returned as stored.
			string result = data.Type;
			switch (data.Type)
			{
				case "Home":
					result = SR.GetString("HOME");
					break;
				case "Work":
					result = SR.GetString("WORK");
					break;
				case "Other":
					result = SR.GetString("OTHER");
					break;
			}
			return result;
		}

		/// <summary>
		/// Gets the formatted mailing address for this <see cref="AddressData"/>.  
		/// This method produces a standard format address.
		/// </summary>
		public static string GetFormattedMailingAddress(this AddressData data)
		{
			// The address is built as up to three lines (street; city, state and ZIP; country),
			// each followed by "\r\n". For example, "1 Main St", "Springfield", "IL", "62701" and
			// "USA" give "1 Main St\r\nSpringfield, IL  62701\r\nUSA".
			string result = "";
			if (data.Street.Length > 0)
			{
				result += data.Street + "\r\n";
			}
			if (data.City.Length > 0)
			{
				result += data.City;
				if (data.StateProvince.Length > 0)
				{
					result += ", " + data.StateProvince;
					if (data.ZIPPostalCode.Length > 0)
					{
						// Two spaces separate the state from the ZIP code.
						result += "  " + data.ZIPPostalCode + "\r\n";
					}
					else
					{
						result += "\r\n";
					}
				}
				else if (data.ZIPPostalCode.Length > 0)
				{
					// Without a state, the ZIP follows the city after two spaces, as in
					// "Springfield  62701".
					result += "  " + data.ZIPPostalCode + "\r\n";
				}
				else
				{
					result += "\r\n";
				}
			}
			else if (data.StateProvince.Length > 0)
			{
				result += data.StateProvince;
				if (data.ZIPPostalCode.Length > 0)
				{
					result += "  " + data.ZIPPostalCode + "\r\n";
				}
				else
				{
					result += "\r\n";
				}
			}
			else if (data.ZIPPostalCode.Length > 0)
			{
				// With only a ZIP code the line starts with two spaces, which the final Trim
				// removes, so the result is "62701".
				result += "  " + data.ZIPPostalCode + "\r\n";
			}
			if (data.CountryRegion.Length > 0)
			{
				result += data.CountryRegion;
			}

			// Trim also drops the trailing "\r\n" when there is no country, and it yields "" when
			// every field is empty.
			return result.Trim();
		}

		/// <summary>
		/// Returns true if the given address object has the same value for every property.
		/// </summary>
		public static bool IsEqual(this AddressData data, AddressData compareTo)
		{
			// Type is part of the comparison, so the same address stored as "Home" and as "Work"
			// is not equal. A null compareTo gives false. The string comparisons are exact and
			// case-sensitive.
			return compareTo != null &&
				data.Street == compareTo.Street &&
				data.City == compareTo.City &&
				data.StateProvince == compareTo.StateProvince &&
				data.ZIPPostalCode == compareTo.ZIPPostalCode &&
				data.CountryRegion == compareTo.CountryRegion &&
				data.Type == compareTo.Type;
		}
		#endregion

		#region Email Addreses
		/// <summary>
		/// Adds an email address.
		/// </summary>
		public static void AddEmailAddress(this ContactData contact, EmailType type, string emailAddress)
		{
			// The duplicate check runs against GetEmailAddresses, which covers both the list and
			// the older EmailAddress property.
			bool found = false;
			foreach(string email in contact.GetEmailAddresses())
			{
				if(email.Equals(emailAddress, StringComparison.CurrentCultureIgnoreCase))
				{
					found = true;
					break;
				}
			}
			if(!found)
			{
				//add extended email
				EmailAddressData dataEmail = new EmailAddressData();
				dataEmail.EmailAddress = emailAddress;
				switch (type)
				{
					case EmailType.Home:
						dataEmail.Type = "Home";
						break;
					case EmailType.Work:
						dataEmail.Type = "Work";
						break;
					case EmailType.Other:
						dataEmail.Type = "Other";
						break;
				}
				// Unlike SetEmailAddress, this never replaces an existing entry of the same type
				// and never touches the older EmailAddress, so several entries may share one tag.
				contact.EmailAddresses.Add(dataEmail);
			}		
		}

		/// <summary>
		/// Sets an email address.
		/// </summary>
		public static void SetEmailAddress(this ContactData contact, EmailType type, string emailAddress)
		{
			//search for it in the list
			bool found = false;
			foreach (EmailAddressData email in contact.EmailAddresses)
			{
				// Other matches any tag except "Home" and "Work", and only the first match is
				// updated.
				if ((type == EmailType.Home && email.Type == "Home") ||
					(type == EmailType.Work && email.Type == "Work") ||
					(type == EmailType.Other && email.Type != "Home" && email.Type != "Work"))
				{
					found = true;
					email.EmailAddress = emailAddress;
					break;
				}
			}

			//otherwise add it
			if (!found)
			{
				//add extended email
				EmailAddressData dataEmail = new EmailAddressData();
				dataEmail.EmailAddress = emailAddress;
				switch (type)
				{
					case EmailType.Home:
						dataEmail.Type = "Home";
						break;
					case EmailType.Work:
						dataEmail.Type = "Work";
						break;
					case EmailType.Other:
						dataEmail.Type = "Other";
						break;
				}
				contact.EmailAddresses.Add(dataEmail);
			}

			//also ensure that the normal properties are correctly set
			if (type == EmailType.Other)
			{
				// Only Other is mirrored into the older single EmailAddress property; Home and
				// Work exist only in the list.
				contact.EmailAddress = emailAddress;
			}
		}

		/// <summary>
		/// Gets an email address.
		/// </summary>
		public static string GetEmailAddress(this ContactData contact, EmailType type)
		{
			// An empty result, from a miss or from a matched empty address, triggers the fallback
			// below.
			string result = "";
			foreach (EmailAddressData email in contact.EmailAddresses)
			{
				if ((type == EmailType.Home && email.Type == "Home") ||
					(type == EmailType.Work && email.Type == "Work") ||
					(type == EmailType.Other && email.Type != "Home" && email.Type != "Work"))
				{
					//fill the value
					result = email.EmailAddress;
					break;
				}
			}

			//if no results
			//return old values
			if (result.Length == 0)
			{
				//return old value
				if (type == EmailType.Other)
				{
					// Only Other falls back to the older EmailAddress. Home and Work return ""
					// when no entry matches.
					result = contact.EmailAddress;
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the complete list of email addresses for this contact.
		/// </summary>
		public static List<string> GetEmailAddresses(this ContactData contact)
		{
			List<string> emailAddresses = new List<string>();
			foreach (EmailAddressData email in contact.EmailAddresses)
			{
				// Empty addresses are skipped and repeats dropped. Contains compares exactly, so
				// addresses differing only in case both appear here, even though AddEmailAddress
				// treats them as one.
				if (email.EmailAddress.Length > 0 && !emailAddresses.Contains(email.EmailAddress))
				{
					emailAddresses.Add(email.EmailAddress);
				}
			}
			// The older EmailAddress is placed last, and only when it is not already present.
			if (contact.EmailAddress.Length > 0 && !emailAddresses.Contains(contact.EmailAddress))
			{
				emailAddresses.Add(contact.EmailAddress);
			}
			return emailAddresses;
		}

		/// <summary>
		/// Removes an email address.
		/// </summary>
		public static void RemoveEmailAddress(this ContactData contact, EmailType type)
		{
			//remove from extended email list
			foreach (EmailAddressData email in contact.EmailAddresses)
			{
				if ((type == EmailType.Home && email.Type == "Home") ||
					(type == EmailType.Work && email.Type == "Work") ||
					(type == EmailType.Other && email.Type != "Home" && email.Type != "Work"))
				{
					// Only the first match is removed, and the loop stops at once because the list
					// has just changed.
					contact.EmailAddresses.Remove(email);
					break;
				}
			}

			//now remove it from legacy values
			if (type == EmailType.Other)
			{
				// The older EmailAddress is blanked even when no list entry matched.
				contact.EmailAddress = "";
			}
		}

		/// <summary>
		/// Gets the Email address type value translated into the current language.
		/// </summary>
		public static string GetTranslatedEmailType(this EmailAddressData data)
		{
			// Unlisted tags are returned as stored.
			string result = data.Type;
			switch (data.Type)
			{
				case "Home":
					result = SR.GetString("HOME");
					break;
				case "Work":
					result = SR.GetString("WORK");
					break;
				case "Other":
					result = SR.GetString("OTHER");
					break;
			}
			return result;
		}
		#endregion

		#region Urls
		/// <summary>
		/// Sets an url.
		/// </summary>
		public static void SetUrl(this ContactData contact, UrlType type, string url)
		{
			//search for it in the list
			bool found = false;
			foreach (UrlData dataUrl in contact.Urls)
			{
				// Other matches any tag except the four named ones, and only the first match is
				// updated.
				if ((type == UrlType.Profile && dataUrl.Type == "Profile") ||
					(type == UrlType.Blog && dataUrl.Type == "Blog") ||
					(type == UrlType.HomePage && dataUrl.Type == "Home Page") ||
					(type == UrlType.Work && dataUrl.Type == "Work") ||
					(type == UrlType.Other && dataUrl.Type != "Profile" && dataUrl.Type != "Blog" && dataUrl.Type != "Home Page" && dataUrl.Type != "Work"))
				{
					//update
					found = true;
					dataUrl.URL = url;
					break;
				}
			}

			//otherwise add it
			if (!found)
			{
				// A new entry is added only when nothing matched, and each of the five kinds gets
				// its own tag.
				UrlData dataUrl = new UrlData();
				dataUrl.URL = url;
				switch (type)
				{
					case UrlType.Profile:
						dataUrl.Type = "Profile";
						break;
					case UrlType.Blog:
						dataUrl.Type = "Blog";
						break;
					case UrlType.HomePage:
						dataUrl.Type = "Home Page";
						break;
					case UrlType.Work:
						dataUrl.Type = "Work";
						break;
					case UrlType.Other:
						dataUrl.Type = "Other";
						break;
				}
				contact.Urls.Add(dataUrl);
			}

			//also ensure that the normal properties are correctly set
			if (type == UrlType.HomePage)
			{
				// Only HomePage has an older property, Website, which is kept equal to the list
				// value.
				contact.Website = url;
			}
		}

		/// <summary>
		/// Gets an url.
		/// </summary>
		public static string GetUrl(this ContactData contact, UrlType type)
		{
			// An empty result, whether from a miss or from an entry with an empty URL, triggers
			// the fallback below.
			string result = "";
			foreach (UrlData dataUrl in contact.Urls)
			{
				if ((type == UrlType.Profile && dataUrl.Type == "Profile") ||
					(type == UrlType.Blog && dataUrl.Type == "Blog") ||
					(type == UrlType.HomePage && dataUrl.Type == "Home Page") ||
					(type == UrlType.Work && dataUrl.Type == "Work") ||
					(type == UrlType.Other && dataUrl.Type != "Profile" && dataUrl.Type != "Blog" && dataUrl.Type != "Home Page" && dataUrl.Type != "Work"))
				{
					//fill the value
					result = dataUrl.URL;
					break;
				}
			}

			//if no results
			//return old values
			if (result.Length == 0)
			{
				if (type == UrlType.HomePage)
				{
					// Only HomePage falls back to Website; other kinds return "" when no entry
					// matches.
					result = contact.Website;
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the complete list of urls for this contact.
		/// </summary>
		public static List<string> GetUrls(this ContactData contact)
		{
			List<string> urls = new List<string>();
			foreach (UrlData dataUrl in contact.Urls)
			{
				// Unlike GetEmailAddresses, every entry's URL is added here, including empty and
				// repeated values.
				urls.Add(dataUrl.URL);
			}
			// Website is appended last, only when it is non-empty and not already in the list.
			if (contact.Website.Length > 0 && !urls.Contains(contact.Website))
			{
				urls.Add(contact.Website);
			}

			return urls;
		}

		/// <summary>
		/// Removes an url.
		/// </summary>
		public static void RemoveUrl(this ContactData contact, UrlType type)
		{
			//remove from extended url list
			foreach (UrlData dataUrl in contact.Urls)
			{
				if ((type == UrlType.Profile && dataUrl.Type == "Profile") ||
					(type == UrlType.Blog && dataUrl.Type == "Blog") ||
					(type == UrlType.HomePage && dataUrl.Type == "Home Page") ||
					(type == UrlType.Work && dataUrl.Type == "Work") ||
					(type == UrlType.Other && dataUrl.Type != "Profile" && dataUrl.Type != "Blog" && dataUrl.Type != "Home Page" && dataUrl.Type != "Work"))
				{
					// Only the first match is removed, and the loop stops at once because the list
					// has just changed.
					contact.Urls.Remove(dataUrl);
					break;
				}
			}

			//now remove it from legacy values
			if (type == UrlType.HomePage)
			{
				// Website is blanked even when no list entry matched.
				contact.Website = "";
			}
		}

		/// <summary>
		/// Gets the url type value translated into the current language.
		/// </summary>
		public static string GetTranslatedUrlType(this UrlData data)
		{
			// Unlisted tags are returned as stored.
			string result = data.Type;
			switch (data.Type)
			{
				case "Profile":
					result = SR.GetString("PROFILE");
					break;
				case "Blog":
					result = SR.GetString("BLOG");
					break;
				case "Home Page":
					result = SR.GetString("HOME_PAGE");
					break;
				case "Work":
					result = SR.GetString("WORK");
					break;
				case "Other":
					result = SR.GetString("OTHER");
					break;
			}
			return result;
		}
		#endregion

		#region Dates
		/// <summary>
		/// Sets a date.
		/// </summary>
		public static void SetDate(this ContactData contact, DateType type, DateTime value)
		{
			//look for the date
			bool found = false;
			foreach (DateData date in contact.Dates)
			{
				// Other matches any tag except "Birthday" and "Anniversary", and only the first
				// match is updated.
				if ((type == DateType.Birthday && date.Type == "Birthday") ||
					(type == DateType.Anniversary && date.Type == "Anniversary") ||
					(type == DateType.Other && date.Type != "Birthday" && date.Type != "Anniversary"))
				{
					found = true;
					// value.Date drops the time of day, so 14:30 on a given day is stored as
					// midnight of that day.
					date.DateTicks = value.Date.Ticks;
					break;
				}
			}

			//otherwise add it
			if (!found)
			{
				DateData date = new DateData();
				date.DateTicks = value.Date.Ticks;
				// This switch gives a new Other entry no tag, so its Type keeps whatever DateData
				// starts with.
				switch (type)
				{
					case DateType.Birthday:
						date.Type = "Birthday";
						break;
					case DateType.Anniversary:
						date.Type = "Anniversary";
						break;
				}
				contact.Dates.Add(date);
			}

			//also ensure that the normal properties are correctly set
			switch (type)
			{
				case DateType.Birthday:
					// The older properties hold text from ToShortDateString, which follows the
					// current culture's short date pattern; GetDate and GetDates parse it back
					// with the current culture.
					contact.Birthdate = value.ToShortDateString();
					break;
				case DateType.Anniversary:
					contact.AnniversaryDate = value.ToShortDateString();
					break;
			}
		}

		/// <summary>
		/// Gets a date.
		/// </summary>
		public static DateTime GetDate(this ContactData contact, DateType type)
		{
			// DateTime.MinValue doubles as "not found". A stored entry whose ticks are 0 also
			// reads as MinValue and so falls through to the older properties.
			DateTime result = DateTime.MinValue;
			foreach (DateData date in contact.Dates)
			{
				if ((type == DateType.Birthday && date.Type == "Birthday") ||
					(type == DateType.Anniversary && date.Type == "Anniversary") ||
					(type == DateType.Other && date.Type != "Birthday" && date.Type != "Anniversary"))
				{
					result = new DateTime(date.DateTicks).Date;
					break;
				}
			}

			//if no results
			//return old values
			if (result == DateTime.MinValue)
			{
				switch (type)
				{
					case DateType.Birthday:
						// If the text is empty or cannot be parsed, TryParse sets result to
						// DateTime.MinValue, so callers see MinValue when no date exists. Other
						// has no fallback.
						DateTime.TryParse(contact.Birthdate, out result);
						break;
					case DateType.Anniversary:
						DateTime.TryParse(contact.AnniversaryDate, out result);
						break;
				}
			}

			return result;
		}

		/// <summary>
		/// Returns all dates for this contact.
		/// </summary>
		public static List<DateData> GetDates(this ContactData contact)
		{
			List<DateData> dates = new List<DateData>();
			// The result is a new list, so changing its membership leaves contact.Dates as it was.
			dates.AddRange(contact.Dates);

			//if no results
			//return old values
			if (dates.Count == 0)
			{
				// The older properties are read only when the list is empty, and they are added
				// anniversary first, then birthday. Unlike SetDate, the parsed ticks keep any time
				// part present in the text.
				DateTime anniversary = DateTime.MinValue;
				DateTime birthday = DateTime.MinValue;
				if (contact.AnniversaryDate.Length > 0 && DateTime.TryParse(contact.AnniversaryDate, out anniversary))
				{
					DateData dataDate = new DateData();
					dataDate.DateTicks = anniversary.Ticks;
					dataDate.Type = "Anniversary";
					dates.Add(dataDate);
				}
				if (contact.Birthdate.Length > 0 && DateTime.TryParse(contact.Birthdate, out birthday))
				{
					DateData dataDate = new DateData();
					dataDate.DateTicks = birthday.Ticks;
					dataDate.Type = "Birthday";
					dates.Add(dataDate);
				}
			}

			return dates;
		}

		/// <summary>
		/// Removes a date.
		/// </summary>
		public static void RemoveDate(this ContactData contact, DateType type)
		{
			//remove from extended date list
			foreach (DateData date in contact.Dates)
			{
				if ((type == DateType.Birthday && date.Type == "Birthday") ||
					(type == DateType.Anniversary && date.Type == "Anniversary") ||
					(type == DateType.Other && date.Type != "Birthday" && date.Type != "Anniversary"))
				{
					// Only the first match is removed, and the loop stops at once because the list
					// has just changed.
					contact.Dates.Remove(date);
					break;
				}
			}

			//now remove it from legacy values
			switch (type)
			{
				// The older text properties are blanked even when no list entry matched.
				case DateType.Birthday:
					contact.Birthdate = "";
					break;
				case DateType.Anniversary:
					contact.AnniversaryDate = "";
					break;
			}
		}

		/// <summary>
		/// Gets the date type value translated into the current language.
		/// </summary>
		public static string GetTranslatedDateType(this DateData data)
		{
			string result = data.Type;
			switch (data.Type)
			{
				case "Birthday":
					result = SR.GetString("BIRTHDAY");
					break;
				case "Anniversary":
					result = SR.GetString("ANNIVERSARY");
					break;
				case "Other":
					// Unlike the other translators, the "Other" tag here uses its own key,
					// "OTHER_DATE", rather than "OTHER".
					result = SR.GetString("OTHER_DATE");
					break;
			}
			return result;
		}
		#endregion

		#region Copy
		/// <summary>
		/// Sets all member variables of this <see cref="ContactData"/> from the given data.  
		/// This method modifies the existing object rather than creating a new object.
		/// </summary>
		public static void Copy(this ContactData to, ContactData from)
		{
			// Each collection on `to` is cleared before refilling, so its contents are replaced
			// rather than appended to, and `to` keeps its own collection objects.
			to.Categories.Clear();
			to.Categories.AddRange(from.Categories);
			to.Company = from.Company;
			to.CustomData.Clear();
			to.CustomData.AddRange(from.CustomData);
			to.Dates.Clear();
			to.Dates.AddRange(from.Dates);
			to.Deleted = from.Deleted;
			to.Department = from.Department;
			to.EmailAddresses.Clear();
			to.EmailAddresses.AddRange(from.EmailAddresses);
			to.FileAs = from.FileAs;
			to.FileLinks.Clear();
			to.FileLinks.AddRange(from.FileLinks);
			to.FirstName = from.FirstName;
			to.FullName = from.FullName;
			to.GoogleId = from.GoogleId;
			to.Group = from.Group;
			// ItemLinks is assigned directly instead of being cleared and refilled like the other
			// collections.
			to.ItemLinks = from.ItemLinks;
			to.JobTitle = from.JobTitle;
			to.LastName = from.LastName;
			to.MailingAddresses.Clear();
			to.MailingAddresses.AddRange(from.MailingAddresses);
			to.MiddleName = from.MiddleName;
			to.MobileCarrier = from.MobileCarrier;
			to.MobileSendToAddress = from.MobileSendToAddress;
			to.MobileUsername = from.MobileUsername;
			to.Nickname = from.Nickname;
			to.Notes = from.Notes;
			to.PhoneNumbers.Clear();
			to.PhoneNumbers.AddRange(from.PhoneNumbers);
			to.PictureFilename = from.PictureFilename;
			to.Private = from.Private;
			to.SequenceNumber = from.SequenceNumber;
			to.SpouseName = from.SpouseName;
			to.Suffix = from.Suffix;
			to.TimeStampTicks = from.TimeStampTicks;
			to.Title = from.Title;
			to.UID = from.UID;
			to.Urls.Clear();
			to.Urls.AddRange(from.Urls);
			to.UserName = from.UserName;
			// The older single-value properties are copied as well, so both representations on
			// `to` match `from`, including any disagreement between them.
			to.AnniversaryDate = from.AnniversaryDate;
			to.Birthdate = from.Birthdate;
			// AddressData is a reference type, so afterwards both contacts hold the same address
			// objects, and a field changed through one contact's BusinessAddress or HomeAddress
			// shows in the other.
			to.BusinessAddress = from.BusinessAddress;
			to.BusinessFax = from.BusinessFax;
			to.BusinessPhone = from.BusinessPhone;
			to.EmailAddress = from.EmailAddress;
			to.HomeAddress = from.HomeAddress;
			to.HomePhone = from.HomePhone;
			to.MobilePhoneNumber = from.MobilePhoneNumber;
			to.Pager = from.Pager;
			to.Website = from.Website;
		}
		#endregion
	}
}
