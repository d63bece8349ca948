using System;
using System.IO;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The licence state of a copy whose recorded trial start has been moved.
    /// </summary>
    public partial class HelpTests
    {
        [Fact]
        public void TrialStartAfterToday_CountsAsAnExpiredTrialAndIsKept()
        {
            DateTime tomorrow = DateTime.Today.AddDays(1);
            WithLicense(tomorrow, () =>
            {
                Assert.Equal(LicenseStatusEnum.LICENSE_UNREGISTERED_EXPIRED_TRIAL, Utilities.GetLicenseStatus());
                Assert.Equal(tomorrow.Ticks.ToString(), File.ReadAllText(TrialFile));
            });
        }
    }
}
