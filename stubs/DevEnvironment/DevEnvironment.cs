// Stand-in for the DevEnvironment helper library: a namespace that part 017 imports but takes no names from.
namespace DevEnvironment
{
}
