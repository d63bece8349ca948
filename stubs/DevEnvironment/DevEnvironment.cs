// Stand-in for the DevEnvironment helper library: a namespace that the program imports but takes no names from.
namespace DevEnvironment
{
}
