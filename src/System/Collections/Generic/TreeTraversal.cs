/*
 * Declares two traversal choices: top-down or bottom-up direction, and depth-first or
 * breadth-first order.
 */
namespace System.Collections.Generic
{
    public enum TreeTraversalDirection
    {
        TopDown,
        BottomUp
    }

    public enum TreeTraversalType
    {
        DepthFirst,
        BreadthFirst
    }
}
