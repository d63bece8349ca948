/*
 * Declares seven license states numbered 0 to 6, with the same member list as
 * Pribedex.Utilities.Licensing.LicenseStatusEnum. Inside this namespace the short name binds to
 * this copy, so converting between the two enums needs a cast through int.
 */
using Microsoft.Win32;

using System.Management;
using System.Security.Cryptography;
using System.ServiceProcess;

using MySql.Data.MySqlClient;

using Pribedex.Utilities.Licensing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using System.Xml.Serialization;

namespace Pribedex.Applications.Selmezo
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
