/*
 * Declares seven license states, from lite through registered with an expired or missing contract,
 * numbered 0 to 6. The order matches the Selmezo enum, so casts through int keep the same names.
 */
using System.ServiceProcess;
using System.Management;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace Pribedex.Utilities.Licensing
{
    public enum LicenseStatusEnum
    {
        LICENSE_LITE_VERSION,
        LICENSE_UNREGISTERED_NEW_INSTALL,
        LICENSE_UNREGISTERED_ACTIVE_TRIAL,
        LICENSE_UNREGISTERED_EXPIRED_TRIAL,
        LICENSE_REGISTERED,
        LICENSE_REGISTERED_EXPIRED_CONTRACT,
        LICENSE_REGISTERED_MISSING_CONTRACT
    }

}
