// Stand-in for the ETUtilities helper library: a namespace that part 017 imports but takes no names from.
namespace ETUtilities.Controllers
{
}
