// Stand-in for the DDay.iCal library (iCalendar reading and writing): namespaces that the program imports but takes no names from.
namespace DDay.Collections
{
}

namespace DDay.iCal.Tools
{
}
