// Stand-in for the ANTLR 2 runtime (antlr.runtime): a namespace that the program imports but takes no names from.
namespace antlr
{
}
