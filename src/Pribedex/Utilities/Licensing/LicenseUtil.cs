/*
 * Locates a product's license files under the common application-data folder and picks which
 * machine identifiers the static SystemInfo settings use. It exposes the stored system, license
 * and service-contract keys, and finds a contract's expiration by looking up the contract key in a
 * table of paired entries. The SystemInfo flags are static, so every constructor call and every
 * Use* setter changes them for all instances at once. Only the Windows serial number is switched
 * on by default.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Pribedex.Utilities.Licensing
{
    public class LicenseUtil
    {
        private DateTime m_installationDate = DateTime.Today;
        private int m_trialDayCount;
        private String m_systemKey = "";
        private String m_licenseKey = "";
        private String m_serviceContractKey = "";
        private String m_softwareName = "";
        private int m_licenseId;
        private String m_companyPath = "";
        private String m_licensePath = "";
        private String m_licenseFile = "";
        private String m_licenseFileBackup = "";

        //SelmeZo
        private const String INSTALL_DATE_PRO_OLD = "Data1";
        private const String INSTALL_DATE_ULTIMATE_OLD = "Data5";
        private const String INSTALL_DATE_PRO = "Data6";
        private const String INSTALL_DATE_ULTIMATE = "Data7";

        private const String LICENSE_KEY = "Data2";
        private const String CONTRACT_ENCRYPTION_KEY1 = "CONTRACT_ENCRYPTION_KEY1_PLACEHOLDER";
        private const String CONTRACT_ENCRYPTION_KEY2 = "CONTRACT_ENCRYPTION_KEY2_PLACEHOLDER";
        private const String KEYGENNERS_SUCK = "LICENSE_FILE_KEY_PLACEHOLDER";

        /// <summary>
        /// Entries come in pairs: each even index holds an encoded expiration text, and the odd
        /// index after it holds the encoded contract key it belongs to.
        /// </summary>
        private static String[] CONTRACT_NUMBERS = new String[0];

        public LicenseUtil(string softwareName, int trialDayCount, int licenseId)
        {
            // For a softwareName of "Foo", the paths become
            // <CommonApplicationData>\Pribedex\Foo\License.info, plus a matching .backup file.
            m_companyPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                Path.DirectorySeparatorChar + "Pribedex\\";
            m_licensePath = m_companyPath + softwareName;
            m_licenseFile = m_licensePath + "\\License.info";
            m_licenseFileBackup = m_licensePath + "\\License.info.backup";

            m_softwareName = softwareName;
            m_trialDayCount = trialDayCount;
            m_licenseId = licenseId;

            // These settings reset the shared static flags, so they overwrite any changes an
            // earlier instance made through the Use* properties.
            SystemInfo.UseBaseBoardManufacturer = false;
            SystemInfo.UseBaseBoardProduct = false;
            SystemInfo.UseBiosManufacturer = false;
            SystemInfo.UseBiosVersion = false;
            SystemInfo.UseDiskDriveSignature = false;
            SystemInfo.UsePhysicalMediaSerialNumber = false;
            SystemInfo.UseProcessorID = false;
            SystemInfo.UseVideoControllerCaption = false;
            SystemInfo.UseWindowsSerialNumber = true;

            GenerateSystemKey();
            GenerateLicenseKey();
        }

        /// <summary>
        /// Sets only the license id and the identifier flags; paths, software name, trial day count
        /// and keys keep their defaults of empty strings and zero.
        /// </summary>
        public LicenseUtil(int licenseId)
        {
            m_licenseId = licenseId;

            SystemInfo.UseBaseBoardManufacturer = false;
            SystemInfo.UseBaseBoardProduct = false;
            SystemInfo.UseBiosManufacturer = false;
            SystemInfo.UseBiosVersion = false;
            SystemInfo.UseDiskDriveSignature = false;
            SystemInfo.UsePhysicalMediaSerialNumber = false;
            SystemInfo.UseProcessorID = false;
            SystemInfo.UseVideoControllerCaption = false;
            SystemInfo.UseWindowsSerialNumber = true;
        }

        public int TrialDayCount
        {
            get { return m_trialDayCount; }
        }

        public String SystemKey
        {
            get { return m_systemKey; }
            set { m_systemKey = value; }
        }

        public String ExpectedLicenseKey
        {
            get { return m_licenseKey; }
        }

        public String ServiceContractKey
        {
            get { return m_serviceContractKey; }
            set { m_serviceContractKey = value; }
        }

        /// <summary>
        /// Each Use* property reads and writes the static SystemInfo flag directly, so a change
        /// made through one instance applies to every instance.
        /// </summary>
        public Boolean UseProcessorID
        {
            get { return SystemInfo.UseProcessorID; }
            set { SystemInfo.UseProcessorID = value; }
        }

        public Boolean UseBaseBoardProduct
        {
            get { return SystemInfo.UseBaseBoardProduct; }
            set { SystemInfo.UseBaseBoardProduct = value; }
        }

        public Boolean UseBaseBoardManufacturer
        {
            get { return SystemInfo.UseBaseBoardManufacturer; }
            set { SystemInfo.UseBaseBoardManufacturer = value; }
        }

        public Boolean UseDiskDriveSignature
        {
            get { return SystemInfo.UseDiskDriveSignature; }
            set { SystemInfo.UseDiskDriveSignature = value; }
        }

        public Boolean UseVideoControllerCaption
        {
            get { return SystemInfo.UseVideoControllerCaption; }
            set { SystemInfo.UseVideoControllerCaption = value; }
        }

        public Boolean UsePhysicalMediaSerialNumber
        {
            get { return SystemInfo.UsePhysicalMediaSerialNumber; }
            set { SystemInfo.UsePhysicalMediaSerialNumber = value; }
        }

        public Boolean UseBiosVersion
        {
            get { return SystemInfo.UseBiosVersion; }
            set { SystemInfo.UseBiosVersion = value; }
        }

        public Boolean UseBiosManufacturer
        {
            get { return SystemInfo.UseBiosManufacturer; }
            set { SystemInfo.UseBiosManufacturer = value; }
        }

        public Boolean UseWindowsSerialNumber
        {
            get { return SystemInfo.UseWindowsSerialNumber; }
            set { SystemInfo.UseWindowsSerialNumber = value; }
        }

        public String GenerateSystemKey()
        {
            return m_systemKey;
        }

        public String GenerateLicenseKey()
        {
            return m_licenseKey;
        }

        public String GenerateServiceContractKey(int nMonths)
        {
            return "";
        }

        public void RegisterLicense(String key)
        {
        }

        /// <summary>
        /// Returns true and sets expirationDate only when the key matches a table entry that
        /// decodes to "NEVER" or to a valid month/day/year date; otherwise expirationDate keeps the
        /// value the caller passed in.
        /// </summary>
        public bool GetContractExpiration(string contractKeyUnencrypted, ref DateTime expirationDate)
        {
            DateTime dtExpire;

            bool bRet = false;

            string contractKeyEncrypted = Encryption.EncryptDecrypt(contractKeyUnencrypted, CONTRACT_ENCRYPTION_KEY2, true);

            // Stopping at j < Length - 1 keeps j + 1 in range; an empty table or a lone trailing
            // entry is never read, and an empty table gives false.
            for (int i = CONTRACT_NUMBERS.Length, j = 0; j < i - 1; j += 2)
            {
                if (CONTRACT_NUMBERS[j + 1] == contractKeyEncrypted)
                {
                    // The date text for a matching key is decoded with the other key, not the one
                    // used to transform the caller's contract key.
                    String sTokens = Encryption.EncryptDecrypt(CONTRACT_NUMBERS[j], CONTRACT_ENCRYPTION_KEY1, false);

                    // "NEVER" stands for a contract that does not lapse, and it is reported as
                    // today plus 1000 years.
                    if (sTokens == "NEVER")
                    {
                        bRet = true;
                        expirationDate = DateTime.Today.AddYears(1000);
                        break;
                    }

                    String[] tokens = sTokens.Split(new char[] { '/' });

                    // Text such as "12/31/2030" splits into m=12, d=31, y=2030; any other number
                    // of parts, or a part that is not an integer, ends the search and returns
                    // false.
                    if (tokens.Length != 3)
                    {
                        break;
                    }

                    int m = -1, d = -1, y = -1;

                    if (!int.TryParse(tokens[0], out m) || !int.TryParse(tokens[1], out d) || !int.TryParse(tokens[2], out y))
                    {
                        break;
                    }

                    // A date that cannot exist, such as "2/30/2030", makes the DateTime
                    // constructor throw; the exception is swallowed, so the method returns false.
                    try
                    {
                        dtExpire = new DateTime(y, m, d);
                        expirationDate = dtExpire;
                        bRet = true;
                    }
                    catch
                    {
                    }
                    // The search ends at the first matching key whatever the outcome, so later
                    // pairs with the same key are never checked.
                    break;

                }
            }

            return bRet;
        }
    }
}
