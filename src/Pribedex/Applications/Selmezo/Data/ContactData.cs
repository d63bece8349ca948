using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A contact.
    /// </summary>
    [ProtoContract]
    public class ContactData
    {
        /// <summary>
        /// Gets or sets the uid.
        /// </summary>
        [ProtoMember(1)]
        public string UID { get; set; } = "";

        /// <summary>
        /// Gets or sets the time stamp ticks.
        /// </summary>
        [ProtoMember(2)]
        public long TimeStampTicks { get; set; }

        /// <summary>
        /// Gets or sets the sequence number.
        /// </summary>
        [ProtoMember(3)]
        public long SequenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the deleted.
        /// </summary>
        [ProtoMember(4)]
        public bool Deleted { get; set; }

        /// <summary>
        /// Gets or sets the private.
        /// </summary>
        [ProtoMember(5)]
        public bool Private { get; set; }

        /// <summary>
        /// Gets or sets the file as.
        /// </summary>
        [ProtoMember(6)]
        public string FileAs { get; set; } = "";

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        [ProtoMember(7)]
        public string Title { get; set; } = "";

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        [ProtoMember(8)]
        public string FirstName { get; set; } = "";

        /// <summary>
        /// Gets or sets the middle name.
        /// </summary>
        [ProtoMember(9)]
        public string MiddleName { get; set; } = "";

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        [ProtoMember(10)]
        public string LastName { get; set; } = "";

        /// <summary>
        /// Gets or sets the suffix.
        /// </summary>
        [ProtoMember(11)]
        public string Suffix { get; set; } = "";

        /// <summary>
        /// Gets or sets the full name.
        /// </summary>
        [ProtoMember(12)]
        public string FullName { get; set; } = "";

        /// <summary>
        /// Gets or sets the nickname.
        /// </summary>
        [ProtoMember(13)]
        public string Nickname { get; set; } = "";

        /// <summary>
        /// Gets or sets the spouse name.
        /// </summary>
        [ProtoMember(14)]
        public string SpouseName { get; set; } = "";

        /// <summary>
        /// Gets or sets the company.
        /// </summary>
        [ProtoMember(15)]
        public string Company { get; set; } = "";

        /// <summary>
        /// Gets or sets the department.
        /// </summary>
        [ProtoMember(16)]
        public string Department { get; set; } = "";

        /// <summary>
        /// Gets or sets the job title.
        /// </summary>
        [ProtoMember(17)]
        public string JobTitle { get; set; } = "";

        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        [ProtoMember(18)]
        public string EmailAddress { get; set; } = "";

        /// <summary>
        /// Gets or sets the email addresses.
        /// </summary>
        [ProtoMember(19)]
        public List<EmailAddressData> EmailAddresses { get; set; } = new List<EmailAddressData>();

        /// <summary>
        /// Gets or sets the home phone.
        /// </summary>
        [ProtoMember(20)]
        public string HomePhone { get; set; } = "";

        /// <summary>
        /// Gets or sets the business phone.
        /// </summary>
        [ProtoMember(21)]
        public string BusinessPhone { get; set; } = "";

        /// <summary>
        /// Gets or sets the business fax.
        /// </summary>
        [ProtoMember(22)]
        public string BusinessFax { get; set; } = "";

        /// <summary>
        /// Gets or sets the mobile phone number.
        /// </summary>
        [ProtoMember(23)]
        public string MobilePhoneNumber { get; set; } = "";

        /// <summary>
        /// Gets or sets the pager.
        /// </summary>
        [ProtoMember(24)]
        public string Pager { get; set; } = "";

        /// <summary>
        /// Gets or sets the phone numbers.
        /// </summary>
        [ProtoMember(25)]
        public List<PhoneNumberData> PhoneNumbers { get; set; } = new List<PhoneNumberData>();

        /// <summary>
        /// Gets or sets the mobile carrier.
        /// </summary>
        [ProtoMember(26)]
        public string MobileCarrier { get; set; } = "";

        /// <summary>
        /// Gets or sets the mobile send to address.
        /// </summary>
        [ProtoMember(27)]
        public string MobileSendToAddress { get; set; } = "";

        /// <summary>
        /// Gets or sets the mobile username.
        /// </summary>
        [ProtoMember(28)]
        public string MobileUsername { get; set; } = "";

        /// <summary>
        /// Gets or sets the home address.
        /// </summary>
        [ProtoMember(29)]
        public AddressData HomeAddress { get; set; }

        /// <summary>
        /// Gets or sets the business address.
        /// </summary>
        [ProtoMember(30)]
        public AddressData BusinessAddress { get; set; }

        /// <summary>
        /// Gets or sets the mailing addresses.
        /// </summary>
        [ProtoMember(31)]
        public List<AddressData> MailingAddresses { get; set; } = new List<AddressData>();

        /// <summary>
        /// Gets or sets the website.
        /// </summary>
        [ProtoMember(32)]
        public string Website { get; set; } = "";

        /// <summary>
        /// Gets or sets the urls.
        /// </summary>
        [ProtoMember(33)]
        public List<UrlData> Urls { get; set; } = new List<UrlData>();

        /// <summary>
        /// Gets or sets the birthdate.
        /// </summary>
        [ProtoMember(34)]
        public string Birthdate { get; set; } = "";

        /// <summary>
        /// Gets or sets the anniversary date.
        /// </summary>
        [ProtoMember(35)]
        public string AnniversaryDate { get; set; } = "";

        /// <summary>
        /// Gets or sets the dates.
        /// </summary>
        [ProtoMember(36)]
        public List<DateData> Dates { get; set; } = new List<DateData>();

        /// <summary>
        /// Gets or sets the group.
        /// </summary>
        [ProtoMember(37)]
        public string Group { get; set; } = "";

        /// <summary>
        /// Gets or sets the categories.
        /// </summary>
        [ProtoMember(38)]
        public List<string> Categories { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        [ProtoMember(39)]
        public string Notes { get; set; } = "";

        /// <summary>
        /// Gets or sets the picture filename.
        /// </summary>
        [ProtoMember(40)]
        public string PictureFilename { get; set; } = "";

        /// <summary>
        /// Gets or sets the file links.
        /// </summary>
        [ProtoMember(41)]
        public List<string> FileLinks { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the item links.
        /// </summary>
        [ProtoMember(42)]
        public ItemLinkData ItemLinks { get; set; }

        /// <summary>
        /// Gets or sets the google id.
        /// </summary>
        [ProtoMember(43)]
        public string GoogleId { get; set; } = "";

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        [ProtoMember(44)]
        public string UserName { get; set; } = "";

        /// <summary>
        /// Gets or sets the custom data.
        /// </summary>
        [ProtoMember(45)]
        public List<CustomContactData> CustomData { get; set; } = new List<CustomContactData>();
    }
}
