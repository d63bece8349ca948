using System;
using System.Linq;
using System.Xml.Linq;
using Google.Apis.Http;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
  /// <summary>
  /// The link between the contact book and the outside contact service, reached through the
  /// program's sign-in (<see cref="ClientCredentials"/>).
  /// </summary>
  public class GoogleContacts
  {
    /// <summary>
    /// Direction of contact synchronisation between the app and the service.
    /// </summary>
    public enum SyncDirectionType { TwoWay, OneWayToSelmeZo, OneWayToGoogle }

    /// <summary>
    /// The contact feed (Atom) of the signed-in account.
    /// </summary>
    private const string CONTACT_FEED = "https://www.google.com/m8/feeds/contacts/default/full?max-results=10000";

    /// <summary>
    /// Syncs the contact book with the service when the settings ask for it
    /// (<see cref="ProgramSettings.SyncContactsWithGoogle"/>): signs in, reads the account's
    /// contacts into the book (unless the direction is one way to the service), matched by
    /// their service id, and notes when it was done. Throws when the sign-in refuses.
    /// </summary>
    public static async System.Threading.Tasks.Task SyncAsync(ContactList contacts)
    {
      if (!ProgramSettings.SyncContactsWithGoogle)
      {
        return;
      }
      var credential = await ClientCredentials.GetCredentialAsync();
      if (credential == null)
      {
        throw new InvalidOperationException("Not signed in to the contact service.");
      }
      if (ProgramSettings.SyncContactsWithGoogleDirection != SyncDirectionType.OneWayToGoogle)
      {
        CreateHttpClientArgs args = new CreateHttpClientArgs { ApplicationName = "SelmeZo" };
        args.Initializers.Add(credential);
        string feed;
        using (ConfigurableHttpClient client = new HttpClientFactory().CreateHttpClient(args))
        {
          feed = await client.GetStringAsync(CONTACT_FEED);
        }
        XNamespace atom = "http://www.w3.org/2005/Atom";
        XNamespace gd = "http://schemas.google.com/g/2005";
        foreach (XElement entry in XDocument.Parse(feed).Root.Elements(atom + "entry"))
        {
          string id = (string)entry.Element(atom + "id") ?? "";
          ContactData contact = contacts.List.Contacts.FirstOrDefault(c => c.GoogleId == id);
          bool added = contact == null;
          if (added)
          {
            contact = ContactList.CreateNewContact();
            contact.GoogleId = id;
          }
          contact.FullName = (string)entry.Element(atom + "title") ?? "";
          if (added)
          {
            contact.FileAs = contacts.CreateUniqueContactName(contact.FullName);
          }
          XElement email = entry.Elements(gd + "email").FirstOrDefault();
          contact.EmailAddress = email == null ? contact.EmailAddress : (string)email.Attribute("address") ?? "";
          XElement phone = entry.Elements(gd + "phoneNumber").FirstOrDefault();
          contact.HomePhone = phone == null ? contact.HomePhone : phone.Value;
          if (added)
          {
            contacts.AddContact(contact);
          }
          else
          {
            contacts.UpdateContactFromId(contact.UID, contact);
          }
        }
      }
      contacts.List.GoogleSyncTimeTicks = DateTime.UtcNow.Ticks;
    }
  }
}
