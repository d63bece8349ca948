/*
 * Declares a static DatabaseConnectionAvailable event and a static Run entry point, and imports
 * the Windows GetUserDefaultLCID call from kernel32.
 */
using System;
using System.Runtime.InteropServices;

namespace Pribedex.Applications.Selmezo
{
    public class DatabaseConnectionChecker
    {
        [DllImport( "kernel32.dll" )]
        static extern int GetUserDefaultLCID();
        public static event EventHandler DatabaseConnectionAvailable;

        public static void Run() 
        {
         
        }
    }
}
