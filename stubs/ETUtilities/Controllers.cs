// Stand-in for the ETUtilities helper library: a namespace that the program imports but takes no names from.
namespace ETUtilities.Controllers
{
}
