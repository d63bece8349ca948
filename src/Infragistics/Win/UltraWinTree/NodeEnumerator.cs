using System.Collections;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// An enumerator implementation for the <see cref="UltraTreeNode"/> collections like <see cref="SelectedNodesCollection"/> and <see cref="TreeNodesCollection"/>.
	/// </summary>
	public class		NodeEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
	{
		// Verify the bound nodes before enumerating them from the top down.
		internal NodeEnumerator(TreeNodesCollection nodes) : base( (DisposableObjectCollectionBase)nodes)
		{ 
			if ( nodes != null )
			{ 
				// Bound nodes are brought up to date first so that the enumeration sees the
				// current data-bound children and not a stale list.
				nodes.VerifyBoundNodes( ); 
			} 
		}
	
		/// <summary>
		/// Selected nodes need no verification, so this overload only hands the collection to the
		/// base enumerator.
		/// </summary>
		internal NodeEnumerator(SelectedNodesCollection nodes) : base((DisposableObjectCollectionBase)nodes)
		{ }

		/// <summary>
		/// Retrieves the current <see cref="UltraTreeNode"/> element in the enumeration.
		/// </summary>
		/// <value>Returns the current node in the enumeration.</value>
		public new UltraTreeNode Current
		{
			get
			{ 
				// This only casts the base enumerator's current item; it throws if the item is not
				// a node.
				return (UltraTreeNode)((IEnumerator)this).Current; 
			}
		}
	}
} 
