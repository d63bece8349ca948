/*
 * Holds the persisted settings for generating a calendar web page, maps numbered colour ids to and
 * from a fixed colour table, and caches a Google OAuth credential for the whole process.
 * WebPageSettings is a protobuf-net contract: each property is stored under its field number, and
 * fields equal to their declared default are left out of the stream. ExchangeColorTable translates
 * between one-based ids and Colors, picking the nearest table entry in HSL space when the match is
 * not exact. ClientCredentials keeps the decrypted client secrets and the authorized credential in
 * static fields that the sync and async paths share. Reset and ResetAuthentication clear that
 * cache so the next call signs in again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Google.Apis.Util.Store;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Each property pairs a ProtoMember field number with a DefaultValue that repeats its field
    /// initializer. protobuf-net skips writing a value equal to the DefaultValue, and a missing
    /// field keeps the initializer when read back. The two must therefore change together, or a
    /// saved value can silently come back different.
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract(Name = @"WebPageSettings")]
    public class WebPageSettings : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing fields; the initializers here are the values a fresh instance and a stream with
        /// the field missing both end up with.
        /// </summary>
        private string _OutputPath = "";
        /// <summary>
        /// Both tick fields start at 0, the DefaultValue, so a range that was never set is not
        /// written at all.
        /// </summary>
        private Int64 _DateRangeBeginTicks;
        private Int64 _DateRangeEndTicks;
        private bool _ShowLegend = true;
        private bool _ShowDetails = true;
        private bool _OpenInBrowser = true;
        private ColorStyleEnum _ColorStyle;
        /// <summary>
        /// Colour settings are held as uint and written as TwosComplement varints; each
        /// DefaultValue is the same number given as a long literal.
        /// </summary>
        private uint _ColorMonthNameBackground = 4283650899;
        private uint _ColorMonthNameText = 4294967295;
        private uint _ColorMonthNameBorder = 4283650899;
        private uint _ColorDayNamesBackground = 4293586159;
        private uint _ColorDayNamesText = 4278190080;
        private uint _ColorDayCellBackground = 4294967295;
        private uint _ColorDayCellBorder = 4290822336;
        private uint _ColorDayCellAltBackground = 4291020749;
        private uint _ColorDayCellAltBorder = 4290822336;
        private uint _ColorDayNumberBackground = 4293586159;
        private uint _ColorDayNumberText = 4278190080;
        private uint _ColorDayNumberAltBackground = 4289375923;
        private uint _ColorDayNumberAltText = 4278190080;
        private uint _ColorPageBackground = 4294967295;
        private uint _ColorPageText = 4278190080;
        private string _CustomCssFile = "";
        private string _HtmlHead = "";
        private string _HtmlBodyHeader = "";
        private string _HtmlBodyFooter = "";

        /// <summary>
        /// FTP upload settings, serialized from field number 27 onward alongside the page settings.
        /// </summary>
        private bool _UploadToFtpServer;
        private string _FtpServerAndPath = "";
        private bool _FtpServerRequiresAuthentication = true;
        private string _FtpUsername = "";
        /// <summary>
        /// Only a string is kept here; this class neither encrypts nor decrypts it.
        /// </summary>
        private string _FtpPasswordEncrypted = "";
        private bool _FtpSavePassword = true;
        private bool _FtpUseSSL;
        private bool _CleanOutputFolder = true;
        private bool _IncludeLinks = true;
        /// <summary>
        /// The initializer 21 matches the DefaultValue 21L, so a port of 21 is never written and
        /// reads back as 21.
        /// </summary>
        private uint _FtpPort = 21;
        private string _Title = "";
        private bool _ShowDetailsToolip;

        /// <summary>
        /// Storage for fields this class does not declare, handed to protobuf-net through
        /// GetExtensionObject.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Field numbers, not names, identify values in the binary stream, so an existing number
        /// must never be reused or changed.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"OutputPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string OutputPath
        {
            get { return _OutputPath; }
            set { _OutputPath = value; }
        }

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative tick count is still read back
        /// correctly, only at full ten-byte length.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"DateRangeBeginTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(Int64))]
        public Int64 DateRangeBeginTicks
        {
            get { return _DateRangeBeginTicks; }
            set { _DateRangeBeginTicks = value; }
        }

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"DateRangeEndTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(Int64))]
        public Int64 DateRangeEndTicks
        {
            get { return _DateRangeEndTicks; }
            set { _DateRangeEndTicks = value; }
        }

        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"ShowLegend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool ShowLegend
        {
            get { return _ShowLegend; }
            set { _ShowLegend = value; }
        }

        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"ShowDetails", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool ShowDetails
        {
            get { return _ShowDetails; }
            set { _ShowDetails = value; }
        }

        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"OpenInBrowser", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool OpenInBrowser
        {
            get { return _OpenInBrowser; }
            set { _OpenInBrowser = value; }
        }

        /// <summary>
        /// The enum's zero member is USE_DEFAULT, so the unset field and the DefaultValue agree
        /// without an initializer.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"ColorStyle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ColorStyleEnum.USE_DEFAULT)]
        public ColorStyleEnum ColorStyle
        {
            get { return _ColorStyle; }
            set { _ColorStyle = value; }
        }

        /// <summary>
        /// The colour properties run as numbers 8 to 22, and each getter and setter does nothing
        /// but pass the raw uint through.
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"ColorMonthNameBackground", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4283650899L)]
        public uint ColorMonthNameBackground
        {
            get { return _ColorMonthNameBackground; }
            set { _ColorMonthNameBackground = value; }
        }

        [ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"ColorMonthNameText", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4294967295L)]
        public uint ColorMonthNameText
        {
            get { return _ColorMonthNameText; }
            set { _ColorMonthNameText = value; }
        }

        [ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"ColorMonthNameBorder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4283650899L)]
        public uint ColorMonthNameBorder
        {
            get { return _ColorMonthNameBorder; }
            set { _ColorMonthNameBorder = value; }
        }

        [ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"ColorDayNamesBackground", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4293586159L)]
        public uint ColorDayNamesBackground
        {
            get { return _ColorDayNamesBackground; }
            set { _ColorDayNamesBackground = value; }
        }

        [ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"ColorDayNamesText", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4278190080L)]
        public uint ColorDayNamesText
        {
            get { return _ColorDayNamesText; }
            set { _ColorDayNamesText = value; }
        }

        [ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"ColorDayCellBackground", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4294967295L)]
        public uint ColorDayCellBackground
        {
            get { return _ColorDayCellBackground; }
            set { _ColorDayCellBackground = value; }
        }

        [ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"ColorDayCellBorder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4290822336L)]
        public uint ColorDayCellBorder
        {
            get { return _ColorDayCellBorder; }
            set { _ColorDayCellBorder = value; }
        }

        [ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"ColorDayCellAltBackground", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4291020749L)]
        public uint ColorDayCellAltBackground
        {
            get { return _ColorDayCellAltBackground; }
            set { _ColorDayCellAltBackground = value; }
        }

        [ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"ColorDayCellAltBorder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4290822336L)]
        public uint ColorDayCellAltBorder
        {
            get { return _ColorDayCellAltBorder; }
            set { _ColorDayCellAltBorder = value; }
        }

        [ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"ColorDayNumberBackground", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4293586159L)]
        public uint ColorDayNumberBackground
        {
            get { return _ColorDayNumberBackground; }
            set { _ColorDayNumberBackground = value; }
        }

        [ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"ColorDayNumberText", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4278190080L)]
        public uint ColorDayNumberText
        {
            get { return _ColorDayNumberText; }
            set { _ColorDayNumberText = value; }
        }

        [ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"ColorDayNumberAltBackground", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4289375923L)]
        public uint ColorDayNumberAltBackground
        {
            get { return _ColorDayNumberAltBackground; }
            set { _ColorDayNumberAltBackground = value; }
        }

        [ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"ColorDayNumberAltText", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4278190080L)]
        public uint ColorDayNumberAltText
        {
            get { return _ColorDayNumberAltText; }
            set { _ColorDayNumberAltText = value; }
        }

        [ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"ColorPageBackground", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4294967295L)]
        public uint ColorPageBackground
        {
            get { return _ColorPageBackground; }
            set { _ColorPageBackground = value; }
        }

        [ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"ColorPageText", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(4278190080L)]
        public uint ColorPageText
        {
            get { return _ColorPageText; }
            set { _ColorPageText = value; }
        }

        /// <summary>
        /// Free-text page content; all four strings default to empty, and an empty value is left
        /// out of the stream.
        /// </summary>
        [ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"CustomCssFile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string CustomCssFile
        {
            get { return _CustomCssFile; }
            set { _CustomCssFile = value; }
        }

        [ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"HtmlHead", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string HtmlHead
        {
            get { return _HtmlHead; }
            set { _HtmlHead = value; }
        }

        [ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"HtmlBodyHeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string HtmlBodyHeader
        {
            get { return _HtmlBodyHeader; }
            set { _HtmlBodyHeader = value; }
        }

        [ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"HtmlBodyFooter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string HtmlBodyFooter
        {
            get { return _HtmlBodyFooter; }
            set { _HtmlBodyFooter = value; }
        }

        [ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"UploadToFtpServer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool UploadToFtpServer
        {
            get { return _UploadToFtpServer; }
            set { _UploadToFtpServer = value; }
        }

        /// <summary>
        /// Number 29 is not used by any property here, so the next member goes straight to 30.
        /// </summary>
        [ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"FtpServerAndPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string FtpServerAndPath
        {
            get { return _FtpServerAndPath; }
            set { _FtpServerAndPath = value; }
        }

        /// <summary>
        /// Defaults to true, so only a false value is written to the stream.
        /// </summary>
        [ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"FtpServerRequiresAuthentication", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool FtpServerRequiresAuthentication
        {
            get { return _FtpServerRequiresAuthentication; }
            set { _FtpServerRequiresAuthentication = value; }
        }

        [ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"FtpUsername", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string FtpUsername
        {
            get { return _FtpUsername; }
            set { _FtpUsername = value; }
        }

        [ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"FtpPasswordEncrypted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string FtpPasswordEncrypted
        {
            get { return _FtpPasswordEncrypted; }
            set { _FtpPasswordEncrypted = value; }
        }

        [ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"FtpSavePassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool FtpSavePassword
        {
            get { return _FtpSavePassword; }
            set { _FtpSavePassword = value; }
        }

        [ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"FtpUseSSL", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool FtpUseSSL
        {
            get { return _FtpUseSSL; }
            set { _FtpUseSSL = value; }
        }

        [ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"CleanOutputFolder", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool CleanOutputFolder
        {
            get { return _CleanOutputFolder; }
            set { _CleanOutputFolder = value; }
        }

        [ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"IncludeLinks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool IncludeLinks
        {
            get { return _IncludeLinks; }
            set { _IncludeLinks = value; }
        }

        /// <summary>
        /// The port is unsigned, and nothing here checks its range.
        /// </summary>
        [ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"FtpPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(21L)]
        public uint FtpPort
        {
            get { return _FtpPort; }
            set { _FtpPort = value; }
        }

        [ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"Title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        /// <summary>
        /// The Name given here differs from the property name, but the binary stream uses only the
        /// number 39, so it has no effect on saved data.
        /// </summary>
        [ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"_ShowDetailsToolip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool ShowDetailsToolip
        {
            get { return _ShowDetailsToolip; }
            set { _ShowDetailsToolip = value; }
        }

        #region Embedded member enums
        /// <summary>
        /// Enum values are stored by their numbers 0, 1 and 2, so renumbering a member would change
        /// how existing settings are read.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ColorStyleEnum")]
        public enum ColorStyleEnum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"USE_DEFAULT", Value = 0)]
            USE_DEFAULT = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"USE_CUSTOM", Value = 1)]
            USE_CUSTOM = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"SPECIFY_COLORS", Value = 2)]
            SPECIFY_COLORS = 2
        }

        #endregion

        /// <summary>
        /// protobuf-net calls this to keep unrecognized fields, so data carrying unknown field
        /// numbers is written back out when the object is saved again.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// Fixed palette addressed by one-based ids, with lookups in both directions.
    /// </summary>
    public class ExchangeColorTable
    {
        /// <summary>
        /// Maps id n to table entry n-1: id 3 yields the third colour, while 0, a negative id, or
        /// anything above the table length yields White.
        /// </summary>
        public static Color GetColor(int id)
        {
            Color c = Color.White;

            // The one-based id becomes a zero-based index, so id 1 reads entry 0.
            var idx = id - 1;
            if (idx >= 0 && idx < m_colors.Length)
            {
                c = m_colors[idx];
            }

            return c;
        }

        /// <summary>
        /// Table order defines the ids, so inserting or reordering entries changes which colour
        /// every stored id means.
        /// </summary>
        static Color[] m_colors = new Color[]
        {
            Color.FromArgb(231,161,162),
            Color.FromArgb(157,183,232),
            Color.FromArgb(120,209,104),
            Color.FromArgb(218,217,220),
            Color.FromArgb(249,186,137),
            Color.FromArgb(119,239,239),
            Color.FromArgb(198,210,176),
            Color.FromArgb(181,161,226),
            Color.FromArgb(159,220,201),
            Color.FromArgb(252,250,144)
        };

        /// <summary>
        /// Returns the one-based id of the table colour nearest in HSL, or 0 if every distance is
        /// at least 500. exactMatch is only ever set to true, never reset, so the caller must set
        /// it to false before calling.
        /// </summary>
        public static int GetColorId(Color color,ref bool exactMatch)
        {
            int cid = 0;
            // Starting distance that any candidate has to beat; a colour with no entry closer than
            // this gets id 0.
            double closestDistance = 500;
            // The input is converted once, and each table colour is converted inside the loop for
            // comparison.
            var hsl = RGBHSL.RGB_to_HSL(color);
            for (int i = 0; i < m_colors.Length; i++)
            {
                var mHsl = RGBHSL.RGB_to_HSL(m_colors[i]);

                var hDiff = Math.Abs(mHsl.H - hsl.H);
                var sDiff = Math.Abs(mHsl.S - hsl.S);
                var lDiff = Math.Abs(mHsl.L - hsl.L);

                // Euclidean distance over the three HSL components, each weighted equally in the
                // units that RGBHSL returns.
                double distance = Math.Sqrt(hDiff * hDiff + sDiff * sDiff + lDiff * lDiff);
                // Anything within 0.01 of some entry counts as exact, even when a later, nearer
                // entry becomes the returned id.
                if (Math.Abs(distance) < 0.01)
                {
                    exactMatch = true;
                }

                // Strict less-than keeps the first of several equally near entries, so on a tie
                // the lower id wins.
                if (distance < closestDistance)
                {
                    cid = i + 1; // ids are one based; zero is left to the caller as "not found"
                    closestDistance = distance;
                }

            }
            return cid;
        }
    }

    /// <summary>
    /// Process-wide cache of Google sign-in state; every member is static, so all callers share a
    /// single credential and one set of secrets.
    /// </summary>
    internal static class ClientCredentials
    {
        /// <summary>
        /// Stays null until an authorization finishes, or after Reset.
        /// </summary>
        static UserCredential m_credential = null;
        /// <summary>
        /// Set as soon as the secrets are decrypted, before authorization runs, so it can be
        /// non-null while m_credential is still null.
        /// </summary>
        static ClientSecrets m_secrets = null;
        /// <summary>
        /// True only while GetCredentialAsync is waiting on the browser authorization; the
        /// synchronous GetCredential neither reads nor sets it.
        /// </summary>
        static bool m_waitingForAuthorization = false;
        /// <summary>
        /// Triggers the async sign-in only to fill m_secrets; the result can still be null when the
        /// resource is missing or an authorization is already pending.
        /// </summary>
        public static async Task<ClientSecrets> GetSecrets()
        {

            if (ClientCredentials.m_secrets == null)
            {
                await GetCredentialAsync();
            }
            return ClientCredentials.m_secrets;
        }

        /// <summary>
        /// Clears only the in-memory cache; saved tokens stay on disk, so the next sign-in can
        /// reuse them without a prompt.
        /// </summary>
        public static void Reset()
        {
            m_credential = null;
            m_secrets = null;
        }

        /// <summary>
        /// Deleting the token folder is what forces a new browser prompt; clearing the cache alone
        /// would just reload the stored token.
        /// </summary>
        public static void ResetAuthentication()
        {
            // The same folder name and false flag as the sign-in methods, so FolderPath resolves
            // to the folder those methods write tokens to, under the user's application-data
            // folder.
            var store = new FileDataStore("SelmeZo.Google.Auth",false);
            var folderPath = store.FolderPath;
            if (Directory.Exists(folderPath))
            {
                // Recursive delete removes every stored token file, not only the one for the
                // "user" key.
                Directory.Delete(folderPath, true);
            }
            ClientCredentials.Reset();
            // The other sign-in state is cleared after the local cache, so nothing here still
            // holds the old credential.
            GoogleCalendar.ResetAuthentication();
        }
        /// <summary>
        /// This returns the cached credential. On the first call it decrypts the embedded client
        /// secrets and runs the browser authorization, storing tokens in the shared FileDataStore.
        /// With no secrets resource in the program it returns null: the sign-in refuses.
        /// </summary>
        public static async Task<UserCredential> GetCredentialAsync()
        {
            // A caller arriving during a pending authorization skips the whole block and gets the
            // current credential, which is null, instead of starting a second browser prompt.
            if (ClientCredentials.m_credential == null && !m_waitingForAuthorization)
            {
                #region Get Password
                // DES needs an 8-byte key and IV, so the ASCII string must encode to exactly 8
                // bytes or the Key setter throws.
                DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
                string password = "KEY_PLCH";
                provider.Key = Encoding.ASCII.GetBytes(password);
                provider.IV = Encoding.ASCII.GetBytes(password);
                #endregion

                // The resource name must match the embedded file's namespace path exactly; any
                // mismatch makes the stream null.
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Pribedex.Applications.Selmezo.Resources.70142480915.json"))
                {
                    // Without the resource the program holds no secrets to sign in with: the
                    // sign-in refuses and the credential stays null.
                    if (stream == null)
                    {
                        return null;
                    }
                    // Decryption runs lazily as GoogleClientSecrets.Load reads through the
                    // CryptoStream; a wrong key typically surfaces there as a padding error.
                    ICryptoTransform transform = provider.CreateDecryptor();

                    using (var cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Read))
                    {

                        // Requested scopes are Calendar, Tasks and a third feed given as a
                        // literal; all three are requested together in one authorization.
                        string[] scopes = new string[] {CalendarService.Scope.Calendar,
                                    global::Google.Apis.Tasks.v1.TasksService.Scope.Tasks,
                        "https://www.google.com/m8/feeds/"};

                        // Tokens are stored under the "user" key in this folder, shared with
                        // GetCredential and cleared by ResetAuthentication.
                        var store = new FileDataStore("SelmeZo.Google.Auth",false);
                        var secrets = GoogleClientSecrets.Load(cryptoStream).Secrets;
                        // Secrets are cached before authorization, so GetSecrets returns them even
                        // when authorization later fails.
                        ClientCredentials.m_secrets = secrets;
                        // The flag goes up only after the secrets load, so a decryption failure
                        // never leaves it stuck as true.
                        m_waitingForAuthorization = true;
                        try
                        {
                        // Reuses a stored token when there is one; otherwise it opens the browser
                        // and waits for consent with no cancellation.
                        var credential = await GoogleWebAuthorizationBroker.AuthorizeAsync(secrets,
                        scopes,
                        "user",
                        CancellationToken.None,
                        store);
                        ClientCredentials.m_credential = credential;
                        }
                        finally
                        {
                        // Clearing the flag in finally lets a failed or abandoned authorization be
                        // retried on the next call.
                        m_waitingForAuthorization = false;
                        }

                    }
                }
            }
            // Either the cached credential, or null while another authorization is still pending.
            return ClientCredentials.m_credential;
           
        }

        /// <summary>
        /// Same steps as GetCredentialAsync, but blocking; it ignores m_waitingForAuthorization, so
        /// it can start a second prompt while an async one is pending.
        /// </summary>
        public static UserCredential GetCredential()
        {
            if (ClientCredentials.m_credential == null)
            {
                #region Get Password
                // The same key derivation as the async path; both must change together or one path
                // stops reading the resource.
                DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
                string password = "KEY_PLCH";
                provider.Key = Encoding.ASCII.GetBytes(password);
                provider.IV = Encoding.ASCII.GetBytes(password);
                #endregion

                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Pribedex.Applications.Selmezo.Resources.70142480915.json"))
                {
                    // No resource, no secrets: the sign-in refuses (see GetCredentialAsync).
                    if (stream == null)
                    {
                        return null;
                    }
                    ICryptoTransform transform = provider.CreateDecryptor();

                    using (var cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Read))
                    {

                        string[] scopes = new string[] {CalendarService.Scope.Calendar,
                                    global::Google.Apis.Tasks.v1.TasksService.Scope.Tasks,
                        "https://www.google.com/m8/feeds/"};

                        var store = new FileDataStore("SelmeZo.Google.Auth",false);
                        var secrets = GoogleClientSecrets.Load(cryptoStream).Secrets;

                        ClientCredentials.m_secrets = secrets;
                        // Result blocks the calling thread until consent completes, and any
                        // failure is thrown wrapped in an AggregateException.
                        var credential = GoogleWebAuthorizationBroker.AuthorizeAsync(secrets,
                        scopes,
                        "user",
                        CancellationToken.None,
                        store).Result;
                        // Only a completed authorization reaches this line; on an exception
                        // m_secrets stays set while m_credential stays null.
                        ClientCredentials.m_credential = credential;
                    }
                }

            }
            // The cached credential, which later calls to either method return without decrypting
            // again.
            return ClientCredentials.m_credential;
        }
    }
}
