using System;
using System.Windows.Forms;

namespace Selmezo.Tests
{
    /// <summary>Waits, handling the window messages, for what a window or a timer of the program does next.</summary>
    internal static class TestWait
    {
        /// <summary>Whether the condition holds within the given seconds.</summary>
        public static bool Until(Func<bool> condition, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }
    }
}
