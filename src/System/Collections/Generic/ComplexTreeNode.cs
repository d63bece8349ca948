namespace System.Collections.Generic
{
    /// <summary>
    /// A node of a tree whose nodes are of type <typeparamref name="T"/>: it has a parent and a
    /// list of children. Setting <see cref="Parent"/> moves the node under its new parent.
    /// </summary>
    /// <typeparam name="T">The node type.</typeparam>
    public abstract class ComplexTreeNode<T> : IEnumerable<T> where T : ComplexTreeNode<T>
    {
        private T m_parent;
        private ComplexTreeNodeList<T> m_children;

        /// <summary>
        /// Gets or sets the parent node; null for a root. Setting it takes the node from its old
        /// parent's children and adds it to the new parent's.
        /// </summary>
        public T Parent
        {
            get { return m_parent; }
            set
            {
                if (value == m_parent)
                {
                    return;
                }
                if (m_parent != null)
                {
                    m_parent.Children.Remove(this);
                }
                m_parent = value;
                if (value != null && !value.Children.Contains(this))
                {
                    value.Children.Add((T)this);
                }
            }
        }

        /// <summary>
        /// Gets the child nodes.
        /// </summary>
        public ComplexTreeNodeList<T> Children
        {
            get
            {
                if (m_children == null)
                {
                    m_children = new ComplexTreeNodeList<T>(this);
                }
                return m_children;
            }
        }

        /// <summary>
        /// Gets the root of the tree this node is in.
        /// </summary>
        public T Root
        {
            get { return m_parent == null ? (T)this : m_parent.Root; }
        }

        /// <summary>
        /// Gets the number of steps from the root (0 for the root).
        /// </summary>
        public int Depth
        {
            get { return m_parent == null ? 0 : m_parent.Depth + 1; }
        }

        /// <summary>
        /// Gets the nodes of the subtree below this node and the node itself, depth first,
        /// parents before their children.
        /// </summary>
        public IEnumerable<T> GetDescendants()
        {
            yield return (T)this;
            foreach (ComplexTreeNode<T> child in Children)
            {
                foreach (T node in child.GetDescendants())
                {
                    yield return node;
                }
            }
        }

        /// <summary>
        /// Enumerates this node and the nodes below it, depth first.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return GetDescendants().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
