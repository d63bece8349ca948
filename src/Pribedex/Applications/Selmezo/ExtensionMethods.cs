/*
 * Adds ContainsLink to ItemLinkData, which returns true when the id appears in any of its contact,
 * event, note or task id collections.
 */
using System;
using System.Linq;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public static class ExtensionMethods
    {
        public static bool ContainsLink( this ItemLinkData linkData, string id )
        {
            if ( (linkData.ContactIds.Contains( id )) || (linkData.EventIds.Contains( id )) ||
                 (linkData.NoteIds.Contains( id )) || (linkData.TaskIds.Contains( id )) )
                return true;

            return false;
        }
    }
}
