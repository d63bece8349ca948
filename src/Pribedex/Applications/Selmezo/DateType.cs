/*
 * Declares three date kinds, Birthday, Anniversary and Other, numbered 0 to 2.
 */
using System.Xml.Serialization;
using Google.Apis.Tasks.v1.Data;

namespace Pribedex.Applications.Selmezo
{
    public enum DateType
    {
        Birthday,
        Anniversary,
        Other
    }
}
