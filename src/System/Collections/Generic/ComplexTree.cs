/*
 * Tree node types that take their own node type as the generic parameter. The root and subtree
 * classes differ from a node only by their type, and the child list attaches its owning node as
 * the parent of each node added through its typed Add.
 */
using System.Collections.Generic;

namespace System.Collections.Generic
{
    //https://msdn.microsoft.com/en-us/library/ms379574(v=vs.80).aspx
    public class ComplexSubtree<T> : ComplexTreeNode<T> where T : ComplexTreeNode<T>
    {
        public ComplexSubtree()
        {
        }
    }

    public class ComplexTree<T> : ComplexTreeNode<T> where T : ComplexTreeNode<T>
    {
        public ComplexTree()
        {
        }
    }

    public class ComplexTreeNodeList<T> : List<ComplexTreeNode<T>> where T : ComplexTreeNode<T>
    {
        public T Parent;
        /// <summary>
        /// The owner is cast to T, so a node that is not a T throws InvalidCastException.
        /// </summary>
        public ComplexTreeNodeList(ComplexTreeNode<T> Parent)
        {
            this.Parent = (T)Parent;
        }

        /// <summary>
        /// Only this overload sets Parent; the inherited List Add leaves it unset.
        /// </summary>
        public T Add(T Node)
        {
            base.Add(Node);
            Node.Parent = Parent;
            return Node;
        }

        public override string ToString()
        {
            return "Count=" + this.Count.ToString();
        }
    }

}
