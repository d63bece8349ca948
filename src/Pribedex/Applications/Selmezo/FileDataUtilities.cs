/*
 * Declares a shell interop structure and enums for icon size, named icons and drive kinds.
 */
using System;
using System.Runtime.InteropServices;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The inline string buffers of 260 and 80 characters give the structure a fixed size, so it
    /// can be marshalled by value to native shell calls.
    /// </summary>
    internal struct SHFILEINFO
    {
        public IntPtr hIcon;
        public IntPtr iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }

    public enum IconSize : uint
    {
        Large = 0x0,
        Small = 0x1,
    }

   

    public enum IconName
    {
        CDRom,
        Desktop,
        FolderLarge,
        FolderMedium,
        FolderOpenSmall,
        FolderSmall,
        LocalDisc,
        MyComputer,
        NetworkDrive,
        RemovableDrive
    }

    /// <summary>
    /// No member has value 1, so casting 1 gives an unnamed DriveType.
    /// </summary>
    public enum DriveType
    {
        Unknown = 0,
        Removable = 2,
        Fixed = 3,
        Remote = 4,
        CDRom = 5
    }
}
