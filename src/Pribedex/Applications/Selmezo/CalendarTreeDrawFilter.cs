using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Draw filter of the calendar tree while calendars or groups are dragged: remembers the node
    /// under the pointer and where a drop would go (on the node, above or below it), asks its owner
    /// which of those a node allows, and draws the drop line or the drop highlight.
    /// </summary>
    public class CalendarTreeDrawFilter : IUIElementDrawFilter, IDisposable
    {
        #region Nested types

        /// <summary>
        /// Arguments of <see cref="QueryStateAllowedForNode"/>: the node, and the drop positions the
        /// owner allows for it.
        /// </summary>
        public class QueryStateAllowedForNodeEventArgs : EventArgs
        {
            private UltraTreeNode m_node;
            private DropLinePositionEnum m_statesAllowed;

            /// <summary>
            /// Creates the arguments for a node; all positions are allowed until the owner says
            /// otherwise.
            /// </summary>
            public QueryStateAllowedForNodeEventArgs(UltraTreeNode node)
            {
                m_node = node;
                m_statesAllowed = DropLinePositionEnum.All;
            }

            /// <summary>The node under the pointer.</summary>
            public UltraTreeNode Node
            {
                get { return m_node; }
            }

            /// <summary>The drop positions allowed on the node.</summary>
            public DropLinePositionEnum StatesAllowed
            {
                get { return m_statesAllowed; }
                set { m_statesAllowed = value; }
            }
        }

        /// <summary>Handles <see cref="QueryStateAllowedForNode"/>.</summary>
        public delegate void QueryStateAllowedForNodeEventHandler(object sender, QueryStateAllowedForNodeEventArgs e);

        #endregion

        #region Fields

        private UltraTreeNode m_dropHighlightNode = null;
        private DropLinePositionEnum m_dropLinePosition = DropLinePositionEnum.None;
        private int m_edgeSensitivity = 0;
        private Color m_dropHighlightBackColor = SystemColors.Highlight;
        private Color m_dropLineColor = SystemColors.ControlText;
        private int m_dropLineWidth = 2;

        #endregion

        #region Events

        /// <summary>Raised when the tree must be drawn again (the drop node or position changed).</summary>
        public event EventHandler Invalidate;

        /// <summary>Raised to ask which drop positions a node allows.</summary>
        public event QueryStateAllowedForNodeEventHandler QueryStateAllowedForNode;

        #endregion

        #region Properties

        /// <summary>The node a drop would go to, or null.</summary>
        public UltraTreeNode DropHightLightNode
        {
            get { return m_dropHighlightNode; }
        }

        /// <summary>Where a drop would go relative to <see cref="DropHightLightNode"/>.</summary>
        public DropLinePositionEnum DropLinePosition
        {
            get { return m_dropLinePosition; }
        }

        /// <summary>
        /// Height in pixels of the zones at the top and bottom of a node that mean "above" and
        /// "below"; 0 means a third of the node's height.
        /// </summary>
        public int EdgeSensitivity
        {
            get { return m_edgeSensitivity; }
            set { m_edgeSensitivity = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the node under the pointer and works out the drop position from where the point
        /// lies in the node, within what the owner allows for the node.
        /// </summary>
        public void SetDropHighlightNode(UltraTreeNode node, Point point)
        {
            DropLinePositionEnum position = DropLinePositionEnum.None;
            if (node != null)
            {
                QueryStateAllowedForNodeEventArgs e = new QueryStateAllowedForNodeEventArgs(node);
                if (QueryStateAllowedForNode != null)
                    QueryStateAllowedForNode(this, e);

                Rectangle bounds = node.Bounds;
                int edge = m_edgeSensitivity > 0 ? m_edgeSensitivity : Math.Max(1, bounds.Height / 3);
                if (point.Y < bounds.Top + edge && (e.StatesAllowed & DropLinePositionEnum.AboveNode) != 0)
                    position = DropLinePositionEnum.AboveNode;
                else if (point.Y >= bounds.Bottom - edge && (e.StatesAllowed & DropLinePositionEnum.BelowNode) != 0)
                    position = DropLinePositionEnum.BelowNode;
                else if ((e.StatesAllowed & DropLinePositionEnum.OnNode) != 0)
                    position = DropLinePositionEnum.OnNode;
            }

            if (position == DropLinePositionEnum.None)
                node = null;
            if (node != m_dropHighlightNode || position != m_dropLinePosition)
            {
                m_dropHighlightNode = node;
                m_dropLinePosition = position;
                OnInvalidate();
            }
        }

        /// <summary>Forgets the drop node (the drag ended or left the tree).</summary>
        public void ClearDropHighlight()
        {
            if (m_dropHighlightNode != null || m_dropLinePosition != DropLinePositionEnum.None)
            {
                m_dropHighlightNode = null;
                m_dropLinePosition = DropLinePositionEnum.None;
                OnInvalidate();
            }
        }

        private void OnInvalidate()
        {
            if (Invalidate != null)
                Invalidate(this, EventArgs.Empty);
        }

        /// <summary>Forgets the drop node.</summary>
        public void Dispose()
        {
            m_dropHighlightNode = null;
            m_dropLinePosition = DropLinePositionEnum.None;
        }

        #endregion

        #region IUIElementDrawFilter Members

        /// <summary>Elements of the drop node are drawn over once drawn.</summary>
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if (m_dropHighlightNode != null && drawParams.Element.GetContext(typeof(UltraTreeNode)) == m_dropHighlightNode)
                return DrawPhase.AfterDrawElement;
            return DrawPhase.None;
        }

        /// <summary>
        /// Draws the drop line above or below the drop node, or a frame around it for a drop on
        /// the node.
        /// </summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            Rectangle rect = drawParams.Element.Rect;
            using (Pen pen = new Pen(m_dropLinePosition == DropLinePositionEnum.OnNode ? m_dropHighlightBackColor : m_dropLineColor, m_dropLineWidth))
            {
                switch (m_dropLinePosition)
                {
                    case DropLinePositionEnum.AboveNode:
                        drawParams.Graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);
                        break;
                    case DropLinePositionEnum.BelowNode:
                        drawParams.Graphics.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                        break;
                    case DropLinePositionEnum.OnNode:
                        drawParams.Graphics.DrawRectangle(pen, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
                        break;
                }
            }
            return false;
        }

        #endregion
    }
}
