using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The purchase and upgrade pages (the program runs unregistered; buying happens on the web).
    /// </summary>
    public static partial class Utilities
    {
        private const string BUY_NOW_URL = "http://www.calendar-vendor.example/purchase/redirect_buy_now.php";
        private const string UPGRADE_URL = "http://www.calendar-vendor.example/purchase/upgrade/redirect_upgrade_ultimate.php";

        /// <summary>
        /// Gets the address of the page where the program is bought.
        /// </summary>
        public static string GetBuyNowURL()
        {
            return BUY_NOW_URL;
        }

        /// <summary>
        /// Opens the page where the Ultimate edition is bought.
        /// </summary>
        public static void UpgradeToUltimate()
        {
            OpenWebPage(UPGRADE_URL);
        }
    }
}
