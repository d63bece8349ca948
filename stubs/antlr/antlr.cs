// Stand-in for the ANTLR 2 runtime (antlr.runtime): a namespace that part 017 imports but takes no names from.
namespace antlr
{
}
