using System;
using System.Collections.Specialized;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// A string collection whose Contains ignores case and surrounding spaces, as e-mail
    /// addresses and phone numbers are compared.
    /// </summary>
    public class StringCollectionEx : StringCollection
    {
        /// <summary>
        /// Gets a value indicating whether the collection holds the text, case and surrounding
        /// spaces ignored.
        /// </summary>
        public new bool Contains(string value)
        {
            string wanted = (value ?? string.Empty).Trim();
            foreach (string item in this)
            {
                if (string.Equals((item ?? string.Empty).Trim(), wanted, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }
    }
}
