using System;

namespace Pribedex.Utilities.Licensing
{
    /// <summary>
    /// Switches saying which parts of the machine identify it in the system key. They are shared
    /// by every <see cref="LicenseUtil"/>.
    /// </summary>
    public static class SystemInfo
    {
        /// <summary>Gets or sets a value indicating whether the processor id is used.</summary>
        public static bool UseProcessorID { get; set; }

        /// <summary>Gets or sets a value indicating whether the base board product is used.</summary>
        public static bool UseBaseBoardProduct { get; set; }

        /// <summary>Gets or sets a value indicating whether the base board maker is used.</summary>
        public static bool UseBaseBoardManufacturer { get; set; }

        /// <summary>Gets or sets a value indicating whether the disk drive signature is used.</summary>
        public static bool UseDiskDriveSignature { get; set; }

        /// <summary>Gets or sets a value indicating whether the video controller name is used.</summary>
        public static bool UseVideoControllerCaption { get; set; }

        /// <summary>Gets or sets a value indicating whether the disk serial number is used.</summary>
        public static bool UsePhysicalMediaSerialNumber { get; set; }

        /// <summary>Gets or sets a value indicating whether the BIOS version is used.</summary>
        public static bool UseBiosVersion { get; set; }

        /// <summary>Gets or sets a value indicating whether the BIOS maker is used.</summary>
        public static bool UseBiosManufacturer { get; set; }

        /// <summary>Gets or sets a value indicating whether the Windows serial number is used.</summary>
        public static bool UseWindowsSerialNumber { get; set; }
    }
}
