using System;
using System.ServiceProcess;

namespace Pribedex.Applications.Selmezo.WindowsService
{
    /// <summary>
    /// The program's reminder service, which sends e-mail, text and voice reminders while the
    /// program is closed: whether it is installed and running on this machine.
    /// </summary>
    public static class ReminderService
    {
        /// <summary>
        /// The name the service is installed under.
        /// </summary>
        public const string ServiceName = "SelmeZoReminderService";

        /// <summary>
        /// Gets a value indicating whether the service is installed and running. False where
        /// the machine has no service manager.
        /// </summary>
        public static bool IsRunning
        {
            get
            {
                try
                {
                    foreach (ServiceController service in ServiceController.GetServices())
                    {
                        if (service.ServiceName == ServiceName)
                        {
                            return service.Status == ServiceControllerStatus.Running;
                        }
                    }
                }
                catch (Exception)
                {
                    // No service manager to ask.
                }
                return false;
            }
        }
    }
}
